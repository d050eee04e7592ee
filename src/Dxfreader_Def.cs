using System;
using System.Windows.Forms;

namespace sonar {
    /// <summary>
	/// DXF entity types
	/// </summary>
    public enum DXF_elementType {
		/// <summary>
		/// Members take implicit values from 0, so inserting an entry renumbers every later member
		/// wherever numeric values are stored or compared.
		/// </summary>
		DXF_NO_ELEMENT,
		DXF_LINE,
		DXF_ARC,
		DXF_CIRCLE,
		DXF_POLYLINE,
		DXF_VERTEX,
		DXF_SEQEND,
		DXF_BLOCK,
		DXF_ENDBLOCK,
		DXF_INSERT,
        DXF_SPLINE,
        DXF_CONTINUOUS
	};

    /// <summary>
	/// DXF interpreter table entries
	/// </summary>
    public struct InterpreterTable {
        /// <summary>
        /// The code is held as a single char rather than a number.
        /// </summary>
        public char code;          /* code value */

        public string term;       /* item interpretation */

        public int refNr;      /* number of the refering entitiy*/

        public double value;

        public int depth;

        /// <summary>
        /// Zero is reserved for "no containing entity", so real entity numbers must start above
        /// zero.
        /// </summary>
        public int opNr;     /* number of the first containing entity, zero if non */
    }

    /// <summary>
    /// A default LinkOverloadAction is NOTHING, since it is the zero member.
    /// </summary>
    public enum LinkOverloadAction {
        NOTHING,
        COLORING,       
        SIGNAL,
        BREAKUP 
    };

    ///<summary>
    ///mode states in control view menu which are not including links or actuators or dampers
    ///NO_MODE only for n-1 state detection
    ///</summary>
    public enum Mode {
        /// <summary>
        /// As the zero member, NO_MODE is also what an uninitialised Mode holds.
        /// </summary>
        NO_MODE,
        SELECTED_MODE,
        OPEN_MODE,
        LOAD_MODE,
        ALL_MODE,
        CREATE_MODE,
        TRANSFER_MODE,
        NEW_MODE,
        MERGE_MODE,
        ATTACH_MODE_N,
        ATTACH_MODE_NN,
        ATTACH_MODE_NNN,
        ATTACH_MODE_NNNN,
        ATTACH_MODE_NBT,
        ATTACH_MODE_NNB,
        FUNCTIONAL_MODE,
        DECORATIVE_MODE,
        ALIGNED_MODE,
        EVEN_MODE,
        ODD_MODE,
        ENHANCE_MODE_NNNN,
        ENHANCE_MODE_NBT,
        ENHANCE_MODE_NNN,                           //      Guide system changes
        MICROBE_SELECTED,
        MICROBE_GROUP,
        MICROBE_SUPERGROUP,
        MICROBE_ALL,
        SELECTED_NOTSPECIFIED,
        SELECTED_MICROBE,
        SELECTED_LINK,
        DISPLAY_MODE_NO_MODE,
        DISPLAY_MODE_MAGENTA,
        DISPLAY_MODE_BLANK,
        //links or actuators or dampers
        FREE_MODE,
        LINKED_MODE,
        DEFLECTED_MODE,
        STRAIGHT_MODE
    }

    public enum ModeDisp {
        /// <summary>
        /// Starting at 37 continues just past Mode's last value (36), so each later member is 37
        /// plus its position: TRANSPARENT = 42.
        /// </summary>
        MODE_DSP_NOTHING = 37,	//37
        MODE_DSP_SOLID,		//38
        MODE_DSP_WIREFRAME,	//39
        MODE_DSP_PERIPHERAL_WIRES_ONLY,	//40
        MODE_DSP_CENTERLINE,//41
        MODE_DSP_TRANSPARENT//42
            
    }

    /// <summary>
    /// Display mode written to every microbe at start-up. 30 is the plain drawing mode each Microbe
    /// constructor sets (DISPLAY_MODE_NO_MODE): only 31 (overlaid) is drawn apart, so any other value
    /// would draw the same; 30 keeps the object in its ordinary state.
    /// </summary>
    public static class DisplayMode {
        public const int copy = (int)Mode.DISPLAY_MODE_NO_MODE;    //30
    }

