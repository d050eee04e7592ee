#pragma warning disable 1591

namespace sonar {
	using System;

	/// <summary>
	/// 
	///                                  sonar_Lab
	///                        program variables definitions
	/// --------------------------------------------------------------
	/// 
	/// File: interopData.cs		-- interop definitions
	/// 
	///  C# source code definitins used in Interop to C language
	/// --------------------------------------------------------------
	/// </summary>
	/// <summary>
	/// // Ansys yield models
	/// </summary>
	public enum yieldModel : int
	{
		/// <summary>
		/// Values are fixed ints shared with native code, so members must keep their order;
		/// inserting one shifts every later value.
		/// </summary>
		YIELDMODEL_000_NO_YIELD = 0,
		YIELDMODEL_001_DEFAULT,
		YIELDMODEL_002_UNLIMITED,
		YIELDMODEL_003_RANKINE,
		YIELDMODEL_004_VENANT,
		YIELDMODEL_005_VONMISES,
		YIELDMODEL_006_TRESCA,
		YIELDMODEL_007_TOTAL_STRAIN_ENERGY,
		YIELDMODEL_008_MOHR_COULOMB,
		YIELDMODEL_009_DRUCKER_PRAGER
	}

	public enum viewDirection : int
	{
		FRONT_VIEW = 0,
		SIDE_VIEW_LEFT = 1,
		SIDE_VIEW_RIGHT = 2,
		TOP_VIEW = 3,
		BOTTOM_VIEW = 4,
		PERSPECTIVE_VIEWPOINT = 5,
		PERSPECTIVE_ISOMETRIC = 6,
		/// <summary>
		/// Used when no fixed direction applies; values 0 to 6 are the fixed directions.
		/// </summary>
		NOT_SPECIFIED_VIEW = 7
	}
	/// <summary>
	/// Active view of the object properties drawing: 1 front (XY), 2 side (ZY), as its view buttons set it.
	/// </summary>
	public enum ViewIndex : int
	{
		XY = 1,
		ZY = 2
	}
	public enum zeigerType : int
	{
		OBJECT_ZEIGER = 0,
		WIRE_ZEIGER,
		ELEMENT_ZEIGER,
		FIXPOINT_ZEIGER,
		LINK_ZEIGER,
		GRID_ZEIGER,
		EMPTY_ZEIGER,
		CONTOUR_ZEIGER,
		ACTUATOR_ZEIGER,
		DAMPER_ZEIGER,
		PRIM_ROTATION_ZEIGER,
		PRIM_STRETCH_ZEIGER,
		ELEMENT_POINT_ZEIGER,
		PRIM_SWEEP_ZEIGER
	}
	/// <summary>
	/// Kinds of a zeiger entry (zeigerData, all plain ints) as the view's mouse handling compares them:
	/// objClass with OBJECT, objType with the *_ORIG values (objectType numbers) and zeigerType with the
	/// sign values (zeigerType numbers of the rotate, stretch and sweep markers).
	/// </summary>
	public static class defines
	{
		public const int OBJECT = (int)objectClass.OBJECT;
		public const int M_ORIG = (int)objectType.MICROBE;
		public const int DAMP_ORIG = (int)objectType.DAMPER;
		public const int ACTR_ORIG = (int)objectType.ACTUATOR;
		public const int ROTATATE_SIGN_PRIM = (int)zeigerType.PRIM_ROTATION_ZEIGER;
		public const int STRETCH_SIGN = (int)zeigerType.PRIM_STRETCH_ZEIGER;
		public const int SWEEP_SIGN_PRIM = (int)zeigerType.PRIM_SWEEP_ZEIGER;
		/// <summary>
		/// No pushZeiger call writes an ANSATZ handle; -1 lies outside the zeigerType range, so the
		/// test for it never holds back a rotate, sweep, stretch or drag.
		/// </summary>
		public const int ANSATZ = -1;
	}
	/// <summary>
	/// zType of the stretch markers pushed by the edit page of a selected object: the stretch marker
	/// zeiger type, which makes a click on a marker start doStretch.
	/// </summary>
	public enum pageType : int
	{
		objectEdit = (int)zeigerType.PRIM_STRETCH_ZEIGER
	}
	/// <summary>
	/// oType passed to pushZeiger for a cursor over an object: the objectType numbers that
	/// Tool_AutoContextInfo and the selection code test (1 microbe, 2 group, 4 damper, 5 actuator).
	/// </summary>
	public enum pointerType : int
	{
		CURSOR_ON_MICROBE = (int)objectType.MICROBE,
		CURSOR_ON_GROUP = (int)objectType.MICROBE_GROUP,
		CURSOR_ON_DAMPER = (int)objectType.DAMPER,
		CURSOR_ON_ACTU = (int)objectType.ACTUATOR
	}
	/// <summary>
	/// oClass passed to pushZeiger for a hit on an object: the object class.
	/// </summary>
	public enum vertexPriority : int
	{
		SELECTED = (int)objectClass.OBJECT
	}
	/// <summary>
	/// structure to save zeiger description
	/// </summary>
	public struct zeigerData
	{
		public int objNr; // object number
		public int wireNr; // number of wire in object
		public int elemNr; // number of element in wire
		public int ptNr; // number of point this lement
		public int objType; // type of object P,N,L etc
		public int primType; // type of geometric primitive
		public int wireType; // type of wire coumpound
		public int elemType; // type of wire element
		public int ptType; // type of point ( SPLINE etc )
		public int objClass; // object class
		public System.Drawing.Point mouseLoc; // mous screen location
		/// <summary>
		/// Holds a zeigerType value stored as int so the struct keeps a plain int layout for native
		/// code.
		/// </summary>
		public int zeigerType; // zeiger type OBJECT_ZEIGER etc.
	}

