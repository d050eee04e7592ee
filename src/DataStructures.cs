namespace sonar
{
    /// <summary>
    /// data structure: modelParameter is a structure that contains all the variables to describe the main parameters of the model
    /// </summary>
    public struct modelParameter
    {
        /// <summary>counter foe models's time steps</summary>
        public long cycleNr;
        /// <summary>model's time in second</summary>
        public double t;
        /// <summary>model's time step's width in second</summary>
        public double dt;
        /// <summary>model's global friction coefficient for stationary objects (glide and rolling)</summary>
        public double global_friction_static;
        /// <summary>model's global friction coefficient for sliding objects (glide and rolling)</summary>
        public double global_friction_sliding;
        /// <summary>flag for activating global friction coefficient for sliding objects</summary>
        public bool frictionActiv;
        /// <summary>viscosity coefficient for ideal viscosity</summary>
        public double viscosity_Const;
        /// <summary>flag for activating ideal viscosity for normal direction</summary>
        public bool viscosity_Normal;
        /// <summary>flag for activating ideal viscosity for tangential direction</summary>
        public bool viscosity_Tangential;
        /// <summary>0=fromDistance, 1=distAtContactArea,2=distAtContactLine</summary>
        public int viscosity_areaCalcMethod;
        /// <summary>0=fromSurface, 1=fromRegidBody</summary>
        public int viscosity_distCalcMethod;
        /// <summary>max. distance for activation of viscosity</summary>
        public double viscosity_distMax;
        /// <summary>flag for activation of ideal viscosity</summary> 
        public bool viscosity_active;
        /// <summary>max.relative position tolerance for glue interaction</summary>
        public double glue_distMaxFac;
        /// <summary>factor for modification of glue interaction force</summary> 
        public double glue_kc;
        /// <summary>flag for activation of glue interaction</summary> 
        public bool glue_active;
        /// <summary>last index to index array</summary>
        public int groupTolIdx;
        /// <summary>unit system for model geometrical dimensions</summary>
        public unitSystem_model unitSystem;
        /// <summary>unit system for screen geometrical dimensions</summary>
        public unitSystem_length unitScreen;
        /// <summary>unit system for model geometrical dimensions</summary>
        public unitSystem_length unitWorld;
        /// <summary>factor for calculation of model dimensions for the screen resolution</summary>
        public double facScreen;
        /// <summary>factor for calculation of screen resolution to the model dimensions</summary>
        public double facWorld;
        /// <summary>last element's group number in use in the model</summary>
        public int lastElemGrNr;
        /// <summary>last object's group number in use in the model</summary>
        public int lastObjGrNr;
        /// <summary>grid-size: defines the density of the (gui) main grid</summary>
        public int gridDensity;
        /// <summary>draw rectangle grid on 3D canvas 1=on, 0=off</summary>
        public bool drawGrid;
        /// <summary>draw mode for the 3D canvas, 0=line, 1=solid, 2=lineAndSolid</summary>
        public int drawMode;
        /// <summary>snapping of 3D points for drawing in/off</summary>
        public bool snapGrid;
        /// <summary>variable that store the snap value in ppm</summary>
        public int snapValue;
        /// <summary>snap value * current unit system(mum, mm, cm ...)</summary>
        public double snapUnit;
        /// <summary>(updateFrqequency) how many cycles should run before each redraw loop</summary>
        public int updateFrquency_Cycle;
        /// <summary>(updateFrequency) a time that should pass before a redraw of the screen</summary>
        public double updateFrquency_Time;
        /// <summary>(updateFrequency) the max. load on the CPU power (in MHz))</summary>
        public double updateFrequency_CPU;
        /// <summary>(updateFrequency) automatic mode of updateFrequency</summary>
        public int updateFrequency_Auto;
        /// <summary>the update mode of the program's transient (dynamic-simulation) switch between "only at the end" and "ongoing"</summary>
        public int updateMode;
        /// <summary>elapsed time of last cycle-time for buffering</summary>
        public long updateCycleTime;
        /// <summary>elapsed time of last drawing-time for buffering</summary>
        public long updateDrawingTime;
        /// <summary>time for next redraw of the screen</summary>
        public long updateNextDrawCycle;
        /// <summary/>
        public long updateNextDrawTick;
        /// <summary>window position's and size's buffer of the window where it will be moved to</summary>
        public cameraPosition[] wndPos;
        /// <summary>camera position and rotation angle buffer of the window where the camera will be moved to</summary>
        public cameraPosition[] camPos;
        /// <summary>last inUse array index of cameraPosition</summary>
        public int cameraMovement_lastIndex;
        /// <summary>flag for camera movement activation</summary>
        public bool cameraMovement_active;
        /// <summary>material parameter array</summary>
        public materialParameter[] matParam;
        /// <summary>last inUse-index for the array of material parameters</summary>
        public int lastMaterialParamIdx;
        /// <summary>period of checks for active contacts</summary>
        public long Pref_Interaction_testPeriod;
        /// <summary/>
        public long Pref_Timestep_testPeriod;
        /// <summary/>
        public long Pref_Autosave_testPeriod;
        /// <summary/>
        public double Pref_iActDepthLimit_Value;
        /// <summary/>
        public bool Pref_iActDepthLimit_Active;
        /// <summary/>
        public bool Pref_iActDepthLimit_Msg;
        /// <summary/>
        public double Pref_dtMaxUser;
        /// <summary/>
        public int Pref_sonarMsgID;
        /// <summary/>
        public double Pref_CloseChain_LinkFactor;
        /// <summary/>
        public int Pref_Assembly_SnapOnDistance;
        /// <summary/>
        public int Pref_Resolution_CalcMass;
        /// <summary/>
        public double Pref_3D_ViewAngle;
        /// <summary>3D data about the center of the 3D window. Camera will be moved to that point</summary>
        public ext3D modelCtr_openGL;
    }

    /// <summary>
    /// data structure: stripDataType(enum),types of TRIANGLE and QUAD structures of the openGL-graphic library
    /// </summary>
    public enum stripDataType
    {
        /// <summary/>
        NO_STRIP,
        /// <summary/>
        TRIANGLE_STRIP,
        /// <summary/>
        TRIANGLE_FAN,
        /// <summary/>
        QUAD_STRIP,
    }

    /// <summary>
    /// data structure: openGLData is a structure that contains the basis parameters for 3D graphics on the Windows system
    /// </summary>
    public struct openGLData
    {
        /// <summary>position of the graphic window in pixels</summary>
        public System.Drawing.Point wndPosition;
        /// <summary>size of the graphic window in pixels</summary>
        public System.Drawing.Point wndSize;
    }

    /// <summary>
    /// data structure: undo-/redo_Method (enum), enummeration that determins the algorithm that should be used for undo, resp. redo
    /// </summary>
    public enum undo_Method
    {
        /// <summary/>
        NO_SAVEMETHOD,
        /// <summary/>
        EVENT_RECORD,
        /// <summary/>
        EVENT_RECORD_MULTI,
        /// <summary/>
        STATUS_FILE,
    }
    /// <summary>
    /// data structure: undo-/redo_Method (enum), enummeration that determins the algorithm that should be used for undo, resp. redo
    /// </summary>
    public enum redo_Method
    {
        /// <summary/>
        NO_SAVEMETHOD,
        /// <summary/>
        EVENT_RECORD,
        /// <summary/>
        EVENT_RECORD_MULTI,
        /// <summary/>
        STATUS_FILE,
    }

    /// <summary>
    /// data structure: stripData is a structure that contains all the data for graphical 3D shape with the openGL library
    /// </summary>
    public struct primitiveData
    {
        /// <summary/>
        public primitiveType primType;
        /// <summary/>
        public ext3D bPt;
        /// <summary/>
        public ext3D topPt;
        /// <summary/>
        public ext3D basisPt;
        /// <summary/>
        public ext3D twistPt;
        /// <summary/>
        public double twistDepth;
        /// <summary/>
        public wireData wire;
        /// <summary/>
        public surfaces surface;
        /// <summary/>
        public normalVectors normVector;
        /// <summary/>
        public objectPolygons refPolygon;
        /// <summary/>
        public objectCircles refCircle;
        /// <summary/>
        public int crossSectionIdx;
        /// <summary/>
        public int sectionLength;
        /// <summary/>
        public int crossSectionIdx_2;
        /// <summary/>
        public int sectionLength_2;
        /// <summary/>
        public int crossSectionIdx_3;
        /// <summary/>
        public int sectionLength_3;
        /// <summary/>
        public ext3D size;
        /// <summary/>
        public double radius;
        /// <summary/>
        public double radius2;
        /// <summary/>
        public bool inUse;
        /// <summary/>
        public int contourDataIdx;
        /// <summary/>
        public int nContours;
        /// <summary/>
        public double startAngle;
        /// <summary/>
        public double sweepAngle;
    }

    /// <summary>
    /// data structure: surfaces is a structure that contains all the points of all the surfaces of geometrical primitives
    /// </summary>
    public struct surfaces
    {
        /// <summary/>
        public quadrupel s1;
        /// <summary/>
        public quadrupel s2;
        /// <summary/>
        public quadrupel s3;
        /// <summary/>
        public quadrupel s4;
        /// <summary/>
        public quadrupel s5;
        /// <summary/>
        public quadrupel s6;
    }

    /// <summary>
    /// data structure: unitSystem_model that defines the unit system of measurement:
    /// NEWTON: kg, m, s <br></br> CGS_US: g, cm, s (CGS with US-type of units)
    /// </summary>
    public enum unitSystem_model
    {
        /// <summary/>
        M_KG_S,
        /// <summary/>
        CM_G_US,
        /// <summary/>
        CM_G_S,
    }

    /// <summary>
    /// data structure: SysType numbers the unit systems that SystemFactor.SysFactor converts between, in the
    /// order of unitSystem_model and of the unit-system combo boxes ("m-kg-s", "cm-g-µs", "cm-g-s")
    /// </summary>
    public static class SysType
    {
        /// <summary>m, kg, s</summary>
        public const int SI = (int)unitSystem_model.M_KG_S;
        /// <summary>cm, g, µs (the calculation system, Model.calcSystem = 1)</summary>
        public const int RAD = (int)unitSystem_model.CM_G_US;
        /// <summary>cm, g, s</summary>
        public const int SPH = (int)unitSystem_model.CM_G_S;
    }

    /// <summary>
    /// data structure: unitSystem_screen that defines the unit system of screen displays: MM..., CM..., M...
    /// </summary>
    public enum unitSystem_length
    {
        /// <summary/>
        MICROMETER,
        /// <summary/>
        MILLIMETER,
        /// <summary/>
        CENTIMETER,
        /// <summary/>
        DECIMETER,
        /// <summary/>
        METER,
        /// <summary/>
        KILOMETER,
    }

    /// <summary>
    /// data structure: variableGroup enumerates the groups of variable that can be calculated in the model
    /// </summary>
    public enum variableGroup
    {
        /// <summary/>
        NO_VAR_TYPE = -1,
        /// <summary/>
        SIMULATION_VAR,
        /// <summary/>
        OBJECT_VAR,
        /// <summary/>
        LINK_VAR,
        /// <summary/>
        PROPULSION_VAR,
        /// <summary/>
        ACTUATOR_VAR,
        /// <summary/>
        DAMPER_VAR,
        /// <summary/>
        SPRING_VAR,
        /// <summary/>
        GLOBAL_VAR,
        /// <summary/>
        SUM_VAR,
    }

    /// <summary>
    /// data structure: objectType enumerates the list of existing objects in the system
    /// </summary>
    public enum objectType
    {
        /// <summary/>
        NO_OBJECT,
        /// <summary/>
        MICROBE,
        /// <summary/>
        MICROBE_GROUP,
        /// <summary/>
        COMPLEX,
        /// <summary/>
        DAMPER,
        /// <summary/>
        ACTUATOR,
        /// <summary/>
        GEAR,
        /// <summary/>
        LAYER_SWITCH,
        /// <summary/>
        BOUNDARY,
        /// <summary/>
        MICROBE_SPH,
        /// <summary>drawn by no view yet (Viewname.3 has an empty case for it)</summary>
        AXIS,
    }

    /// <summary>
    /// data structure: objectClass enumerates the list of existing classes in the system
    /// </summary>
    public enum objectClass
    {
        /// <summary/>
        NO_CLASS,
        /// <summary/>
        OBJECT,
        /// <summary/>
        LINK,
        /// <summary/>
        FIXPOINT,
        /// <summary/>
        ELEMENT,
        /// <summary/>
        PROPULSION,
        /// <summary/>
        GRID,
        /// <summary/>
        CONTOUR,
        /// <summary/>
        POINTCURVEEXT,
        /// <summary>normal vector attached at a link end; the link chain walks (microbe.9) pass over it</summary>
        FACE_NORMAL,
    }

    /// <summary>
    /// data structure: objectGravity enumerates the list of existing types of gravity constallation inside objects
    /// </summary>
    public enum objectGravity
    {
        /// <summary/>
        NO_GRAVITY,
        /// <summary/>
        EXT_GRAVITY,
        /// <summary/>
        OWN_GRAVITY,
    }

    /// <summary>
    /// data structure: objectGravity enumerates the list of existing types of friction constallation inside objects
    /// </summary>
    public enum objectFriction
    {
        /// <summary/>
        FRICTION_NOFRICTION,
        /// <summary/>
        FRICTION_UNILATERAL,
        /// <summary/>
        FRICTION_BILATERAL,
        /// <summary/>
        FRICTION_GLOBAL,
    }

    /// <summary>
    /// data structure: objectProperty enumerates the list of existing properties in the system
    /// </summary>
    public enum objectProperty
    {
        /// <summary/>
        NO_OBJECT_PROPERTY,
        /// <summary/>
        LONG_CONTOUR_OBJECT,
        /// <summary/>
        BEVEL_MODE_ROUND,
        /// <summary/>
        BEVEL_MODE_FACET,
    }

    /// <summary>
    /// data structure: materialModel enumerates the selectable material models
    /// </summary>
    public enum materialModel
    {
        /// <summary/>
        MATMODEL_000_NO_MATMODEL = 0,
        /// <summary/>
        MATMODEL_001_DEFAULT_MATMODEL = 1,
        /// <summary/>
        MATMODEL_002_LINEAR_ELASTIC = 2,
        /// <summary/>
        MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS = 3,
        /// <summary/>
        MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC = 4,
        /// <summary/>
        MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING = 5,
        /// <summary/>
        MATMODEL_006_JOHNSON_COOK = 6,
        /// <summary/>
        MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING = 7,
        /// <summary/>
        MATMODEL_008_LINKED_STATIC_AND_DYNAMIC_FRICTION = 8,
        /// <summary/>
        MATMODEL_009_LINEAR_ELASTIC_CRITICAL_STRENGTH = 9,
    }

    /// <summary>
    /// data structure for material parameters that are used in the math-functions of the materialModel (enum)
    /// </summary>
    public struct materialParameter
    {
        /// <summary>material property for math-functions</summary>
        public double A;
        /// <summary>material property for math-functions</summary>
        public double B;
        /// <summary>material property for math-functions</summary>
        public double C;
        /// <summary>material property for math-functions</summary>
        public double D;
        /// <summary>material property for math-functions</summary>
        public double E;
        /// <summary>material property for math-functions</summary>
        public double F;

        /// <summary>material property for math-functions</summary>
        public double n1;
        /// <summary>material property for math-functions</summary>
        public double n2;
        /// <summary>material property for math-functions</summary>
        public double n3;
    }

    /// <summary>
    /// data structure: objectType that stores all the geometrical data of the object in the normalized dimensions
    /// </summary>
    public struct objectCircles
    {
        /// <summary>first circle (e.g. YZ-plane)</summary>
        public wireData cl1;
        /// <summary>second circle (e.g. XZ-plane)</summary>
        public wireData cl2;
    }

    /// <summary>
    /// data structure: objectType that stores all the geometrical data of the object in the normalized dimensions
    /// </summary>
    public struct objectPolygons
    {
        /// <summary>first polygon (e.g. XZ-plane)</summary>
        public wireData pg1;
        /// <summary>second polygon (e.g. YZ-plane)</summary>
        public wireData pg2;
        /// <summary>third polygon (e.g. XY-plane)</summary>
        public wireData pg3;
        /// <summary>fourth polygon (redundant)</summary>
        public wireData pg4;
        /// <summary>fifth polygon (redundant)</summary>
        public wireData pg5;
        /// <summary>sixth polygon (redundant)</summary>
        public wireData pg6;
    }

    /// <summary>
    /// data structure: pointType types of points
    /// </summary>
    public enum pointType
    {
        /// <summary/>
        NO_POINTTYPE,
        /// <summary/>
        ENDPOINT,
        /// <summary/>
        MIDPOINT,
        /// <summary/>
        CENTERPOINT,
        /// <summary/>
        STARTPOINT,
        /// <summary/>
        POLYPOINT,
        /// <summary/>
        INTERSECTIONPOINT,
    }

    /// <summary>
    /// data structure: pointTriple that stores three 3D points
    /// </summary>
    public struct pointTriple
    {
        /// <summary/>
        public ext3D pt1;
        /// <summary/>
        public ext3D pt2;
        /// <summary/>
        public ext3D pt3;
    }

    /// <summary>
    /// data structure: normalVectors that stores all the normal data for all the surfaces of an object
    /// </summary>
    public struct normalVectors
    {
        /// <summary>1st normal vector</summary>
        public PointPair n1;
        /// <summary>2nd normal vector</summary>
        public PointPair n2;
        /// <summary>3rd normal vector</summary>
        public PointPair n3;
        /// <summary>4th normal vector</summary>
        public PointPair n4;
        /// <summary>5th normal vector</summary>
        public PointPair n5;
        /// <summary>6th normal vector</summary>
        public PointPair n6;
    }

    /// <summary>
    /// data structure: parserType selectable function-classification of the function-parser
    /// </summary>
    public enum parserType
    {
        /// <summary/>
        ERROR,
        /// <summary/>
        NOTYPE,
        /// <summary/>
        C,
        /// <summary/>
        D,
        /// <summary/>
        CE,
        /// <summary/>
        CF,
        /// <summary/>
        CQ,
        /// <summary/>
        CS,
        /// <summary/>
        CF2,
        /// <summary/>
        CQE,
        /// <summary/>
        CQP,
        /// <summary/>
        CVN,
        /// <summary/>
        CVV,
        /// <summary/>
        CQPE,
    }

    /// <summary>
    /// data structure: oVar selectable output variables for system control 
    /// </summary>
    public enum oVar
    {
        /// <summary/>
        oFORCE,
        /// <summary/>
        oACCELERATION,
        /// <summary/>
        oVELOCITY,
        /// <summary/>
        oPOSITION,
        /// <summary/>
        oMOMENT_OF_FORCE,
        /// <summary/>
        oANGULAR_ACCELERATION,
        /// <summary/>
        oANGULAR_VELOCITY,
        /// <summary/>
        oANGLE,
        /// <summary/>
        oMOMENTUM,
        /// <summary/>
        oENERGY_KIN,
        /// <summary/>
        oANGULAR_MOMENTUM,
        /// <summary/>
        oENERGY_ROT,
        /// <summary/>
        oMOMENT_OF_INERTIA,
        /// <summary/>
        oDENSITY,
        /// <summary/>
        oMASS,
        /// <summary/>
        oVOLUME,
        /// <summary/>
        oEMODUL,
        /// <summary/>
        oTENSION,
        /// <summary/>
        oPRESSURE,
        /// <summary/>
        oSPRING_CONSTANT,
        /// <summary/>
        oDAMPING_CONSTANT,
        /// <summary/>
        oMOF_PROP_OMEGA,
        /// <summary/>
        oTIME,
    }

    /// <summary>
    /// data structure: SIvar names the quantity argument (theVar) of SystemFactor.SysFactor. The numbers are
    /// those of oVar, which the callers pass as literals (3 for a length, 16 for a modulus, ...); the names are
    /// the symbols of the factor tables. r, D and A carry the same factor in every table (force times length),
    /// so the tables do not decide which of 4, 9 and 11 each one takes.
    /// </summary>
    public static class SIvar
    {
        /// <summary>force</summary>
        public const int Length = (int)oVar.oFORCE;
        /// <summary>acceleration</summary>
        public const int X = (int)oVar.oACCELERATION;
        /// <summary>velocity</summary>
        public const int L = (int)oVar.oVELOCITY;
        /// <summary>length, position</summary>
        public const int l = (int)oVar.oPOSITION;
        /// <summary>moment of force</summary>
        public const int r = (int)oVar.oMOMENT_OF_FORCE;
        /// <summary>angular acceleration</summary>
        public const int E = (int)oVar.oANGULAR_ACCELERATION;
        /// <summary>angular velocity</summary>
        public const int SigmaT = (int)oVar.oANGULAR_VELOCITY;
        /// <summary>angle</summary>
        public const int d = (int)oVar.oANGLE;
        /// <summary>momentum</summary>
        public const int R = (int)oVar.oMOMENTUM;
        /// <summary>kinetic energy</summary>
        public const int D = (int)oVar.oENERGY_KIN;
        /// <summary>angular momentum</summary>
        public const int a = (int)oVar.oANGULAR_MOMENTUM;
        /// <summary>rotational energy</summary>
        public const int A = (int)oVar.oENERGY_ROT;
        /// <summary>moment of inertia</summary>
        public const int kt = (int)oVar.oMOMENT_OF_INERTIA;
        /// <summary>density</summary>
        public const int B = (int)oVar.oDENSITY;
        /// <summary>mass</summary>
        public const int k = (int)oVar.oMASS;
        /// <summary>volume</summary>
        public const int kn = (int)oVar.oVOLUME;
        /// <summary>E-modulus</summary>
        public const int Sigma = (int)oVar.oEMODUL;
        /// <summary>tension</summary>
        public const int c11 = (int)oVar.oTENSION;
        /// <summary>pressure</summary>
        public const int c12 = (int)oVar.oPRESSURE;
        /// <summary>spring constant</summary>
        public const int p = (int)oVar.oSPRING_CONSTANT;
        /// <summary>damping constant</summary>
        public const int P = (int)oVar.oDAMPING_CONSTANT;
        /// <summary>moment of force per angular velocity</summary>
        public const int w = (int)oVar.oMOF_PROP_OMEGA;
        /// <summary>time</summary>
        public const int q = (int)oVar.oTIME;
    }

    /// <summary>
    /// data structure: quantityType names SysFactor quantities (oVar numbers) used by the element and primitive dialogs
    /// </summary>
    public enum quantityType
    {
        /// <summary/>
        LENGTH = (int)oVar.oPOSITION,
        /// <summary>coordinates are lengths</summary>
        coordinateType = (int)oVar.oPOSITION,
    }

    /// <summary>
    /// data structure: FTYPE names SysFactor quantities (oVar numbers) of the filament properties dialog
    /// </summary>
    public enum FTYPE
    {
        /// <summary/>
        DENSITY = (int)oVar.oDENSITY,
        /// <summary>E- and G-modulus</summary>
        STRESS = (int)oVar.oEMODUL,
    }

    /// <summary>
    /// data structure: UnitType names SysFactor quantities (oVar numbers) of the cable stiffness dialog
    /// </summary>
    public enum UnitType
    {
        /// <summary/>
        MOMENT = (int)oVar.oMOMENT_OF_FORCE,
        /// <summary>moduli</summary>
        STRESS = (int)oVar.oEMODUL,
        /// <summary>link constants c0 to c3</summary>
        SPRING_CONSTANT = (int)oVar.oSPRING_CONSTANT,
    }

    /// <summary>
    /// data structure: mainPlane enumerator for a selectable, fix main plane of the model
    /// </summary>
    public enum mainPlane
    {
        /// <summary/>
        NO_MAINPLANE,
        /// <summary/>
        PLANE_XY,
        /// <summary/>
        PLANE_XZ,
        /// <summary/>
        PLANE_YZ,
    }

    /// <summary>
    /// data structure: primitiveType enumerator for the selectable drawing-primitives 
    /// </summary>
    public enum primitiveType
    {
        /// <summary/>
        NO_PRIMITIVE,
        /// <summary/>
        SPHERE,
        /// <summary/>
        CUBOID,
        /// <summary/>
        CYLINDER,
        /// <summary/>
        TUBE,
        /// <summary/>
        PRISM,
        /// <summary/>
        PRISM_QUAD_STRIP,
        /// <summary/>
        TWIST,
        /// <summary/>
        CONE, 
        /// <summary/>
        MAIN_PLANE,
        /// <summary/>
        PLANE,
        /// <summary/>
        ROTATIONAL_C,
        /// <summary/>
        ROTATIONAL_P,
        /// <summary/>
        ROTATIONAL_LA,            
        /// <summary/>
        SWEEP_C_CONST,
        /// <summary/>
        SWEEP_C_LIN,
        /// <summary/>
        TUBE_SEGMENT,
        /// <summary/>
        GRID4,
        /// <summary/>
        SWEEP_LA,
        /// <summary/>
        TUBE_SURFACE,
        /// <summary/>
        PRISM_LINE_ARC,
        /// <summary/>
        TORUS_SEGMENT,
        /// <summary/>
        TORUS,
        /// <summary/>
        CYLINDER_BEVELLED,
        /// <summary/>
        TORUS_SEGMENT_2,
        /// <summary/>
        FRUSTUM,
        /// <summary/>
        POLYEDER,
    }

    /// <summary>
    /// data structure: primitives names the primitive kinds of CollectiveChange_Calc_MomentOfInertia's switch on
    /// primitiveType. The five PRIM_ kinds are the primitiveType members of the same shape; the imported meshes and
    /// the drawing kinds have no primitiveType, so they get values outside its range that no object carries.
    /// </summary>
    public static class primitives
    {
        /// <summary/>
        public const primitiveType PRIM_BOX = primitiveType.CUBOID;
        /// <summary/>
        public const primitiveType PRIM_CYLINDER = primitiveType.CYLINDER;
        /// <summary/>
        public const primitiveType PRIM_SPHERE = primitiveType.SPHERE;
        /// <summary/>
        public const primitiveType PRIM_TUBE = primitiveType.TUBE;
        /// <summary/>
        public const primitiveType PRIM_CONE = primitiveType.CONE;
        /// <summary/>
        public const primitiveType INPUT_3DS = (primitiveType)101;
        /// <summary/>
        public const primitiveType INPUT_OBJ = (primitiveType)102;
        /// <summary/>
        public const primitiveType DRAW_TRIANGLE_3D = (primitiveType)103;
        /// <summary/>
        public const primitiveType DRAW_TRIANGLE_2D = (primitiveType)104;
        /// <summary/>
        public const primitiveType DRAW_LINE_3D = (primitiveType)105;
        /// <summary/>
        public const primitiveType DRAW_LINE_2D = (primitiveType)106;
        /// <summary/>
        public const primitiveType DRAW_POINT_3D = (primitiveType)107;
        /// <summary/>
        public const primitiveType DRAW_POINT_2D = (primitiveType)108;
    }

    /// <summary>
    /// data structure: quadrupel that stores 4 3D points
    /// </summary>
    public struct quadrupel
    {
        /// <summary/>
        public ext3D pt1;
        /// <summary/>
        public ext3D pt2;
        /// <summary/>
        public ext3D pt3;
        /// <summary/>
        public ext3D pt4;
    }

    /// <summary>
    /// data structure: pointSelectionBuffer that buffers the data of a user input via mouse click
    /// </summary>
    public struct pointSelectionBuffer
    {
        /// <summary>set a flag of the type of the point that was selected by mouse click</summary>
        public zeigerType zeigerType;
        /// <summary>selected point</summary>
        public ext3D pt;
        /// <summary>flag if a point was used</summary>
        public bool used;

        // Buffering of first mouse-selection at bool-filtering
        /// <summary>buffering of the first selection</summary>
        public int oNr1;
        /// <summary>buffering of the first selection</summary>
        public int eNr1;
        /// <summary>buffering of the first selection</summary>
        public int pNr1;
        /// <summary>buffering of the first selection</summary>
        public int oTyp1;
        /// <summary>buffering of the first selection</summary>
        public int eTyp1;
        /// <summary>buffering of the first selection</summary>
        public int pTyp1;
                
        // Buffering of second mouse-selection
        /// <summary>buffering of the second selection</summary>
        public int oNr2;
        /// <summary>buffering of the second selection</summary>
        public int eNr2;
        /// <summary>buffering of the second selection</summary>
        public int pNr2;
        /// <summary>buffering of the second selection</summary>
        public int oTyp2;
        /// <summary>buffering of the second selection</summary>
        public int eTyp2;
        /// <summary>buffering of the second selection</summary>
        public int pTyp2;
    }

    /// <summary>
    /// data structure: standardColors enumerates the basis colors, all standard objects should have
    /// </summary>
    public enum standardColors
    {
        /// <summary/>
        NO_COLOR,
        /// <summary/>
        MATERIAL_COLOR,
        /// <summary/>
        STEEL_COLOR,
        /// <summary/>
        SILVER_COLOR,
        /// <summary/>
        COPPER_COLOR,
        /// <summary/>
        BRASS_COLOR,
        /// <summary/>
        BRONZE_COLOR,
        /// <summary/>
        EPOXY_COLOR,
        /// <summary/>
        WOOD_COLOR,
        /// <summary/>
        GLASS_COLOR,
        /// <summary/>
        RED,
        /// <summary/>
        PURPLE,
        /// <summary/>
        BLUE,
        /// <summary/>
        BRIGHT_BLUE,
        /// <summary/>
        GREEN,
        /// <summary/>
        YELLOW,
        /// <summary/>
        PINK,
        /// <summary/>
        BROWN,
        /// <summary/>
        WHITE,
        /// <summary/>
        GREY1,
        /// <summary/>
        GREY2,
        /// <summary/>
        GREY3,
        /// <summary/>
        GREY4,
        /// <summary/>
        GREY5,
        /// <summary/>
        GREY6,
        /// <summary/>
        BLACK,
    }
}