    /// <summary>
    /// Display mode of an object whose transparency was set; the same 42 the properties dialog writes
    /// when transparency is checked.
    /// </summary>
    public static class prefDisplay {
        public const int SELECTION_ALPHA = (int)ModeDisp.MODE_DSP_TRANSPARENT;    //42
    }

    /// <summary>
    /// A default Quaternion has all four components at zero, including w, so it is not the identity
    /// rotation.
    /// </summary>
    public struct Quaternion {
        public double x, y, z, w;
    }

    public struct PointPair {
        /// <summary>
        /// Both points carry their own inUse flag, which is false in a default PointPair.
        /// </summary>
        public ext3D pt1, pt2;
    }

    public enum activeState {
        NO_STATE,	
        SELECTION
    };

    /// <summary>
    /// Key hints in the trailing comments are descriptive only; nothing in this enum binds a key.
    /// </summary>
    public enum activeEditOperation {
        NO_OPERATION,
        SELECTION_RECT,		    //L-Key
        DRAG_OPERATION,		    //W-Key
        ROTATE_OPERATION,	
        PAN_OPERATION,		    //P-Key
        ZOOM2RECT_OPERATION,    //Y-Key
        NEW_OBJ_OPERATION_SPHERE,
        NEW_OBJ_OPERATION_CYLINDER,
        NEW_OBJ_OPERATION_CUBOID,
        NEW_OBJ_OPERATION_CONE,
        NEW_OBJ_OPERATION_FRUSTUM,
        NEW_OBJ_OPERATION_TUBE,
        NEW_OBJ_OPERATION_TUBESEGMENT,
        NEW_OBJ_OPERATION_TORUS,
        NEW_OBJ_OPERATION_TORUSSEGMENT,
        NEW_OBJ_OPERATION_PRISM_CONVEX,
        NEW_OBJ_OPERATION_PRISM_QUADSTRIP,
        NEW_OBJ_OPERATION_PRISM_LINEARC,
        STRETCH_OPERATION,
        NEW_ELEM_OPERATION_POINT,
        NEW_ELEM_OPERATION_LINE,			    //Q-Key
        NEW_ELEM_OPERATION_ARC,
        NEW_ELEM_OPERATION_CIRCLE,
        NEW_ELEM_OPERATION_POLYLINE,		    //F-Key
        NEW_ELEM_OPERATION_POLYGON,             //J-Key
        NEW_ELEM_OPERATION_QUADSTRIP,
        SWEEP_OPERATIOIN,
        SELECTION_RECT_LINK                     //	Shift + L
    }

    /// <summary>
    /// Status numbers of a mouse drag as passed to the Translate methods (status is an int).
    /// </summary>
    public static class mouseStatus {
        public const int DOWN = 1;      // MOUSEDOWN
        public const int DRAG = 2;      // MOUSEMOVE
        public const int UP = 3;        // MOUSEUP
    }

    public enum angleType {
        NO_ANGLETYPE,
        TYPE_GRAD,
        TYPE_RAD
    };

    public enum elementType {
        NO_ELEMENT,	
        POINT,	
        LINE,	
        ARC,	
        CIRCLE,
        RECTANGLE,
        POLYGON,
        POLYLINE,
        QUAD_STRIP,
        ARC2,	
        CONTOUR,
        /// <summary>
        /// The members from here on have no counterpart among the elements the program creates; they
        /// are appended so that the values above keep their numbers.
        /// </summary>
        VECTOR,
        QUAD,
        TRIANGLE,
        PLANE,
        LSQ_PLANE,
        POINTLIST,
        CUBE,
        SPHERE,
        ELLIPSOID,
        ARROW,
        DICH,
        FUNCTION
    };

    public enum elementUse {
        NO_USE,		
        RAWDATA,	
        MICROBE,	
        POLYGONDATA,
        CONTOURDATA,
        POLYEDERDATA
    };