	public struct viewData
	{
		// view description data structure
		// window data
		public int viewNr; // current view number
		public viewDirection viewType; // direction of view
		public System.String viewName;
		public bool inUse; // view direction
		public System.Drawing.Point wndPosition; // window position x,y
		/// <summary>
		/// Point is reused for width and height, so X is width and Y is height.
		/// </summary>
		public System.Drawing.Point wndSize; // window size x,y
		// sonar data ( definitions of sonar.h )
		public double scale;
		public double scaleFactor;
		/// <summary>
		/// Centre coordinates are long while the view bounds are double; world values are truncated
		/// when stored here.
		/// </summary>
		public long x0;
		public long y0;
		public long z0; // graphic center of view world coordinates

		public double xMin;
		public double yMin;
		public double zMin; // view volume boundary in world units
		public double xMax;
		public double yMax;
		public double zMax;

		public double mainMarkX;
		public double mainMarkY;
		public double mainMarkZ; // ring marker distance in world unit
		public double halfMarkX;
		public double halfMarkY;
		public double halfMarkZ;
		public double smallMarkX;
		public double smallMarkY;
		public double smallMarkZ;

		public double mainNumberX;
		public double mainNumberY;
		public double mainNumberZ; // ring number distance
	}
	/// <summary>
	/// Links are arrays of wireData rather than references because a struct cannot hold itself; a
	/// link is taken to be its first slot, and null or empty means no neighbour.
	/// </summary>
	public struct wireData
	{
		public int elemNr;       // number of elements coumpound
		public int elemType;     // type of element
		/// <summary>
		/// Counts points held in pointData; the array is not resized from this value, so the two
		/// are kept equal by hand.
		/// </summary>
		public int elemLength;   // number of points in point array
		public ext3D[] pointData;  // point data arry in world units ( eg meters etc )
		public wireData[] nextElem;  // pointer to next element object in the wire
		public wireData[] prevElem;  // point to prev element object in the wire
		public wireData[] nextCurve; // pointer to next element object in the same curve
		public wireData[] prevCurve; // pointer to prev element object
		public wireData[] nextFace;  // pointer to next element object in the same face
		public wireData[] prevFace;  // pointer to prev element object
		/// <summary>
		/// A default struct has inUse false, so the true default only holds when the creating code
		/// sets it.
		/// </summary>
		public bool inUse;      // is current wireData object in use, default true
	}
}

#pragma warning restore 1591
