/*
 * Holds the state of one simulated object and resets that state through a family of setup methods:
 * reference points, many ext3D triples (most paired with an _abs double), four matrices, a
 * quaternion, material, colour, selection, friction and interaction settings. The constructor
 * stores the ID and then calls setupNew, so every new instance starts from the generic defaults.
 * The other setup methods can then turn the instance into a main plane, sphere, cuboid, cylinder
 * or tube by overwriting most fields with shape-specific values. Each setup method writes its own
 * subset of fields, so a field left out of one method keeps whatever value an earlier call left
 * there. The kPt, ctrlPt and iActNb arrays and primData are created once by field initializers,
 * and the setup methods only write into them.
 */
using System.Windows.Forms;

namespace sonar {
    //--------------------------------------
    public partial class Microbe {
        /// <summary>
        /// Generic reset used by the constructor. It sets primType NO_PRIMITIVE and objSize 1,
        /// zeroes the ext3D values and marks them inUse, and creates four fresh matrices. It sets
        /// the quaternion to (0, 0, 0, 1) and interaction mode to ACTIVE. Unlike the shape setups,
        /// it also clears cPt and hasGroupProperty, and it leaves primData.sectionLength untouched.
        /// It never writes microbeID, nElem, elemDataIdx, gridDataIdx, hasViscosity, fix, the
        /// angX/Y/Z_locked flags or the iActNb entries, so on a new instance those keep their C#
        /// defaults of 0 or false.
        /// </summary>
        public void setupNew() {
            objType = objectType.MICROBE;
            primType = primitiveType.NO_PRIMITIVE;

            // objSize starts at 1 here. The cuboid, cylinder and tube setups use 1.73205081, the
            // sphere uses its radius and the main plane uses 0.
            objSize = 1.0f;

            nextObjNr = 0;
            prevObjNr = 0;

            iActDirection = 0;

            // All five group numbers are zeroed together, and every setup method does the same, so
            // no group number survives a reset.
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

            // bPt, sPt and cPt all start at the origin. The sphere setup instead puts bPt at the
            // requested centre, and the main plane setup moves sPt to (1, 0, 0).
            bPt.x = 0.0f;
            bPt.y = 0.0f;
            bPt.z = 0.0f;
            bPt.inUse = true;

            sPt.x = 0.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;
            sPt.inUse = true;

            cPt.x = 0.0f;
            cPt.y = 0.0f;
            cPt.z = 0.0f;
            cPt.inUse = true;

            // Each matrix is replaced by a new instance before Reset is called, so other code
            // still holding the previous Matrix3D object no longer shares it with this Microbe.
            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            // tta starts at (1, 1, 1), with tta_abs 1 and tta_AutoCalc true. Only the sphere setup
            // derives tta from its radius.
            tta.x = 1.0f;
            tta.y = 1.0f;
            tta.z = 1.0f;
            tta.inUse = true;

            tta_abs = 1.0f;

            tta_AutoCalc = true;

            // Each ext3D below is zeroed and flagged inUse, and its _abs companion is zeroed with
            // it. a and u have no _abs companion in this class.
            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f.inUse = true;

            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern.inUse = true;

            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm.inUse = true;

            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern.inUse = true;

            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa.inUse = true;

            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;
            a.inUse = true;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;
            u.inUse = true;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg.inUse = true;

            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang.inUse = true;

            ang_abs = 0.0f;

            // ro and V both start at 1, so M = V * ro gives 1. V and ro must be assigned before M
            // for the product to use the new values.
            ro = 1.0f;
            Emodul = 0.0f;
            V = 1.0f;
            M = V * ro;
            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            name = "not specified";
            // Reads index 0 of Model.standardMaterial_Text, so that array must hold at least one
            // entry whenever any setup runs, or an IndexOutOfRangeException is thrown. Because the
            // constructor calls this method, that applies to creating any Microbe.
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorIndex = 0;
            colorName = "no color name";
            // All three colour channels get Model.unspecified_color, while cTrans and colorIndex
            // are 0.
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

            // EXT_GRAVITY is used by every setup except the main plane, which uses NO_GRAVITY.
            gravity = objectGravity.EXT_GRAVITY;

            inUse = true;
            visible = true;
            wireframe = false;
            // displayMode is declared as int, so the Mode enum value is stored through a cast.
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;

            // simMember is true here and in every shape setup except the main plane.
            simMember = true;

            // Selection and mark flags are cleared, so a reset object is never left selected or
            // marked.
            selected = false;
            selected_asGroup = false;
            marked = false;

            // No friction rule, no glue and FRICTION_GLOBAL mode; both friction coefficients were
            // set to 0 just above.
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;

            // These interaction defaults are shared with the sphere, cuboid, cylinder and tube
            // setups: method 6, absorb factor 0.90, linear and quadratic coefficients 0.010,
            // damping on and mode ACTIVE. Only the main plane switches to PASSIVE.
            iAct = true;
            // Only the neighbour count is reset; the entries of iActNb keep whatever values they
            // held before.
            iActNbCount = 0;
            iActDamping = true;
            iActMethod = 6;
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;

            // All maxLinksPerMicrobe (544) kPt entries are zeroed and marked unused. This loop
            // writes into the array made by the field initializer, which has already run when the
            // constructor calls this method.
            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            // Only primData.inUse is cleared here; its other members keep their earlier values.
            primData.inUse = false;

            drawingMode = 0;
            // prevObj is set to null rather than emptied, so code that reads it after any setup
            // must handle null.
            prevObj = null;

            // (0, 0, 0, 1) is the unit quaternion with no rotation when w is the scalar part.
            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;


            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;

            ctrlPointsActive = false;

            // Clears all maxCtrlPointsPerMicrobe (6) control point slots, after nc was set to 0
            // and ctrlPointsActive to false above.
            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }

            // hasGroupProperty is reset only by this method; the shape setups leave it as it was.
            hasGroupProperty = false;
        }
        //---------------------------------------------
        public bool setupNewMainPlane() {
            // Turns the instance into the main plane. The plane is kept out of the simulation
            // (simMember false), uses NO_GRAVITY and PASSIVE interaction, and gets M = 100, V = 6
            // and ro = 0, so here M is not V * ro. Unlike the other setups, it sets no inUse flag
            // on the ext3D values and writes no colour channels or colorIndex. It also leaves
            // nextObjIdx, prevObjIdx, primDataIdx, cPt and hasGroupProperty unchanged. It always
            // returns true.
            objType = objectType.MICROBE;
            primType = primitiveType.MAIN_PLANE;

            // The plane is the only setup that gives objSize 0.
            objSize = 0.0f;
            nextObjNr = 0;
            prevObjNr = 0;
            iActDirection = 0;

            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;

            objLayer = 1;

            iActNbCount = 0;

            drawingMode = 0;
            prevObj = null;

            nk = 0;

            bPt.x = 0.0f;
            bPt.y = 0.0f;
            bPt.z = 0.0f;
            // sPt is placed at (1, 0, 0) rather than at the origin; bPt stays at the origin.
            sPt.x = 1.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;

            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            tta.x = 1.0f;
            tta.y = 1.0f;
            tta.z = 1.0f;
            tta_abs = 1.0f;
            tta_AutoCalc = true;

            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang_abs = 0.0f;

            // ro is 0 while M is 100, so M is assigned directly; deriving it as V * ro would give
            // 0.
            ro = 0.0f;
            Emodul = 0.0f;
            M = 100.0f;
            V = 6.0f;
            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            name = "plane";
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorName = "no color name";

            gravity = objectGravity.NO_GRAVITY;

            inUse = true;
            visible = true;
            wireframe = false;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;

            simMember = false;

            selected = false;
            selected_asGroup = false;
            marked = false;

            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;

            iAct = true;
            iActDamping = true;
            iActMethod = 6;
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.PASSIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;



            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            primData.inUse = false;
            // Every setup except setupNew writes sectionLength -1. The cylinder and tube setups
            // also set contourDataIdx to -1 and nContours to 0.
            primData.sectionLength = -1;

            drawingMode = 0;
            prevObj = null;

            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;
            ctrlPointsActive = false;

            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }
            return true;
        }
        //---------------------------------------------
        public bool setupNewSphere(double cx, double cy, double cz, double R) {
            // Builds a sphere of radius R centred at (cx, cy, cz). bPt gets the centre, objSize
            // gets R, and V, M and tta are then derived from R in that order. No argument is
            // checked, so R = 0 gives zero V, M and tta, and a negative R gives negative V, M and
            // tta. It returns true in every case.
            objType = objectType.MICROBE;
            primType = primitiveType.SPHERE;
            objSize = R;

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

            // The centre goes into bPt, while sPt stays at the origin.
            bPt.x = cx;
            bPt.y = cy;
            bPt.z = cz;
            bPt.inUse = true;

            sPt.x = 0.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;
            sPt.inUse = true;

            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f.inUse = true;

            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern.inUse = true;

            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm.inUse = true;

            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern.inUse = true;

            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa.inUse = true;

            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;
            a.inUse = true;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;
            u.inUse = true;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg.inUse = true;

            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang.inUse = true;

            ang_abs = 0.0f;

            ro = 1.0f;
            Emodul = 0.0f;
            // V scales with R cubed, and M and tta are computed from it, so these lines must run
            // in this order. For R = 1 and ro = 1: V = 4.1762, M = 4.1762, tta.x = 0.4 * 4.1762 *
            // 1 = 1.67048. For R = 2: V = 33.4096, M = 33.4096, tta.x = 0.4 * 33.4096 * 4 =
            // 53.45536.
            V = 4.176200000000001 * R * R * R;
            M = V * ro;
            // 0.4 * M * R * R has the form of a uniform solid sphere's moment of inertia, 2/5 M
            // R², and the same value goes into all three components and tta_abs.
            tta.x = 0.4 * M * R * R;
            tta.y = tta.x;
            tta.z = tta.x;
            tta.inUse = true;
            tta_abs = tta.x;
            tta_AutoCalc = true;

            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            // The name is "unit_sphere" whatever R is.
            name = "unit_sphere";
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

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
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;

            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            primData.inUse = false;
            primData.sectionLength = -1;

            drawingMode = 0;
            prevObj = null;

            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;

            ctrlPointsActive = false;

            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }

            return true;
        }
        //---------------------------------------------
        public bool setupNewCuboid() {
            // Resets the instance to a CUBOID named "unit_cuboid". It uses the same defaults as
            // setupNew except for objSize 1.73205081 and primData.sectionLength -1, and it does
            // not reset cPt or hasGroupProperty. V and M are both 1 and tta stays (1, 1, 1), since
            // nothing here is derived from a size. It always returns true.
            objType = objectType.MICROBE;
            primType = primitiveType.CUBOID;

            // The cuboid, cylinder and tube setups all use objSize 1.73205081.
            objSize = 1.73205081;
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

            bPt.x = 0.0f;
            bPt.y = 0.0f;
            bPt.z = 0.0f;
            bPt.inUse = true;

            sPt.x = 0.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;
            sPt.inUse = true;

            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            tta.x = 1.0f;
            tta.y = 1.0f;
            tta.z = 1.0f;
            tta.inUse = true;

            tta_abs = 1.0f;

            tta_AutoCalc = true;

            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f.inUse = true;

            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern.inUse = true;

            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm.inUse = true;

            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern.inUse = true;

            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa.inUse = true;

            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;
            a.inUse = true;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;
            u.inUse = true;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg.inUse = true;

            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang.inUse = true;

            ang_abs = 0.0f;

            ro = 1.0f;
            Emodul = 0.0f;
            V = 1.0f;
            M = V * ro;
            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            name = "unit_cuboid";
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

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
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;

            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            primData.inUse = false;
            primData.sectionLength = -1;

            drawingMode = 0;
            prevObj = null;

            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;

            ctrlPointsActive = false;

            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }
            return true;
        }
        //---------------------------------------------
        public bool setupNewCylinder() {
            // Same as setupNewCuboid apart from primType CYLINDER and the name "unit_cylinder". It
            // also writes three more primData members: contourDataIdx -1, nContours 0 and
            // primData.primType CYLINDER. It always returns true.
            objType = objectType.MICROBE;
            primType = primitiveType.CYLINDER;

            objSize = 1.73205081;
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

            bPt.x = 0.0f;
            bPt.y = 0.0f;
            bPt.z = 0.0f;
            bPt.inUse = true;

            sPt.x = 0.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;
            sPt.inUse = true;

            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            tta.x = 1.0f;
            tta.y = 1.0f;
            tta.z = 1.0f;
            tta.inUse = true;

            tta_abs = 1.0f;

            tta_AutoCalc = true;

            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f.inUse = true;

            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern.inUse = true;

            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm.inUse = true;

            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern.inUse = true;

            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa.inUse = true;

            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;
            a.inUse = true;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;
            u.inUse = true;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg.inUse = true;

            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang.inUse = true;

            ang_abs = 0.0f;

            ro = 1.0f;
            Emodul = 0.0f;
            V = 1.0f;
            M = V * ro;
            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            name = "unit_cylinder";
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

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
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;

            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            primData.inUse = false;
            primData.sectionLength = -1;
            // The cylinder and tube setups both give these two members -1 and 0.
            primData.contourDataIdx = -1;
            primData.nContours = 0;
            // Only the cylinder setup writes primData.primType; the tube setup leaves it
            // unchanged.
            primData.primType = primitiveType.CYLINDER;

            drawingMode = 0;
            prevObj = null;

            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;

            ctrlPointsActive = false;

            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }

            return true;
        }
        //---------------------------------------------
        public bool setupNewCylinderTube() {
            // Same as setupNewCylinder except for primType TUBE and the name "unit_tube". It does
            // not write primData.primType, so that member keeps whatever value it already had. It
            // returns true in every case.
            objType = objectType.MICROBE;
            primType = primitiveType.TUBE;
            objSize = 1.73205081;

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

            bPt.x = 0.0f;
            bPt.y = 0.0f;
            bPt.z = 0.0f;
            bPt.inUse = true;

            sPt.x = 0.0f;
            sPt.y = 0.0f;
            sPt.z = 0.0f;
            sPt.inUse = true;

            RT = new Matrix3D(); RT.Reset();

            RT_INV = new Matrix3D(); RT_INV.Reset();

            Ibody = new Matrix3D(); Ibody.Reset();

            Ibody_INV = new Matrix3D(); Ibody_INV.Reset();

            tta.x = 1.0f;
            tta.y = 1.0f;
            tta.z = 1.0f;
            tta.inUse = true;

            tta_abs = 1.0f;

            tta_AutoCalc = true;

            f.x = 0.0f;
            f.y = 0.0f;
            f.z = 0.0f;
            f.inUse = true;

            f_abs = 0.0f;

            f_extern.x = 0.0f;
            f_extern.y = 0.0f;
            f_extern.z = 0.0f;
            f_extern.inUse = true;

            f_extern_abs = 0.0f;

            dm.x = 0.0f;
            dm.y = 0.0f;
            dm.z = 0.0f;
            dm.inUse = true;

            dm_abs = 0.0f;

            dm_extern.x = 0.0f;
            dm_extern.y = 0.0f;
            dm_extern.z = 0.0f;
            dm_extern.inUse = true;

            dm_extern_abs = 0.0f;

            alfa.x = 0.0f;
            alfa.y = 0.0f;
            alfa.z = 0.0f;
            alfa.inUse = true;

            alfa_abs = 0.0f;

            a.x = 0.0f;
            a.y = 0.0f;
            a.z = 0.0f;
            a.inUse = true;

            u.x = 0.0f;
            u.y = 0.0f;
            u.z = 0.0f;
            u.inUse = true;

            omg.x = 0.0f;
            omg.y = 0.0f;
            omg.z = 0.0f;
            omg.inUse = true;

            omg_abs = 0.0f;

            ang.x = 0.0f;
            ang.y = 0.0f;
            ang.z = 0.0f;
            ang.inUse = true;

            ang_abs = 0.0f;

            ro = 1.0f;
            Emodul = 0.0f;
            V = 1.0f;
            M = V * ro;
            p = 0.0f;
            d = 0.0f;
            kin = 0.0f;
            rot = 0.0f;

            name = "unit_tube";
            material = Model.standardMaterial_Text[0]; 

            matRefNr = 0;
            c_friction_dynamic = 0.0f;
            c_friction_static = 0.0f;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;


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
            iActAbsorbFactor = 0.90;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.010;
            c_iActQuad = 0.010;

            for (int i = 0; i < Microbe.maxLinksPerMicrobe; i++) {
                kPt[i].x = 0.0f;
                kPt[i].y = 0.0f;
                kPt[i].z = 0.0f;
                kPt[i].inUse = false;
            }

            primData.inUse = false;
            primData.sectionLength = -1;
            primData.contourDataIdx = -1;
            primData.nContours = 0;

            drawingMode = 0;
            prevObj = null;

            Q.x = 0.0f;
            Q.y = 0.0f;
            Q.z = 0.0f;
            Q.w = 1.0f;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            nc = 0;
            ctrlPointsActive = false;
            for (int i = 0; i < Microbe.maxCtrlPointsPerMicrobe; i++) {
                ctrlPt[i].x = 0.0f;
                ctrlPt[i].y = 0.0f;
                ctrlPt[i].z = 0.0f;
                ctrlPt[i].inUse = false;
            }

            return true;
        }
      
        //---------------------------------------------
        public const int maxNeighbPerMicrobe = 256;

        /// <summary>
        /// Sets the size of kPt and the bound of the kPt clearing loop in every setup;
        /// maxNeighbPerMicrobe above sets the size of iActNb in the same way.
        /// </summary>
        public const int maxLinksPerMicrobe = 544;
        /// <summary>
        /// Sets the size of ctrlPt and the bound of its clearing loops.
        /// </summary>
        public const int maxCtrlPointsPerMicrobe = 6;


        /// <summary>
        /// objType is MICROBE after every setup; primType is what tells the shapes apart.
        /// </summary>
        public objectType objType;
        public primitiveType primType;


        /// <summary>
        /// objSize is 1 from setupNew, 0 for the main plane, R for a sphere and 1.73205081 for
        /// cuboid, cylinder and tube.
        /// </summary>
        public double objSize;
        public int nextObjNr;
        public int prevObjNr;

        public int iActDirection;

        public int objGroupNr;
        public int objGroupNr_S1;
        public int objGroupNr_S2;
        public int objGroupNr_S3;
        public int objGroupNr_S4;

        public int objLayer;

        public int drawingMode;

        public int nextObjIdx;
        /// <summary>
        /// Every setup sets this array reference to null, and none allocates it.
        /// </summary>
        public Microbe[] prevObj;
        public int prevObjIdx;

        /// <summary>
        /// nElem, elemDataIdx and gridDataIdx are not written by any setup method, so they hold 0
        /// on a new instance and keep their values across later setups.
        /// </summary>
        public int nElem;

        public int elemDataIdx;
        public int gridDataIdx;
        public int primDataIdx;

        /// <summary>
        /// Assigned once by this initializer and never reassigned; the setup methods only write
        /// individual members of it.
        /// </summary>
        public primitiveData primData = new primitiveData();

        public int nk;

        public bool ctrlPointsActive;

        /// <summary>
        /// bPt receives the sphere centre in setupNewSphere; cPt is reset only by setupNew.
        /// </summary>
        public ext3D bPt, sPt, cPt;

        /// <summary>
        /// Every setup zeroes these ext3D values. All setups except the main plane also mark them
        /// inUse.
        /// </summary>
        public ext3D f, f_extern;
        public double f_abs, f_extern_abs;
        public ext3D dm, dm_extern;
        public double dm_abs, dm_extern_abs;
        public ext3D alfa;
        public double alfa_abs;
        public ext3D a, u, omg;
        public double omg_abs;
        public ext3D ang;
        public double ang_abs;
        /// <summary>
        /// The three lock flags are never written by the setup methods and start false on a new
        /// instance.
        /// </summary>
        public bool angX_locked;
        public bool angY_locked;
        public bool angZ_locked;

        /// <summary>
        /// Every setup except the main plane derives M as V * ro; the main plane assigns M = 100
        /// directly.
        /// </summary>
        public double ro, Emodul, M, V;
        public ext3D tta;
        public double tta_abs;
        /// <summary>
        /// Every setup sets tta_AutoCalc to true.
        /// </summary>
        public bool tta_AutoCalc;
        public double p, d;
        public double kin, rot;

        public string name;
        public string material;
        public int matRefNr;
        public double c_friction_dynamic, c_friction_static;

        public int colorIndex;
        public string colorName;
        /// <summary>
        /// Every setup except the main plane writes the colour channels; the main plane sets only
        /// colorName.
        /// </summary>
        public int cRed, cGreen, cBlue, cTrans;

        /// <summary>
        /// Fixed at maxLinksPerMicrobe entries by this initializer. Each setup marks every entry
        /// unused and resets nk to 0.
        /// </summary>
        public ext3D[] kPt = new ext3D[maxLinksPerMicrobe];

        public objectGravity gravity;
        public bool inUse;
        public bool visible, wireframe;
        public int displayMode;

        public bool simMember;
        //---------
        public bool selected;
        public bool selected_asGroup;
        public bool marked;

        /// <summary>
        /// No setup writes hasViscosity, unlike hasFrictionRule and hasGlue, which every setup
        /// clears.
        /// </summary>
        public bool hasViscosity;
        public bool hasFrictionRule;
        public bool hasGlue;
        public objectFriction friction;

        public bool iAct, iActDamping;
        public int iActMethod;
        public double iActAbsorbFactor;
        public bool iActRules;
        public interactionMode iActMode;
        /// <summary>
        /// Fixed at maxNeighbPerMicrobe (256) entries; the setups reset iActNbCount but not these
        /// entries.
        /// </summary>
        public int[] iActNb = new int[maxNeighbPerMicrobe];
        public int iActNbCount;
        public double c_iActLinear, c_iActQuad;

        /// <summary>
        /// Set only by the constructor and left alone by every setup method, so the ID survives a
        /// reset.
        /// </summary>
        public int microbeID;

        /// <summary>
        /// fix is never assigned in this class, so it is false on a new instance.
        /// </summary>
        public bool fix;

        /// <summary>
        /// Every setup call replaces these with new instances and calls Reset on each.
        /// </summary>
        public Matrix3D RT, RT_INV;
        public Matrix3D Ibody, Ibody_INV;

        /// <summary>
        /// Every setup sets this to (0, 0, 0, 1).
        /// </summary>
        public Quaternion Q;

        public objectProperty objProperty;

        /// <summary>
        /// Every setup resets nc to 0 and ctrlPointsActive to false, and marks all ctrlPt entries
        /// unused.
        /// </summary>
        public int nc;
        public ext3D[] ctrlPt = new ext3D[maxCtrlPointsPerMicrobe];

        public bool hasGroupProperty;


        /// <summary>
        /// Stores the ID first, then runs setupNew. The array and primData initializers have
        /// already run when the body executes, so setupNew can index kPt and ctrlPt.
        /// </summary>
        public Microbe(int microbeID) {
            this.microbeID = microbeID;
            setupNew();
        }
    }
}