    public enum contourType {
        NO_CONTOUR,	
        LINE_ARC,
    };

    public struct cameraPosition {
        /// <summary>
        /// Unit is seconds.
        /// </summary>
        public double stepTime;		//Timestep s
        public double rotX;		//Schraegdarstellung X-Achse
        public double rotY;		//Schraegdarstellung Y-Achse
        public double rotZ;
        public double posX;		//Position X-Achse
        public double posY;
        public double posZ;
        /// <summary>
        /// Matrix3D is a value field here, so copying a cameraPosition copies the rotation with it.
        /// </summary>
        public Matrix3D mRot;		//Rotation Matrix
    }

    //defines a point in 3D (3 doubles)
    public struct ext3D {
        public double x;
        public double y;
        public double z;
        public bool inUse;    //to find out if it is used or not

        public ext3D(double x, double y, double z) {
            this.x = x;
            this.y = y;
            this.z = z;
            inUse = true;
        }
    }

    //defines a point in 2D (2 doubles)
    public struct ext2D {	
        public double x;
        public double y;
        public bool inUse;    //to find out if it is used or not
    }

    public enum fixpointType {
        NO_FIXPOINT,
        FIXPOINT
    };

    public enum formulaType {
        SIN,
        COS,
        TAN,
        SQRT,
        EXP,
        FABS,
        ACOS,
        ASIN,
        ATAN,
        SQR,
        COSH,
        SINH,
        TANH,
        LOG,
        LOG10,
        NOT,
        ODD
    };

    /// <summary>
    /// Ranges noted on these fields (filter 0 to 4, hold up to MAX_NOOFPOINTS, type codes 0 to 4)
    /// are only documented; the struct enforces none of them.
    /// </summary>
    public struct graphicParameter {
        //Generierung der Lage des GraphFensters
        public bool inUse;
        public System.Drawing.Point position;   //Position x, y im window in pixel
        public System.Drawing.Point size;
        public int gWidth;              //x Laenge im Window in Pixel
        public int gHeight;             //y Laenge im Window in Pixel

        //NormierungsBasis
        public double scaleFactor;
        public double windowLengthX;    //x Laenge im Window in Pixel mit scalefkt
        public double windowLengthY;    //y Laenge im Window in Pixel mit scalefkt
        public long x0;				    //x - 0-Punkt im Window in Pixel
        public long y0;				    //y - 0-Punkt im Window in Pixel

        public double xMin;				//kleinster x - Wert
        public double yMin;				//kleinster y - Wert
        public double xMax;				//groesster x - Wert
        public double yMax;				//groesster y - Wert

        //Allgemeine Daten               
        public int filter;              //0 = kein Filter , 1-4 = Filterbreite

        //Plotcontrol	
        public bool doRecord;		
        public string fileName;			
        public int recordVolume;
        public int recordNumber;
        public int recordCtl_Var;
        public double recordCtl_Step;
        public double recordCtl_NextVal;
        
        public bool isMiniatur;
        public int hold;		        //0, 1, ..., MAX_NOOFPOINTS
        public bool trace;		        //0, 1  Plot-Zeichen oder Verbindungslinie

        /// <summary>
        /// The same five codes apply to xType and yType, and they must stay in step with whatever
        /// reads them.
        /// </summary>
        public int xType;		        //0 = parameter, 1 = time_A, 2 = link ,3 = numeric , 4 = RPN
        public int yType;		        //0 = parameter, 1 = time_A, 2 = link ,3 = numeric , 4 = RPN

        public int xNr;			        //0-x  Nummer des xLink
        public int yNr;			        //0-x  Nummer des yLink
        public int xVar;		        //0-x  Nummer des xVar
        public int yVar;		        //0-x  Nummer des yVar

        public int xComponent;	        //x, y, z				
        public int yComponent;

        public double index;		    //Index fuer den Plot
        public double deltaIndex;	    //Increment des Index

        public int recordFrequenz;		//haeufigkeit "Punkte pro Step"

        /// <summary>
        /// These are plain ints, not an enum, so an unlisted value such as 0 compiles without
        /// complaint.
        /// </summary>
        public int valueRangeMethod;	//1=USER, 2=OUTPUT

