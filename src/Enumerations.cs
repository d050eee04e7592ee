namespace sonar
{
    /// <summary>
    /// enumeration: macro code classification of 2nd level of macro segments
    /// </summary>
    public enum macro_code_qualifier
    {
        /// <summary/>
        MACRO_NO_QUALIFIER = 2001,
        /// <summary/>
        MACRO_ALL = 2002,
        /// <summary/>
        MACRO_ANGLE = 2003,
        /// <summary/>
        MACRO_BRAID = 2004,
        /// <summary/>
        MACRO_BRAID_LITZE = 2005,
        /// <summary/>
        MACRO_CABLE = 2006,
        /// <summary/>
        MACRO_CABLE_BLOCKMODEL = 2007,
        /// <summary/>
        MACRO_CHAIN = 2008,
        /// <summary/>
        MACRO_CLUSTER = 2009,
        /// <summary/>
        MACRO_COLLECTION_LINE_ARC = 2010,
        /// <summary/>
        MACRO_CONSTRAINT_MOVEMENT = 2011,
        /// <summary/>
        MACRO_CONTOUR = 2012,
        /// <summary/>
        MACRO_CONTOUR_LINE_ARC = 2013,
        /// <summary/>
        MACRO_CROSSSECTION = 2014,
        /// <summary/>
        MACRO_CTRLSYS_AUTO = 2015,
        /// <summary/>
        MACRO_DIALOG = 2016,
        /// <summary/>
        MACRO_DIAMETER = 2017,
        /// <summary/>
        MACRO_ELEMENT = 2018,
        /// <summary/>
        MACRO_FIBRE = 2019,
        /// <summary/>
        MACRO_FIELD = 2020,
        /// <summary/>
        MACRO_FILE = 2021,
        /// <summary/>
        MACRO_FIXPOINT = 2022,
        /// <summary/>
        MACRO_FOR = 2023,
        /// <summary/>
        MACRO_FORMULA = 2024,
        /// <summary/>
        MACRO_GRAPHIC = 2025,
        /// <summary/>
        MACRO_GRID = 2026,
        /// <summary/>
        MACRO_GROUP_PROPERTY = 2027,
        /// <summary/>
        MACRO_IACT_RULE = 2028,
        /// <summary/>
        MACRO_IF = 2029,
        /// <summary/>
        MACRO_LINK = 2030,
        /// <summary/>
        MACRO_MACRO = 2031,
        /// <summary/>
        MACRO_MODEL = 2032,
        /// <summary/>
        MACRO_OBJECT = 2033,
        /// <summary/>
        MACRO_OBJECTGROUP = 2034,
        /// <summary/>
        MACRO_OBJECTSUPERGROUP = 2035,
        /// <summary/>
        MACRO_OBJGRP_OBJGRP = 2036,
        /// <summary/>
        MACRO_POINT = 2037,
        /// <summary/>
        MACRO_POINT_CURVE = 2038,
        /// <summary/>
        MACRO_POLYLINE = 2039,
        /// <summary/>
        MACRO_POS = 2040,
        /// <summary/>
        MACRO_POSITION = 2041,
        /// <summary/>
        MACRO_POS_X = 2042,
        /// <summary/>
        MACRO_POS_Y = 2043,
        /// <summary/>
        MACRO_PREFERENCE = 2044,
        /// <summary/>
        MACRO_PROFILE = 2045,
        /// <summary/>
        MACRO_PROGRAM = 2046,
        /// <summary/>
        MACRO_PROPERTY = 2047,
        /// <summary/>
        MACRO_PROPULSION = 2048,
        /// <summary/>
        MACRO_RADIUS = 2049,
        /// <summary/>
        MACRO_RECORD = 2050,
        /// <summary/>
        MACRO_RECORDING = 2051,
        /// <summary/>
        MACRO_RESOLUTION = 2052,
        /// <summary/>
        MACRO_ROLLERCHAIN = 2053,
        /// <summary/>
        MACRO_SECTION = 2054,
        /// <summary/>
        MACRO_SHACKLE = 2055,
        /// <summary/>
        MACRO_SIMULATION = 2056,
        /// <summary/>
        MACRO_SPRING = 2057,
        /// <summary/>
        MACRO_SPRING_SPIRAL = 2058,
        /// <summary/>
        MACRO_STATE = 2059,
        /// <summary/>
        MACRO_STRAND = 2060,
        /// <summary/>
        MACRO_STRAND_COMPLEX = 2061,
        /// <summary/>
        MACRO_SUPERGROUP_PROPERTY = 2062,
        /// <summary/>
        MACRO_TUBE_LINE = 2063,
        /// <summary/>
        MACRO_VALUE = 2064,
        /// <summary/>
        MACRO_WHILE = 2065,
        /// <summary/>
        MACRO_WINDOW = 2066,
        /// <summary/>
        MACRO_WIRE_HELIX = 2067,
        /// <summary/>
        MACRO_WIRE_LINE = 2068,
        /// <summary/>
        MACRO_WIRE_RING = 2069,
    }

    /// <summary>
    /// enumeration: macro code classification of 3rd level of macro segments
    /// </summary>
    public enum macro_code_parameter
    {
        /// <summary/>
        MACRO_NO_PARAMETER = 3001,
        /// <summary/>
        MACRO_ABSOLUTE = 3002,
        /// <summary/>
        MACRO_ACCELERATION = 3003,
        /// <summary/>
        MACRO_ACTIVE = 3004,
        /// <summary/>
        MACRO_ALL = 3005,
        /// <summary/>
        MACRO_ALIGNED = 3006,
        /// <summary/>
        MACRO_ANGLE = 3007,
        /// <summary/>
        MACRO_ANGLE_MAX = 3008,
        /// <summary/>
        MACRO_ANGLE_MIN = 3009,
        /// <summary/>
        MACRO_ANGLE_ROTATION = 3010,
        /// <summary/>
        MACRO_ANGULAR_VELOCITY = 3011,
        /// <summary/>
        MACRO_ARC = 3012,
        /// <summary/>
        MACRO_ARC2 = 3013,
        /// <summary/>
        MACRO_ARROW = 3014,
        /// <summary/>
        MACRO_ASK = 3015,
        /// <summary/>
        MACRO_AUTOMATIC = 3016,
        /// <summary/>
        MACRO_AUTONOM = 3017,
        /// <summary/>
        MACRO_BENDING = 3018,
        /// <summary/>
        MACRO_BENDING_STRENGTH = 3019,
        /// <summary/>
        MACRO_BEVEL = 3020,
        /// <summary/>
        MACRO_BREAKUP = 3021,
        /// <summary/>
        MACRO_BREAK_DRAW_OUT = 3022,
        /// <summary/>
        MACRO_BUTTON = 3023,
        /// <summary/>
        MACRO_C = 3024,
        /// <summary/>
        MACRO_C_DAMPING = 3025,
        /// <summary/>
        MACRO_C_FRICTION_UNILATERAL = 3026,
        /// <summary/>
        MACRO_C_FRICTION_STATIC = 3027,
        /// <summary/>
        MACRO_C_FRICTION_DYNAMIC = 3028,
        /// <summary/>
        MACRO_C_GLUE = 3029,
        /// <summary/>
        MACRO_C_INTERACT_LIN = 3030,
        /// <summary/>
        MACRO_C_INTERACT_QUAD = 3031,
        /// <summary/>
        MACRO_C_LINK = 3032,
        /// <summary/>
        MACRO_C_VISCOSITY = 3033,
        /// <summary/>
        MACRO_CABLE_CORRECTIONS = 3034,
        /// <summary/>
        MACRO_CANCEL = 3035,
        /// <summary/>
        MACRO_CIRCLE = 3036,
        /// <summary/>
        MACRO_COLOR_STD = 3037,
        /// <summary/>
        MACRO_COLOR_RGB = 3038,
        /// <summary/>
        MACRO_COLORING = 3039,
        /// <summary/>
        MACRO_COMPRESSION = 3040,
        /// <summary/>
        MACRO_CONE = 3041,
        /// <summary/>
        MACRO_CONSTANT = 3042,
        /// <summary/>
        MACRO_CONTOUR = 3043,
        /// <summary/>
        MACRO_CONTROL = 3044,
        /// <summary/>
        MACRO_CTLSYSTEM = 3045,
        /// <summary/>
        MACRO_COLOR = 3046,
        /// <summary/>
        MACRO_CORNER = 3047,
        /// <summary/>
        MACRO_CREATE_CABLE = 3048,
        /// <summary/>
        MACRO_CREATE_FIELD = 3049,
        /// <summary/>
        MACRO_CREATE_OBJECT = 3050,
        /// <summary/>
        MACRO_CREATE_PROPULSION = 3051,
        /// <summary/>
        MACRO_CROSSING = 3052,
        /// <summary/>
        MACRO_CUBIC = 3053,
        /// <summary/>
        MACRO_CUBOID = 3054,
        /// <summary/>
        MACRO_CTLSYSTEM_COMPLEX = 3055,
        /// <summary/>
        MACRO_CTLSYSTEM_SIMPLE = 3056,
        /// <summary/>
        MACRO_CTR120 = 3057,
        /// <summary/>
        MACRO_EXCL120 = 3058,
        /// <summary/>
        MACRO_CYCLE = 3059,
        /// <summary/>
        MACRO_CYLINDER = 3060,
        /// <summary/>
        MACRO_DATA = 3061,
        /// <summary/>
        MACRO_DATABASE = 3062,
        /// <summary/>
        MACRO_DECORATIVE = 3063,
        /// <summary/>
        MACRO_DEFAULT = 3064,
        /// <summary/>
        MACRO_DEFLECTED_MODE = 3065,
        /// <summary/>
        MACRO_DELTA = 3066,
        /// <summary/>
        MACRO_DENSE = 3067,
        /// <summary/>
        MACRO_DENSITY = 3068,
        /// <summary/>
        MACRO_DIAMETER = 3069,
        /// <summary/>
        MACRO_DIRECTION = 3070,
        /// <summary/>
        MACRO_DIRECTION_BUTTON_NEG = 3071,
        /// <summary/>
        MACRO_DIRECTION_BUTTON_POS = 3072,
        /// <summary/>
        MACRO_DIRECTION_CONTROL = 3073,
        /// <summary/>
        MACRO_DIRECTION_FUNCTION = 3074,
        /// <summary/>
        MACRO_DIRECTION_INTERFACE = 3075,
        /// <summary/>
        MACRO_DIRECTION_MAX = 3076,
        /// <summary/>
        MACRO_DIRECTION_MIN = 3077,
        /// <summary/>
        MACRO_DISTR_AUTO = 3078,
        /// <summary/>
        MACRO_DISTR_FUNCTION = 3079,
        /// <summary/>
        MACRO_DISTR_REMOVEMARK = 3080,
        /// <summary/>
        MACRO_DISTR_SETMARK = 3081,
        /// <summary/>
        MACRO_DISTR_SHIFTMARK = 3082,
        /// <summary/>
        MACRO_DISTR_STEPIN = 3083,
        /// <summary/>
        MACRO_DISTR_STEPOUT = 3084,
        /// <summary/>
        MACRO_DISTR_STOP = 3085,
        /// <summary/>
        MACRO_DT_MAX = 3086,
        /// <summary/>
        MACRO_DURATION = 3087,
        /// <summary/>
        MACRO_E_MODUL = 3088,
        /// <summary/>
        MACRO_ELASTIC = 3089,
        /// <summary/>
        MACRO_ENDPOINT = 3090,
        /// <summary/>
        MACRO_EDIT_FIELD = 3091,
        /// <summary/>
        MACRO_EDIT_LINK = 3092,
        /// <summary/>
        MACRO_EDIT_OBJECT = 3093,
        /// <summary/>
        MACRO_EDIT_PROPULSION = 3094,
        /// <summary/>
        MACRO_END = 3095,
        /// <summary/>
        MACRO_END_OF_WIRE = 3096,
        /// <summary/>
        MACRO_EXTERNAL = 3097,
        /// <summary/>
        MACRO_EXTRUSION = 3098,
        /// <summary/>
        MACRO_FACET = 3099,
        /// <summary/>
        MACRO_FACTOR = 3100,
        /// <summary/>
        MACRO_FALSE = 3101,
        /// <summary/>
        MACRO_FILENAME = 3102,
        /// <summary/>
        MACRO_FIRST_LAST = 3103,
        /// <summary/>
        MACRO_FORCE = 3104,
        /// <summary/>
        MACRO_FORCE_EXT = 3105,
        /// <summary/>
        MACRO_FREE = 3106,
        /// <summary/>
        MACRO_FRICTION = 3107,
        /// <summary/>
        MACRO_FUNCTION = 3108,
        /// <summary/>
        MACRO_FUNCTIONAL = 3109,
        /// <summary/>
        MACRO_GEAR = 3110,
        /// <summary/>
        MACRO_GLOBAL = 3111,
        /// <summary/>
        MACRO_GLUE = 3112,
        /// <summary/>
        MACRO_GLUE_RANGE_FACTOR = 3113,
        /// <summary/>
        MACRO_GRAVITATION = 3114,
        /// <summary/>
        MACRO_GRID_EXT_CONTOUR = 3115,
        /// <summary/>
        MACRO_GRID_ROT_CONTOUR = 3116,
        /// <summary/>
        MACRO_GROUP_NR = 3117,
        /// <summary/>
        MACRO_GROUPED = 3118,
        /// <summary/>
        MACRO_HELICAL = 3119,
        /// <summary/>
        MACRO_HELIX = 3120,
        /// <summary/>
        MACRO_HORIZONTAL = 3121,
        /// <summary/>
        MACRO_IACT_CYCLE_CALC_PERIOD = 3122,
        /// <summary/>
        MACRO_IACT_DEPTH_LIMIT_VALUE = 3123,
        /// <summary/>
        MACRO_IACT_DEPTH_LIMIT_ACTIVE = 3124,
        /// <summary/>
        MACRO_IACT_DEPTH_LIMIT_GRID_VALUE = 3125,
        /// <summary/>
        MACRO_IACT_DEPTH_LIMIT_GRID_ACTIVE = 3126,
        /// <summary/>
        MACRO_IACT_DEPTH_LIMIT_MSG = 3127,
        /// <summary/>
        MACRO_IACT_OBJSIZE_SECURITY_FAC = 3128,
        /// <summary/>
        MACRO_IMPORT_POLYLINE = 3129,
        /// <summary/>
        MACRO_INPLACE = 3130,
        /// <summary/>
        MACRO_INTERNAL = 3131,
        /// <summary/>
        MACRO_INTERACT_AXIAL_ONLY = 3132,
        /// <summary/>
        MACRO_INTERACT_CONTROLPOINT = 3133,
        /// <summary/>
        MACRO_INTERACT_DIRECTION = 3134,
        /// <summary/>
        MACRO_INTERACT_MEMBER = 3135,
        /// <summary/>
        MACRO_INTERACT_METHOD = 3136,
        /// <summary/>
        MACRO_INTERACT_MODE = 3137,
        /// <summary/>
        MACRO_INTERACT_RADIAL_ONLY = 3138,
        /// <summary/>
        MACRO_INTERACT_RULES = 3139,
        /// <summary/>
        MACRO_INTERACT = 3140,
        /// <summary/>
        MACRO_INTERACTIVE = 3141,
        /// <summary/>
        MACRO_INTERFACE = 3142,
        /// <summary/>
        MACRO_INUSE = 3143,
        /// <summary/>
        MACRO_JOYSTICK = 3144,
        /// <summary/>
        MACRO_KEYBOARD = 3145,
        /// <summary/>
        MACRO_LAST_GROUP_NR = 3146,
        /// <summary/>
        MACRO_LAST_SUPERGROUP_NR = 3147,
        /// <summary/>
        MACRO_LAST_OBJECT = 3148,
        /// <summary/>
        MACRO_LEAF = 3149,
        /// <summary/>
        MACRO_LENGTH = 3150,
        /// <summary/>
        MACRO_LINE = 3151,
        /// <summary/>
        MACRO_LINE_ARC = 3152,
        /// <summary/>
        MACRO_LINE_SEGMENTS = 3153,
        /// <summary/>
        MACRO_LINEAR = 3154,
        /// <summary/>
        MACRO_LINK = 3155,
        /// <summary/>
        MACRO_LOCAL = 3156,
        /// <summary/>
        MACRO_LONG_CONTOUR_OBJECT = 3157,
        /// <summary/>
        MACRO_MASS = 3158,
        /// <summary/>
        MACRO_MATERIAL = 3159,
        /// <summary/>
        MACRO_MATERIAL_MODEL = 3160,
        /// <summary/>
        MACRO_MATERIAL_PARAM = 3161,
        /// <summary/>
        MACRO_MATHEMATICAL = 3162,
        /// <summary/>
        MACRO_MAX = 3163,
        /// <summary/>
        MACRO_MIDPOINT = 3164,
        /// <summary/>
        MACRO_MODE = 3165,
        /// <summary/>
        MACRO_MODEL_SCALE = 3166,
        /// <summary/>
        MACRO_MODEL_SIZE_FAC_OPENGL = 3167,
        /// <summary/>
        MACRO_MOMENT_BENDING = 3168,
        /// <summary/>
        MACRO_MOMENT_FORCE_EXT = 3169,
        /// <summary/>
        MACRO_MOMENT_FRICTION = 3170,
        /// <summary/>
        MACRO_MOMENT_INERTIA = 3171,
        /// <summary/>
        MACRO_MOUSE = 3172,
        /// <summary/>
        MACRO_MOVE_MATRIX = 3173,
        /// <summary/>
        MACRO_NAME = 3174,
        /// <summary/>
        MACRO_NBT = 3175,
        /// <summary/>
        MACRO_NEGATIV = 3176,
        /// <summary/>
        MACRO_NEUTRAL = 3177,
        /// <summary/>
        MACRO_NEW_GROUP_NR = 3178,
        /// <summary/>
        MACRO_NEW_SUPERGROUP_NR = 3179,
        /// <summary/>
        MACRO_NO = 3180,
        /// <summary/>
        MACRO_NONE = 3181,
        /// <summary/>
        MACRO_NORM_DIRECTION = 3182,
        /// <summary/>
        MACRO_NORM_VECTOR = 3183,
        /// <summary/>
        MACRO_NORMAL = 3184,
        /// <summary/>
        MACRO_NO_ACTION = 3185,
        /// <summary/>
        MACRO_NO_DATA = 3186,
        /// <summary/>
        MACRO_NO_INTERACTION = 3187,
        /// <summary/>
        MACRO_NUMBER_ELEMENTS = 3188,
        /// <summary/>
        MACRO_NUMBER_FIX = 3189,
        /// <summary/>
        MACRO_NUMBER_AUTO = 3190,
        /// <summary/>
        MACRO_OBJECTNAME = 3191,
        /// <summary/>
        MACRO_OBSOLETE = 3192,
        /// <summary/>
        MACRO_OFF = 3193,
        /// <summary/>
        MACRO_ON = 3194,
        /// <summary/>
        MACRO_OK = 3195,
        /// <summary/>
        MACRO_OVERLOAD_ACTION = 3196,
        /// <summary/>
        MACRO_PARTICLE_SPHERE = 3197,
        /// <summary/>
        MACRO_PASSIVE = 3198,
        /// <summary/>
        MACRO_PERCENT = 3199,
        /// <summary/>
        MACRO_PI = 3200,
        /// <summary/>
        MACRO_PLANE = 3201,
        /// <summary/>
        MACRO_PLANE_XY = 3202,
        /// <summary/>
        MACRO_PLASTIC = 3203,
        /// <summary/>
        MACRO_POINT = 3204,
        /// <summary/>
        MACRO_POLYGON = 3205,
        /// <summary/>
        MACRO_POLYLINE = 3206,
        /// <summary/>
        MACRO_POSITION = 3207,
        /// <summary/>
        MACRO_POSITION_X = 3208,
        /// <summary/>
        MACRO_POSITION_Y = 3209,
        /// <summary/>
        MACRO_POSITION_Z = 3210,
        /// <summary/>
        MACRO_POSITIVE = 3211,
        /// <summary/>
        MACRO_PRISM = 3212,
        /// <summary/>
        MACRO_PRISM_LINE_ARC = 3213,
        /// <summary/>
        MACRO_PRISM_QUAD_STRIP = 3214,
        /// <summary/>
        MACRO_QUAD_STRIP = 3215,
        /// <summary/>
        MACRO_REAL_WORLD = 3216,
        /// <summary/>
        MACRO_RECT = 3217,
        /// <summary/>
        MACRO_RELATIVE = 3218,
        /// <summary/>
        MACRO_RESTRICTION = 3219,
        /// <summary/>
        MACRO_RING = 3220,
        /// <summary/>
        MACRO_ROTATION = 3221,
        /// <summary/>
        MACRO_ROTATION_LOCKED = 3222,
        /// <summary/>
        MACRO_ROUND = 3223,
        /// <summary/>
        MACRO_SCREEN_LAYOUT = 3224,
        /// <summary/>
        MACRO_SCREEN_WORLD = 3225,
        /// <summary/>
        MACRO_SCREW_PIN_ANCHOR = 3226,
        /// <summary/>
        MACRO_SELECTION = 3227,
        /// <summary/>
        MACRO_SHAPE = 3228,
        /// <summary/>
        MACRO_SIGNAL = 3229,
        /// <summary/>
        MACRO_SIM_MEMBER = 3230,
        /// <summary/>
        MACRO_SIMPLE = 3231,
        /// <summary/>
        MACRO_SINGLE = 3232,
        /// <summary/>
        MACRO_SPACE = 3233,
        /// <summary/>
        MACRO_SPECIFIC = 3234,
        /// <summary/>
        MACRO_SPHERE = 3235,
        /// <summary/>
        MACRO_STANDARD = 3236,
        /// <summary/>
        MACRO_START = 3237,
        /// <summary/>
        MACRO_STATE = 3238,
        /// <summary/>
        MACRO_STRAIGHT_MODE = 3239,
        /// <summary/>
        MACRO_STRAIN_LIMIT = 3240,
        /// <summary/>
        MACRO_STRENGTH_CALC = 3241,
        /// <summary/>
        MACRO_STRENGTH_MIN = 3242,
        /// <summary/>
        MACRO_STRENGTH_ULTIMATE = 3243,
        /// <summary/>
        MACRO_SUPERGROUP_NR = 3244,
        /// <summary/>
        MACRO_SYMBOL = 3245,
        /// <summary/>
        MACRO_SYMBOL_LENGTH = 3246,
        /// <summary/>
        MACRO_T = 3247,
        /// <summary/>
        MACRO_TENSION = 3248,
        /// <summary/>
        MACRO_THICKNESS = 3249,
        /// <summary/>
        MACRO_TORSION = 3250,
        /// <summary/>
        MACRO_TORUS = 3251,
        /// <summary/>
        MACRO_TORUS_SEGMENT = 3252,
        /// <summary/>
        MACRO_TORUS_SEGMENT_2 = 3253,
        /// <summary/>
        MACRO_TRANSPARENCY = 3254,
        /// <summary/>
        MACRO_TRIGGER = 3255,
        /// <summary/>
        MACRO_TRIGGER_BUTTON = 3256,
        /// <summary/>
        MACRO_TRIGGER_CONTROL = 3257,
        /// <summary/>
        MACRO_TRIGGER_COUNTER = 3258,
        /// <summary/>
        MACRO_TRIGGER_DELAY = 3259,
        /// <summary/>
        MACRO_TRIGGER_FUNCTION = 3260,
        /// <summary/>
        MACRO_TRIGGER_INTERFACE = 3261,
        /// <summary/>
        MACRO_TRIGGER_MAX = 3262,
        /// <summary/>
        MACRO_TRIGGER_MODE = 3263,
        /// <summary/>
        MACRO_TRIGGER_STATE = 3264,
        /// <summary/>
        MACRO_TRIGGER_TIME = 3265,
        /// <summary/>
        MACRO_TRUE = 3266,
        /// <summary/>
        MACRO_TUBE = 3267,
        /// <summary/>
        MACRO_TUBE_SEGMENT = 3268,
        /// <summary/>
        MACRO_TUBE_SURFACE = 3269,
        /// <summary/>
        MACRO_TYPE = 3270,
        /// <summary/>
        MACRO_TYPE_H = 3271,
        /// <summary/>
        MACRO_TYPE_Q = 3272,
        /// <summary/>
        MACRO_TYPE_UNIFORM_PLATE = 3273,
        /// <summary/>
        MACRO_TYPE_SHEET_METAL = 3274,
        /// <summary/>
        MACRO_TYPE_STRIPES = 3275,
        /// <summary/>
        MACRO_TYPE_CYLINDER_TUBE = 3276,
        /// <summary/>
        MACRO_UBREMSE = 3277,
        /// <summary/>
        MACRO_UNLIMITED = 3278,
        /// <summary/>
        MACRO_VALUE = 3279,
        /// <summary/>
        MACRO_VALUE_BUTTON_NEG = 3280,
        /// <summary/>
        MACRO_VALUE_BUTTON_POS = 3281,
        /// <summary/>
        MACRO_VALUE_CONTROL = 3282,
        /// <summary/>
        MACRO_VALUE_FORCE = 3283,
        /// <summary/>
        MACRO_VALUE_FUNCTION = 3284,
        /// <summary/>
        MACRO_VALUE_INTERFACE = 3285,
        /// <summary/>
        MACRO_VALUE_MAX = 3286,
        /// <summary/>
        MACRO_VALUE_MIN = 3287,
        /// <summary/>
        MACRO_VELOCITY = 3288,
        /// <summary/>
        MACRO_VERTICAL = 3289,
        /// <summary/>
        MACRO_VISCOSITY = 3290,
        /// <summary/>
        MACRO_VISCOSITY_RANGE = 3291,
        /// <summary/>
        MACRO_VISIBILITY = 3292,
        /// <summary/>
        MACRO_VOLUME = 3293,
        /// <summary/>
        MACRO_WIREFRAME = 3294,
        /// <summary/>
        MACRO_X = 3295,
        /// <summary/>
        MACRO_Y = 3296,
        /// <summary/>
        MACRO_YES = 3297,
        /// <summary/>
        MACRO_YIELD_001 = 3298,
        /// <summary/>
        MACRO_YIELD_002 = 3299,
        /// <summary/>
        MACRO_YIELD_003 = 3300,
        /// <summary/>
        MACRO_YIELD_004 = 3301,
        /// <summary/>
        MACRO_YIELD_005 = 3302,
        /// <summary/>
        MACRO_YIELD_006 = 3303,
        /// <summary/>
        MACRO_YIELD_007 = 3304,
        /// <summary/>
        MACRO_YIELD_MODEL = 3305,
        /// <summary/>
        MACRO_Z = 3306,
        /// <summary>
        /// From here on no word in the Macro_Parameter table maps to the code, so no 'P' token carries it
        /// yet; the values go on past MACRO_Z so that they cannot be mistaken for a parameter that does.
        /// </summary>
        MACRO_SIM_TIMER = 3307,
        /// <summary/>
        MACRO_REPEAT_LAST_MICROBE = 3308,
        /// <summary/>
        MACRO_PARAMETER_NR = 3309,
        /// <summary/>
        MACRO_OPERATION_FLAG = 3310,
    }

    /// <summary>
    /// enumeration: macro code classification of 3rd level of macro segments
    /// </summary>
    public enum macro_code_simVar
    {
        /// <summary/>
        MACRO_NO_SIMVAR = 4001,
        /// <summary/>
        MACRO_POSITION = 4002,
        /// <summary/>
        MACRO_CENTER_MASS = 4003,
        /// <summary/>
        MACRO_ANG = 4004,
        /// <summary/>
        MACRO_ANGLE_ROTATION = 4005,
        /// <summary/>
        MACRO_ACCELERATION = 4006,
        /// <summary/>
        MACRO_FORCE = 4007,
        /// <summary/>
        MACRO_MOMENT_FORCE = 4008,
        /// <summary/>
        MACRO_MOMENT_FORCE_EXT = 4009,
        /// <summary/>
        MACRO_OMG = 4010,
        /// <summary/>
        MACRO_BETA = 4011,
        /// <summary/>
        MACRO_MOMENTUM = 4012,
        /// <summary/>
        MACRO_EKIN = 4013,
        /// <summary/>
        MACRO_EROT = 4014,
        /// <summary/>
        MACRO_FORCE_INTERACTION = 4015,
        /// <summary/>
        MACRO_VELOCITY = 4016,
        /// <summary/>
        MACRO_FORCE_EXT = 4017,
        /// <summary/>
        MACRO_ANGULAR_MOMENTUM = 4018,
        /// <summary/>
        MACRO_MOMENT_FRICTION = 4019,
        /// <summary/>
        MACRO_DISTANCE = 4020,
        /// <summary/>
        MACRO_DIRECTION = 4021,
        /// <summary/>
        MACRO_TRIGGER_COUNTER = 4022,
        /// <summary/>
        MACRO_TRIGGER_STATE = 4023,
        /// <summary/>
        MACRO_TRIGGER_DELAY = 4024,
        /// <summary/>
        MACRO_DURATION = 4025,
        /// <summary/>
        MACRO_TRIGGER_TIME = 4026,
        /// <summary/>
        MACRO_LENGTH = 4027,
        /// <summary/>
        MACRO_TIME = 4028,
        /// <summary/>
        MACRO_CYCLE = 4029,
        /// <summary/>
        MACRO_EKIN_TOT = 4030,
        /// <summary/>
        MACRO_EROT_TOT = 4031,
        /// <summary/>
        MACRO_E_TOT = 4032,
        /// <summary/>
        MACRO_MOMENTUM_TOT = 4033,
        /// <summary>
        /// Object pressure and diameter: no word in the Macro_SimVar table maps to them yet.
        /// </summary>
        MACRO_PRESSURE = 4034,
        /// <summary/>
        MACRO_DIAMETER = 4035,
    }

    /// <summary>
    /// enumeration: source of a simulation variable term in a macro line (object or link marker);
    /// -1 (no source word found) selects the global simulation variables
    /// </summary>
    public enum macro_VarSource
    {
        /// <summary/>
        VARSOURCE_OBJECT = 1,
        /// <summary/>
        VARSOURCE_MARKER = 2,
    }

    /// <summary>
    /// enumeration: basic error codes of the macro syntax check, as set by the scanner (101) and by
    /// Macro_DoTestSyntaxLine. They share one switch with Error_SynCode, so all values differ.
    /// </summary>
    public enum Error_Basic
    {
        /// <summary>unclosed string in the scanner</summary>
        unknownName = 101,
        /// <summary>a C C line that is not the header pair</summary>
        UC_M_K = 1000,
        /// <summary>a bare C Q line that is not one of the legal single-line commands</summary>
        UC_P_P_digit = 1001,
        /// <summary>scanner failed without its own error code</summary>
        UC_P_P_comma = 1002,
        /// <summary>DM SIZE line: a number expected</summary>
        dataLine1_UC_P_P_char = 1003,
        /// <summary>DM SIZE line: a comma expected</summary>
        dataLine1_UC_P_P_comma = 1004,
        /// <summary>DM SIZE line without its brackets</summary>
        dataLine1_missing_braket = 1005,
        /// <summary>parameter list of wrong structure</summary>
        UC_P_P_others = 3001,
    }

    /// <summary>
    /// enumeration: structural error codes of the macro syntax check (Macro_DoTestSyntaxLine)
    /// </summary>
    public enum Error_SynCode
    {
        /// <summary/>
        synCode_1stNotCommand = 2001,
        /// <summary/>
        synCode_2ndNotQualifier = 2002,
        /// <summary/>
        synCode_3rdNot_P = 2003,
        /// <summary/>
        synCode_4thNot_K = 2004,
        /// <summary>unbalanced round brackets</summary>
        synCode_nrOf_P_K_wrong = 2005,
        /// <summary>no syntax pattern matches the line</summary>
        syntCode_illegalText = 1100,
    }

    /// <summary>
    /// enumeration: image indices of the object tree icons (ObjectTool image list)
    /// </summary>
    public enum imageType
    {
        /// <summary>normal link</summary>
        NORMAL = 4,
        /// <summary/>
        CUBOID = 9,
        /// <summary/>
        CYLINDER = 10,
        /// <summary/>
        SPHERE = 11,
        /// <summary/>
        TUBE = 12,
        /// <summary>bending link</summary>
        BEND = 13,
        /// <summary>torsion link</summary>
        TORSION = 14,
        /// <summary/>
        PRISM = 18,
        /// <summary/>
        CONE = 19,
        /// <summary/>
        SWEEP_C_CONST = 21,
        /// <summary/>
        ROTATIONAL_LA = 23,
        /// <summary/>
        TWIST = 25,
        /// <summary/>
        GRID4 = 27,
        /// <summary/>
        TUBE_SURFACE = 28,
        /// <summary/>
        TUBE_SEGMENT = 32,
        /// <summary/>
        TORUS_SEGMENT = 34,
        /// <summary/>
        POLYEDER = 51,
    }

    /// <summary>
    /// data structure: transitionMode enumerates the modes of transition
    /// </summary>
    public enum transitionMode
    {
        /// <summary/>
        noTransition,
        /// <summary/>
        transition_on,
        /// <summary/>
        transition_primaryWndOnly,
        /// <summary/>
        transition_allWindows,
    }

    /// <summary>
    /// data structure: operationType used for decision making at filtering of drawing of hidden lines at the 3D model
    /// </summary>
    public enum operationType
    {
        /// <summary/>
        AND,
        /// <summary/>
        OR,
        /// <summary/>
        NOR,
        /// <summary/>
        XOR,
        /// <summary/>
        NOT,
        /// <summary/>
        SMALLER_OR_EQUAL,
        /// <summary/>
        NOT_EQUAL,
        /// <summary/>
        SMALLER,
        /// <summary/>
        EQUAL,
        /// <summary/>
        BIGGER_OR_EQUAL,
        /// <summary/>
        BIGGER,
        /// <summary/>
        ADDITION,
        /// <summary/>
        SUBTRACTION,
        /// <summary/>
        MULTIPLICATION,
        /// <summary/>
        DIVISION,
        /// <summary/>
        ASSIGNMENT,
    }

    /// <summary>
    /// data structure: sonarMsgID for messaging domain specific information to the user 
    /// </summary>
    public enum sonarMsgID
    {
        /// <summary/>
        NO_MSG_ID,
        /// <summary/>
        MSG_ID_CHAIN_NEEDS_CALM_PROCESS,
    }
}