        public double valueRange_x1;
        public double valueRange_x2;
        public double valueRange_nextX;
        public double valueRange_deltaX;
        public bool valueRange_started;
        public bool valueRange_done;


        /// <summary>
        /// Like valueRangeMethod, this is a plain int coded 1 or 2.
        /// </summary>
        public int updateMethod;	// 1 = RECORD, 2 = HOLD
        public int updateFrequenz;      //frequenz der graph. Ausgabe "Punkte pro Graph Update"

        //Plot-Zeichen
        public int symbol;		        //0=dot, 1=ring, 2=circle
        public standardColors dataColor;        //Plot farbe
        public int dataColorIndex;      //Index der
        public int backColor;           //Hintergrund Farbe SGIcolor()
        
        public bool grid;		        //ja = true
        public bool displayMinMax;      // ja = true

        public System.Drawing.Rectangle numericValueRect;

        public int xUnit;		        //Einheits Bezeichnung
        public int yUnit;

        public int xPartition;
        public int yPartition;

        public int xRangeBounds;	    //0, 1, ..., MAXBOUNDS
        public int yRangeBounds;

        public double xRangeWidth;
        public double yRangeWidth;

        //wird an dieser stelle festgelegt
        public double xRangeMin;	    //x kleinster Wert in Batterie
        public double yRangeMin;	    //y
        public double xRangeMax;	    //x groesster Wert
        public double yRangeMax;        //y

        public double unitLengthX;      //Einheitenlaenge in Window Einheiten // Koordinaten (Pixel)
        public double unitLengthY;

        public double mainMarkX, mainMarkY;
        public double halfMarkX, halfMarkY;
        public double smallMarkX, smallMarkY;
        public double mainNumberX, mainNumberY;

        public int xFormat;		        //Varianten 
        public int yFormat;

        public bool scaleSpecial;	    //fuer die Zahlen an der Rasterung

        /*
             * nun fuer den Auto-Scale
             */
        public bool xDefaults;	        //nach Auto-Scale auf False setzen 
        public bool yDefaults;

        /// <summary>
        /// The unused_ slots appear to keep room in the struct; renaming them leaves the layout
        /// unchanged.
        /// </summary>
        public bool unused_bol_1;
        public bool unused_bol_2;
        public bool unused_bol_3;
        public bool unused_bol_4;

        public int unused_int_1;
        public int unused_int_2;
        public int unused_int_3;
        public int unused_int_4;

        public double unused_dbl_1;
        public double unused_dbl_2;
        public double unused_dbl_3;
        public double unused_dbl_4;

        /// <summary>
        /// Only the array reference is copied when a graphicParameter is copied, so both copies
        /// share the same plot points.
        /// </summary>
        public ext2D[] gData;           //Werte  !!! nur innerhalb der Routine gplot() benutzt
        /// <summary>
        /// The trailing comment gives this field a single writer.
        /// </summary>
        public int last_gPlotPt;        // einziger schreibender Zugriff innerhalb Routine graph_update
    }

    /// <summary>
    /// In a default field, inUse, visibility and simMember are false and fldType is UNIFORM.
    /// </summary>
    public struct gravitationField {
        public gravitationFieldType fldType;
        public ext3D bPt;
        public ext3D normVector;
        public double gamma;
        public double g;
        public int menuIndex;
        public bool visibility;
        public bool simMember;
        public bool inUse;
    }

    public enum gravitationFieldType {
        UNIFORM,
        CENTRAL
    };

    public enum gravitationForces_standard {
        NO_GRAVITATION,
        USER_GRAVITATION,
        EARTH_STD,
        EARTH_EQUATOR,
        EARTH_45,
        EARTH_POLE,
        WASHINGTON,
        BERLIN,
        LONDON,
        ZURICH,
        MOON,
        MARS,
        PHOBOS,
        DEIMOS
    };

    public enum gridType {
        NO_GRID,
        QUADRILATERAL_GRID_TYPE1,
        QUADRILATERAL_GRID_TYPE2
    };

    public enum groupType {
        NO_GROUP_TYPE,
        USER_GROUP,
        GROUP_SPRING_HELICAL_TENSION,
        GROUP_SPRING_HELICAL_COMPRESSION,
        GROUP_SPRING_LEAF,
        GROUP_SPRING_MATH_TENSION,
        GROUP_SPRING_MATH_COMPRESSION,
        GROUP_SPRING_MATH_TENSION_LINKED,
        GROUP_SPRING_MATH_COMPRESSION_LINKED,
        GROUP_OBJGROUP,
        GROUP_OBJSUPERGROUP
    };

    public struct halfSpaces {
        public pointTriple h1;
        public pointTriple h2;
    }

    /// <summary>
    /// Result modes of operation_3D.Edge_d_Plane_V_N (edge against plane): P = the edge crosses the
    /// plane, IM = both end points inside, TOM / TOP = one end point on the plane and the other
    /// inside / outside, TO = both end points outside, no_cut = edge parallel to the plane and outside.
    /// </summary>
    public enum inter3D {
        IM = -2,
        TOM = -1,
        P = 0,
        TOP = 1,
        TO = 2,
        no_cut = 3
    };

    public enum heading {
        NO_HEADING,
        NORTH,
        SOUTH,
        EAST,
        WEST,
        UP,
        DOWN
    };

    public enum iActModeByName {
        MODE_IACT_NO_DIRECTION,
        MODE_IACT_AXIAL,
        MODE_IACT_RADIAL,
        MODE_IACT_ALL_DIRECTIONS,
        MODE_IACT_NO_RULE_BY_NAME
    };

    public enum interactionConst_standard {
        /// <summary>
        /// CUSTOM is the zero member, so an unset value reads as CUSTOM.
        /// </summary>
        CUSTOM,
        VERYHARD,
        HARD_TO_VERYHARD,
        HARD,
        NORMAL_TO_HARD,
        NORMAL,
        NORMAL_TO_WEAK,
        WEAK,
        WEAK_TO_VERYWEAK,
        VERYWEAK
    };

    public enum interactionDirection {
        ALL_DIRECTIONS,
        RADIAL_ONLY,
        AXIAL_ONLY
    };

    public enum interactionMethod {
        /// <summary>
        /// Each EP_a_b name pairs two parts that sum to 100, for example 75 and 25; CUSTOM is the
        /// zero default.
        /// </summary>
        CUSTOM,
        EP_100_0,
        EP_90_10,
        EP_75_25,
        EP_50_50,
        EP_25_75,
        EP_10_90,
        EP_0_100
    };

    public enum interactionMode {
        NO_INTERACTION,
        ACTIVE,
        PASSIVE,
        MIXED
    };

    public struct layerData {
        public string Name;
        public int order;
        public bool visible;
    }

    public enum linkFunction {
        NO_FUNCTION,
        DEFAULT_FUNCTION,
        NBT,
        CTR120_1,
        CTR120_2,
        CTR120_3,
        CTR120_4,
        EXCL120_1,
        EXCL120_2,
        EXCL120_3,
        NNB_N1,
        NNB_N2,
        NNB_B,
        NORMAL_X1,
        NORMAL_X2,
        NORMAL_X3,
        NORMAL_X4,
        NORMAL_Y1,
        NORMAL_Y2,
        NORMAL_Y3,
        NORMAL_Y4,
        NORMAL_Z1,
        NORMAL_Z2,
        NORMAL_Z3,
        NORMAL_Z4
    };

    public enum linkType {
        NO_LINK,
        /// <summary>
        /// NORMAL also occurs in linkUtilization; the enum name always has to qualify it.
        /// </summary>
        NORMAL,
        BEND,
        TORSION,
        SPRING_TENSION,
        SPRING_COMPRESSION,
        BEND_X,
        BEND_Z,
        BRAKE_DRAW_OUT,
        U_BREMSE,
        ACTUATOR,
        DAMPER,
        BEND_X_DYDZ,
        BEND_X_DZDY,
        BEND_Y_DXDZ,
        BEND_Y_DZDX,
        BEND_Z_DXDY,
        BEND_Z_DYDX
    };

    public enum linkUtilization {
        NO_USAGE,
        NORMAL,
        CABLE,
        CABLE_BLOCKMODEL,
        BELT,
        PAPER,
        FIBER,
        SPRING_SPIRAL,
        SPRING_LEAF,
        WIRE,
        MATHEMATICAL,
        SPRING_HELICAL_CENTER,
        SPRING_HELICAL_LATERAL
    };

    /// <summary>
    /// Each macro struct pairs one numeric code with its text, and the code ranges are kept apart
    /// by their explicit start values.
    /// </summary>
    public struct macroCommand {
        public macro_code_command id;
        public string text;
    }

    public struct macroCoordinate {
        public macro_code_Coord id;
        public string text;
    }

    public struct macroParameter {
        public macro_code_parameter id;
        public string text;
    }

    public struct macroQualifier {
        public macro_code_qualifier id;
        public string text;
    }

    public struct macroSimVariable {
        public macro_code_simVar id;
        public string text;
    }

    /// <summary>
    /// Values run 5001 to 5004: MACRO_X = 5002, MACRO_Y = 5003, MACRO_Z = 5004.
    /// </summary>
    public enum macro_code_Coord {
        MACRO_NO_COORD = 5001,
        MACRO_X,
        MACRO_Y,
        MACRO_Z
    };

    public enum macro_code_command {
        /// <summary>
        /// From 1001 the values climb by one: MACRO_ALARM = 1002, up to MACRO_UNGROUP = 1057. An
        /// entry inserted mid-list shifts every later code.
        /// </summary>
        MACRO_NO_COMMAND = 1001,
        MACRO_ALARM,
        MACRO_ATTACH,
        MACRO_BEGIN,
        MACRO_CALCULATE,
        MACRO_CHANGE,
        MACRO_CLEAR,
        MACRO_CLOSE,
        MACRO_CONCATENATE,
        MACRO_CONTROLSYSTEM,
        MACRO_COPY,
        MACRO_CREATE,
        MACRO_CUT,
        MACRO_DEFORM,
        MACRO_DESELECT,
        MACRO_DISTORT,
        MACRO_DO,
        MACRO_DRAG,
        MACRO_DUPLICATE,
        MACRO_END,
        MACRO_ENHANCE,
        MACRO_EXECUTE,
        MACRO_EXPORT,
        MACRO_EXTRUDE,
        MACRO_FIND,
        MACRO_FRAGMENT,
        MACRO_GROUP,
        MACRO_IMPORT,
        MACRO_JOIN,
        MACRO_LOAD,
        MACRO_LOOP,
        MACRO_MACRO,
        MACRO_MIRROR,
        MACRO_MOVE,
        MACRO_NEW,
        MACRO_OPEN,
        MACRO_PASTE,
        MACRO_QUIT,
        MACRO_RESET,
        MACRO_RETURN,
        MACRO_REVOLVE,
        MACRO_ROTATE,
        MACRO_RUN,
        MACRO_SAVE,
        MACRO_SELECT,
        MACRO_SET,
        MACRO_SIZE,
        MACRO_SKEW,
        MACRO_START,
        MACRO_STEP,
        MACRO_STOP,
        MACRO_STRETCH,
        MACRO_SWEEP,
        MACRO_TRANSFORM,
        MACRO_TRANSLATE,
        MACRO_TWIST,
        MACRO_UNGROUP,
        /// <summary>
        /// No word in Macro_Command maps to ADD or DELETE; Macro_ExecuteLine only names them as
        /// empty cases.
        /// </summary>
        MACRO_ADD = 1058,
        MACRO_DELETE = 1059
    };

    /// <summary>
    /// All values are negative, so they stay clear of any zero-based or positive line position.
    /// </summary>
    public enum macro_code_goTo {
        NEXT_LINE = -1,
        SAME_LINE = -2,
        LOOP_BEGIN = -3,
        MACRO = -4,
        STOP = -5
    };

    public enum activeLayer : int {
        /// <summary>
        /// Even values are G layers and odd values are S layers; each G/S pair shares the axis set,
        /// for example GXZ = 8 and SXZ = 9.
        /// </summary>
        GY_LAYER = 0,
        SY_LAYER = 1,
        GZ_LAYER = 2,
        SZ_LAYER = 3,
        GX_LAYER = 4,
        SX_LAYER = 5,
        GXY_LAYER = 6,
        SXY_LAYER = 7,
        GXZ_LAYER = 8,
        SXZ_LAYER = 9,
        GYZ_LAYER = 10,
        SYZ_LAYER = 11,
        GXYZ_LAYER =12,
        SXYZ_LAYER = 13
    };

    public enum coordDirection {
        /// <summary>
        /// As the zero member, noDir is the default direction.
        /// </summary>
        noDir,
        dir_X,
        dir_Y,
        dir_Z,
        allDir
    };

    /// <summary>
    /// Stretch handle of a primitive (Model.stretchDir, an int): the radius or a length along the
    /// object's x, y or z axis, as Microbe.stretchObj reads it.
    /// </summary>
    public static class orthoDir {
        public const int ORTHO_RADIUS = 0;
        public const int ORTHO_X = 1;
        public const int ORTHO_Y = 2;
        public const int ORTHO_Z = 3;
    }

    /// <summary>
    /// Model.stretchDir as the 2D stretch scales test it, with the numbers of orthoDir: SETPPTN is the
    /// radial handle, which the sibling views write as a plain 0.
    /// </summary>
    public enum stretchDirection {
        SETPPTN = 0,
        XDIR = 1,
        YDIR = 2,
        ZDIR = 3
    };

    /// <summary>
    /// Grabbed corner of a primitive's bounding box (Model.dirVecVertex, an int), numbered as in
    /// Model.Stretch: 1 to 4 on the +Z face, 5 to 8 (the _CLOSEST corners) on the -Z face. U/L is
    /// +Y/-Y, T/B is +X/-X, so NUT = (+X,+Y,+Z) and NLB_CLOSEST = (-X,-Y,-Z).
    /// </summary>
    public static class vertex {
        public const int NUT = 1;
        public const int NUB = 2;
        public const int NLB = 3;
        public const int NLT = 4;
        public const int NUB_CLOSEST = 5;
        public const int NUT_CLOSEST = 6;
        public const int NLT_CLOSEST = 7;
        public const int NLB_CLOSEST = 8;
    }

    /// <summary>
    /// defines what some parameters at a specific time will be
    /// </summary>
    public enum event_ID {
        //General event ID
        EVT_NO_EVENT = 5000,

        // Object Events
        EVT_OBJECT_MOVE = 5001,
        /// <summary>
        /// Every event has an explicit value, so inserting or reordering entries does not renumber
        /// the others.
        /// </summary>
        EVT_OBJECT_ROTATE = 5002,
        EVT_OBJECT_CLEAR = 5003,
        EVT_OBJECT_PASTE = 5004,
        EVT_FILE_MERGE = 5005,
        EVT_LINK_CLEAR = 5006,
        EVT_FIXPOINT_CLEAR = 5007,
        EVT_CONTOUR_CLEAR = 5008,
        EVT_ELEMENT_CLEAR = 5009,
        EVT_POINTCURVEEXT_CLEAR = 5010,
        EVT_OBJECT_STRETCH = 5011, 
        EVT_OBJECT_SWEEP = 5012,
        EVT_OBJECT_NEW = 5013,

        // Actuator events
        EVT_ACTUATOR_NEW = 5014,
        EVT_ACTUATOR_CLEAR = 5015,
        EVT_ACTUATOR_MOVE = 5016,
        EVT_ACTUATOR_ROTATE = 5017,
        EVT_ACTUATOR_PASTE = 5018,

        // Damper events
        EVT_DAMPER_NEW = 5019,
        EVT_DAMPER_CLEAR = 5020,
        EVT_DAMPER_MOVE = 5021,
        EVT_DAMPER_ROTATE = 5022,
        EVT_DAMPER_PASTE = 5023
    }
}
