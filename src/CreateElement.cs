/*
 * A Windows Forms dialog that either builds new geometric elements (point, line, arc, circle,
 * polygon, polyline, quad strip) and appends them to the shared Model.objED list, or rewrites the
 * point data of an existing element in place. The constructor argument picks the mode: a positive
 * number is the element to edit, a negative one preselects a type, and zero is free creation. Text
 * fields are parsed on Leave into private doubles held in the model's calculation units, and
 * setupFields converts those doubles back for display whenever the type, the units or the data
 * change. List types collect points in pgx/pgy through Add, Replace and Delete, and End/Create
 * commits them through Model.pointDataBuffer. The Paint handler sketches the current line or arc
 * and positions two radio buttons that choose the outside direction, and Cancel can mark elements
 * added during the session as unused.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sonar
{
    public class CreateElement : Form
    {
        /// <summary>
        /// Sizes pgx, pgy and theLines; lastLine indexes these arrays directly, so it must stay
        /// below 1024.
        /// </summary>
        const int maxLines = 1024;
	/// <summary>
	/// Caps the points btn_End_Click commits at maxPointsPerPolygon-1, which is 63 with 64; being
	/// public static, one value is shared by every dialog.
	/// </summary>
	public static int maxPointsPerPolygon = 64;
	/// <summary>
	/// Block type codes that btn_End_Click writes into Model.pointDataBuffer[0].x and then compares
	/// to pick the setupNew* call and the tree label.
	/// </summary>
	const int polygonBlockType   = 3205;
	const int polylineBlockType  = 3206;
	const int quadStripBlockType = 3215;
	/// <summary>
	/// Static, so it is shared across instances; a value above 0 means edit mode, and a negative
	/// preset is turned into 0 in Load.
	/// </summary>
	static int elementNr;
	/// <summary>
	/// The point list in calculation units; only entries 0..lastLine are valid.
	/// </summary>
	double[] pgx = new double[maxLines];
	double[] pgy = new double[maxLines];
	/// <summary>
	/// The formatted text lines shown in fld_pList, one per point, built by setupFields.
	/// </summary>
	string[] theLines = new string[maxLines] ;

	/// <summary>
	/// Index of the last valid point, or -1 for an empty list; static like elementNr.
	/// </summary>
	static int lastLine;
	string[] unitsystem = new string[3];
        /// <summary>
        /// Display unit index, in the same order as cbo_UnitSystem's items and setupAllUnits'
        /// cases.
        /// </summary>
        int dlgUnitSystem;
	/// <summary>
	/// Chooses degrees or radians for the angle fields only; ang1 and ang2 are always held in
	/// radians.
	/// </summary>
	angleType dlgAngleSystem;
	int elemType;
	/// <summary>
	/// Index of the last element in Model.objED at load time; higher indices were created in this
	/// session, which Cancel and putData rely on.
	/// </summary>
	int lastElement_old;

	/// <summary>
	/// Geometry in calculation units: p1 with start angle ang1, p2 with end angle ang2, centre and
	/// radius, and (xp, yp) as the point being entered for the list; the z values are only ever set
	/// to zero.
	/// </summary>
	double  x1, y1, z1, ang1;
	double  x2, y2, z2, ang2;
	double  xc, yc, zc, r;
	double  xp, yp, zp;
	bool    polygonActivated;
	/// <summary>
	/// selectionActivated is true while a line of fld_pList is selected and gates Replace and
	/// Delete Line; creationActivated makes OK ask before closing.
	/// </summary>
	bool    selectionActivated;
	bool    creationActivated;

	private System.ComponentModel.IContainer components = null;
	private Label label6;
	private Label label1;
	private Label label15;
	private RadioButton radio_rad;
	private Label label14;
	private Label txt_ang;
	private Label label12;
	private Label txt_y;
	private RadioButton radio_Grad;
	private Label txt_x;
	private ComboBox cbo_elementType;
	private ComboBox cbo_UnitSystem;
	private Button btn_cancel;
	private Button btn_ok;
	private Label label7;
	private TextBox fld_r;
	private Label label8;
	private TextBox fld_x1;
	private TextBox fld_y1;
	private TextBox fld_y2;
	private TextBox fld_x2;
	private Label label9;
	private Label label10;
	private TextBox fld_cx;
	private TextBox fld_ang1;
	private Label label13;
	private TextBox fld_ang2;
	private TextBox fld_py;
	private TextBox fld_px;
	private Label label2;
	private Label label3;
	private Label label4;
	private Label txt_py;
	private Label txt_px;
	private Button btn_Add;
	private Button btn_Replace;
	private Button btn_Start;
	private Button btn_End;
	private Label label16;
	private GroupBox groupBox1;
	private Label label_Anleitung;
	private TextBox fld_pList;
	private TextBox fld_cy;
	private Button btn_DeleteList;
	private Button btn_DeleteLine;
	private Button btn_Create;
	private PictureBox pictureBox1;
	private Label label5;
	private RadioButton radio_outside1;
	private RadioButton radio_outside2;
	private Panel panel1;

        /// <summary>
        /// nr is stored in the static elementNr before Load reads it; creationActivated starts
        /// false so OK would not warn.
        /// </summary>
        public CreateElement(int nr)
        {
            InitializeComponent();
            elementNr = nr;
            creationActivated = false;
        }

	/// <summary>
	/// Configures controls by mode: edit mode hides the creation buttons and loads the element,
	/// otherwise the geometry and list are reset and a negative nr preselects a type (-1 polygon,
	/// -2 quad strip, -3 line).
	/// </summary>
	private void CreateElement_Load(object sender, System.EventArgs e) 
	{
		btn_Start.Enabled = false;
		btn_DeleteList.Enabled = false;
		if (elementNr > 0)			// bearbeite ein Element
		{
			this.Text = "Edit Element";
			cbo_elementType.Enabled = false;
			btn_Create.Visible  	= false;
			btn_Start.Visible   	= false;
			btn_End.Visible     	= false;
			btn_Add.Visible     	= false;
			btn_DeleteLine.Visible	= false;
			btn_DeleteList.Visible	= false;

			label_Anleitung.Text = "select a line in the list, enter new coordinates\nand press <Replace>";  
            Transfer_toLocalVar();
		}
		else
		{
			x1 = 0; y1 = 0; z1 = 0; ang1 = 0;
			x2 = 0; y2 = 0; z2 = 0; ang2 = 0;
			xc = 0; yc = 0; zc = 0; r = 0;
			xp = 0; yp = 0; zp = 0;
			fld_pList.Text = "";
			for( int i = 0 ; i < maxLines ; i++ ) theLines[i] = "";
			lastLine = -1;

			// Setting SelectedIndex raises cbo_elementType_SelectedIndexChanged, which sets
			// elemType and button states on its own; the explicit assignments here repeat that.
			cbo_elementType.SelectedIndex = 0 ;
			elemType = 0 ;
			if (elementNr < 0)		//element type from ObjectTool
			{
				if (elementNr == -1) 
				{
					cbo_elementType.SelectedIndex = 5 ;
					elemType = (int)elementType.POLYGON ;
					btn_Start.Enabled = true;
					btn_DeleteList.Enabled = true;
				}
				else if (elementNr == -2) 
				{
					cbo_elementType.SelectedIndex = 7 ;
					elemType = (int)elementType.QUAD_STRIP ;
					btn_Start.Enabled = true;
					btn_DeleteList.Enabled = true;
				}
				if (elementNr == -3) 
				{
					cbo_elementType.SelectedIndex = 2 ;
					elemType = (int)elementType.LINE ;
				}
				// Cleared after the preset is used so every later elementNr > 0 test treats the
				// dialog as creating, not editing.
				elementNr = 0 ;
			}

		}
		// Must follow the combo assignments above, because their selection handler enables Create;
		// this block disables it again, while a preset list type keeps Start enabled.
		polygonActivated = false;
		selectionActivated = false;
		btn_Create.Enabled = false;
		btn_End.Enabled    = false;
		btn_Add.Enabled    = false;
		btn_Replace.Enabled    = false;
		btn_DeleteLine.Enabled    = false;


		// Setting cbo_UnitSystem.SelectedIndex also raises its handler, which refreshes the unit
		// labels and fields.
		unitsystem = Model.unitSystem_model_Text ;
		dlgUnitSystem = Model.Pref_userUnitSystem ;
		cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem ;

		// Angle display starts in degrees on every load.
		dlgAngleSystem = angleType.TYPE_GRAD ;
		radio_rad.Checked  = false ;
		radio_Grad.Checked = true ;

		setupFields();
		setupAllUnits();

		// Snapshot used by btn_cancel_Click to find the elements added in this session.
		lastElement_old = Model.objED.Count-1 ;

		// Invalidate followed by Update repaints at once, so the sketch matches the loaded data.
		this.Invalidate();
		this.Update();
		

	}

    /// <summary>
    /// Copies element elementNr out of Model.pData into the local fields, starting at its pDataIdx.
    /// Layouts read: point [centre]; line [p1, p2]; arc [centre, p1, p2]; circle [centre, p1, (r,
    /// 0)]; list types elemLength consecutive points. Setting the combo index raises the selection
    /// handler, which also sets elemType and redraws the fields.
    /// </summary>
    private void Transfer_toLocalVar() 
	{
	    x1 = 0; y1 = 0; z1 = 0; ang1 = 0;
	    x2 = 0; y2 = 0; z2 = 0; ang2 = 0;
	    xc = 0; yc = 0; zc = 0; r = 0;
	    xp = 0; yp = 0; zp = 0;
	    fld_pList.Text = "";
	    int objNr, i;
	    for( i = 0 ; i < maxLines ; i++ ) theLines[i] = "";
	    lastLine = -1;

	    switch( Model.objED[elementNr].elemType ) {

		case elementType.POINT:
		    cbo_elementType.SelectedIndex = 1 ;
		    elemType = (int)elementType.POINT ;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    xc = Model.pData[objNr].x ;
		    yc = Model.pData[objNr].y ;
		break;

	    case elementType.LINE:
		    cbo_elementType.SelectedIndex = 2 ;
		    elemType = (int)elementType.LINE ;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    x1 = Model.pData[objNr]  .x ;
		    y1 = Model.pData[objNr]  .y ;
		    x2 = Model.pData[objNr+1].x ;
		    y2 = Model.pData[objNr+1].y ;
		    // normDirection -1 and 1 map to outside1 and outside2; any other value leaves both
		    // unchecked.
		    if (Model.objED[elementNr].normDirection == -1) radio_outside1.Checked = true;
		    if (Model.objED[elementNr].normDirection ==  1) radio_outside2.Checked = true;
		    this.Invalidate(true);
		break;

	    case elementType.ARC:
	    case elementType.ARC2:
		    cbo_elementType.SelectedIndex = 3 ;
		    // ARC2 is shown as ARC here; putData switches on the element's own stored type, so
		    // ARC2 stays ARC2 in the model.
		    elemType = (int)elementType.ARC;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    xc = Model.pData[objNr+0].x ;
		    yc = Model.pData[objNr+0].y ;
		    x1 = Model.pData[objNr+1].x ;
		    y1 = Model.pData[objNr+1].y ;
		    x2 = Model.pData[objNr+2].x ;
		    y2 = Model.pData[objNr+2].y ;
		    // Radius and angles come from the stored points; Atan2 gives (-π, π]. Example: centre
		    // (0,0), p1 (0,2) gives r = 2 and ang1 = π/2.
		    r  = Math.Sqrt( (x1-xc)*(x1-xc) + (y1-yc)*(y1-yc) );
		    ang1 = Math.Atan2( y1-yc , x1-xc );
		    ang2 = Math.Atan2( y2-yc , x2-xc );
		    if (Model.objED[elementNr].normDirection == -1) radio_outside1.Checked = true;
		    if (Model.objED[elementNr].normDirection ==  1) radio_outside2.Checked = true;
		    this.Invalidate(true);
		break;

	    case elementType.CIRCLE:
		    cbo_elementType.SelectedIndex = 4 ;
		    elemType = (int)elementType.CIRCLE;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    xc = Model.pData[objNr+0].x ;
		    yc = Model.pData[objNr+0].y ;
		    x1 = Model.pData[objNr+1].x ;
		    y1 = Model.pData[objNr+1].y ;
		    // The circle's radius is kept in the x of its third entry, as putData writes it.
		    r = Model.pData[objNr+2].x ;
		break;

	    case elementType.POLYGON:
		    cbo_elementType.SelectedIndex = 5 ;
		    elemType = (int)elementType.POLYGON ;
		    int nPts = Model.objED[elementNr].elemLength;
		    // The dialog's list becomes the element's points, so Replace edits them in place.
		    lastLine = nPts -1;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    for( i = 0 ; i < nPts ; i++ ){
			pgx[i] = Model.pData[objNr+i].x ;
			pgy[i] = Model.pData[objNr+i].y ;
		    }
		    // Called again because the selection handler ran before pgx/pgy were filled, so only
		    // now does the list text show the loaded points.
		    setupFields();
		break;

	    case elementType.POLYLINE:
		    cbo_elementType.SelectedIndex = 6 ;
		    elemType = (int)elementType.POLYLINE ;
		    nPts = Model.objED[elementNr].elemLength;
		    lastLine = nPts -1;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    for( i = 0 ; i < nPts ; i++ ){
			pgx[i] = Model.pData[objNr+i].x ;
			pgy[i] = Model.pData[objNr+i].y ;
		    }
		    setupFields();
		break;

	    case elementType.QUAD_STRIP:
		    cbo_elementType.SelectedIndex = 7 ;
		    elemType = (int)elementType.QUAD_STRIP ;
		    nPts = Model.objED[elementNr].elemLength;
		    lastLine = nPts -1;
		    objNr = Model.objED[elementNr].pDataIdx ;
		    for( i = 0 ; i < nPts ; i++ ){
			pgx[i] = Model.pData[objNr+i].x ;
			pgy[i] = Model.pData[objNr+i].y ;
		    }
		    setupFields();
		break;
	    }

    }



	/// <summary>
	/// Sets the length labels for the display unit (index 1 and 2 both show cm) and the angle label
	/// for dlgAngleSystem; values themselves are redrawn by setupFields.
	/// </summary>
	private void setupAllUnits()
	{
		switch( dlgUnitSystem )
		{
			case 0:
				txt_x.Text = "[m]";
				txt_y.Text = "[m]";
				txt_px.Text = "[m]";
				txt_py.Text = "[m]";
				break;
			case 1:
				txt_x.Text = "[cm]";
				txt_y.Text = "[cm]";
				txt_px.Text = "[cm]";
				txt_py.Text = "[cm]";
				break;
			case 2:
				txt_x.Text = "[cm]";
				txt_y.Text = "[cm]";
				txt_px.Text = "[cm]";
				txt_py.Text = "[cm]";
				break;
		}

		switch( dlgAngleSystem )
		{
			case angleType.TYPE_GRAD:
				txt_ang.Text = "[°]";
				break;
			case angleType.TYPE_RAD:
				txt_ang.Text = "[rad]";
				break;
		}


 	}
 	
 	/// <summary>
 	/// Disables and clears every input, then enables and fills just the ones the current elemType
 	/// uses. Lengths go from calculation to display units with SysFactor(Model.calcSystem,
 	/// dlgUnitSystem, ...), the reverse argument order of the Leave handlers, and are cast to float
 	/// before printing.
 	/// </summary>
 	private void setupFields()
 	{
		fld_x1.Enabled = false;
		fld_y1.Enabled = false;
		fld_ang1.Enabled = false;
		fld_x2.Enabled = false;
		fld_y2.Enabled = false;
		fld_ang2.Enabled = false;
		fld_cx.Enabled = false;
		fld_cy.Enabled = false;
		fld_r.Enabled = false;
		fld_px.Enabled = false;
		fld_py.Enabled = false;
		fld_x1.Text = "";
		fld_y1.Text = "";
		fld_ang1.Text = "";
		fld_x2.Text = "";
		fld_y2.Text = "";
		fld_ang2.Text = "";
		fld_cx.Text = "";
		fld_cy.Text = "";
		fld_r.Text = "";
		fld_px.Text = "";
		fld_py.Text = "";

		switch( elemType ) 
		{
			// NO_ELEMENT and any unlisted type leave all fields disabled and empty.
			default:
				break;

			case (int)elementType.POINT:
				fld_cx.Enabled = true;
				fld_cy.Enabled = true;
				double factor1 = SystemFactor.SysFactor( 
				Model.calcSystem, 
				dlgUnitSystem, 
				(int)quantityType.coordinateType );
                fld_cx.Text = ((float)(xc * factor1)).ToString();
                fld_cy.Text = ((float)(yc * factor1)).ToString();
                break;

		    // Only p1 and p2 are editable; the angle and length written into fld_ang2 and fld_r
		    // are information in disabled fields.
		    case (int)elementType.LINE:
				fld_x1.Enabled = true;
				fld_y1.Enabled = true;
				fld_x2.Enabled = true;
				fld_y2.Enabled = true;
				double factor 	= SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.coordinateType );
				fld_x1.Text = ((float)(x1 * factor)).ToString();
				fld_y1.Text = ((float)(y1 * factor)).ToString();
				fld_x2.Text = ((float)(x2 * factor)).ToString();
				fld_y2.Text = ((float)(y2 * factor)).ToString();
                // Direction from p2 to p1: p1 (1,1), p2 (0,0) gives π/4, shown as 45 in degree
                // mode; radio_rad.Checked and dlgAngleSystem are kept in step by the two click
                // handlers.
                double lineAng = Math.Atan2(y1-y2 , x1-x2);
                if (radio_rad.Checked)
				    fld_ang2.Text = ((float)lineAng).ToString();
                else
	   			    fld_ang2.Text = ((float)(180/Math.PI * lineAng)).ToString();
                double len = Math.Sqrt((x1-x2)*(x1-x2) + (y1-y2)*(y1-y2));
                fld_r.Text = ((float)(len * factor)).ToString();
                break;

		    // Every arc input is editable; RecalcArcData or btn_Create decide afterwards which of
		    // the possibly conflicting values win.
		    case (int)elementType.ARC:
		    case (int)elementType.ARC2:
				fld_cx.Enabled = true;
				fld_cy.Enabled = true;
				fld_x1.Enabled = true;
				fld_y1.Enabled = true;
				fld_ang1.Enabled = true;
				fld_x2.Enabled = true;
				fld_y2.Enabled = true;
				fld_ang2.Enabled = true;
				fld_r.Enabled = true;
				factor 	= SystemFactor.SysFactor( 
					Model.calcSystem, 
					dlgUnitSystem, 
					(int)quantityType.coordinateType );
				fld_cx.Text = ((float)(xc * factor)).ToString();
				fld_cy.Text = ((float)(yc * factor)).ToString();
				fld_x1.Text = ((float)(x1 * factor)).ToString();
				fld_y1.Text = ((float)(y1 * factor)).ToString();
				fld_x2.Text = ((float)(x2 * factor)).ToString();
				fld_y2.Text = ((float)(y2 * factor)).ToString();
				fld_r.Text  = ((float)(r  * factor)).ToString();
				if (dlgAngleSystem == angleType.TYPE_RAD) 
				{
					fld_ang1.Text = ((float)ang1).ToString();
					fld_ang2.Text = ((float)ang2).ToString();
				}
				else
				{
					fld_ang1.Text = ((float)(ang1 * 180 / Math.PI) ).ToString();
					fld_ang2.Text = ((float)(ang2 * 180 / Math.PI) ).ToString();
				}
				break;

		    case (int)elementType.CIRCLE:
				fld_cx.Enabled = true;
				fld_cy.Enabled = true;
				fld_r.Enabled = true;
				factor 	= SystemFactor.SysFactor( Model.calcSystem, 
					dlgUnitSystem, (int)quantityType.coordinateType );
				fld_cx.Text = ((float)(xc * factor)).ToString();
				fld_cy.Text = ((float)(yc * factor)).ToString();
				fld_r.Text  = ((float)(r  * factor)).ToString();
				break;

		    case (int)elementType.POLYGON:
			case (int)elementType.POLYLINE:
			case (int)elementType.QUAD_STRIP:
				fld_px.Enabled = true;
				fld_py.Enabled = true;
				factor 	= SystemFactor.SysFactor( Model.calcSystem, 
					dlgUnitSystem, 
					(int)quantityType.coordinateType );
				// The current point to add or replace.
				fld_px.Text = ((float)(xp * factor)).ToString();
				fld_py.Text = ((float)(yp * factor)).ToString();

				factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem,
							(int)quantityType.coordinateType );
				// Each list line is two 14-character columns: the number is padded with 14 spaces
				// and cut to 14, so 1.5 becomes "1.5" plus 11 spaces and longer numbers are cut
				// off. fld_pList_Click splits lines on this fixed width.
				if (lastLine >= 0) 
				{
				    string left1, right1;
				    string sp = "              ";
				    for( int i = 0 ; i <= lastLine ; i++ )
				    {
					left1  = ( (float)(pgx[i]*factor) + sp ).Substring(0,14);
					right1 = ( (float)(pgy[i]*factor) + sp ).Substring(0,14);
					theLines[i] = left1 + right1;
				    }
				}
				// All maxLines entries are assigned, so empty lines follow the list;
				// fld_pList_Click rejects clicks on them by comparing with lastLine.
				fld_pList.Lines = theLines;
				break;

		}

 	}


  	
  	
	/// <summary>
	/// Maps the combo index to elementType in the order of its Items. List types disable Create and
	/// enable Start and Delete List, other types enable Create; creationActivated is then set so OK
	/// warns about unsaved input.
	/// </summary>
	private void cbo_elementType_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		btn_Start.Enabled = false;
		btn_End.Enabled = false;
		btn_Add.Enabled = false;
		btn_Replace.Enabled = false;
		btn_DeleteLine.Enabled = false;
		btn_DeleteList.Enabled = false;
		btn_Create.Enabled = true;
	    	switch( cbo_elementType.SelectedIndex ) 
	    	{
		    case 0:
				elemType = (int)elementType.NO_ELEMENT ;
				break;
		    case 1:
				elemType = (int)elementType.POINT ;
				break;
		    case 2:
				elemType = (int)elementType.LINE ;
				break;
		    case 3:
				elemType = (int)elementType.ARC ;
				break;
		    case 4:
				elemType = (int)elementType.CIRCLE ;
				break;
		    case 5:
				elemType = (int)elementType.POLYGON ;
				btn_Create.Enabled = false;
				btn_Start.Enabled = true;
				btn_End.Enabled = false;
				btn_Add.Enabled = false;
				btn_Replace.Enabled = false;
				btn_DeleteLine.Enabled = false;
				btn_DeleteList.Enabled = true;
				break;
		    case 6:
				elemType = (int)elementType.POLYLINE ;
				btn_Create.Enabled = false;
				btn_Start.Enabled = true;
				btn_End.Enabled = false;
				btn_Add.Enabled = false;
				btn_Replace.Enabled = false;
				btn_DeleteLine.Enabled = false;
				btn_DeleteList.Enabled = true;
				break;
		    case 7:
				elemType = (int)elementType.QUAD_STRIP ;
				btn_Create.Enabled = false;
				btn_Start.Enabled = true;
				btn_End.Enabled = false;
				btn_Add.Enabled = false;
				btn_Replace.Enabled = false;
				btn_DeleteLine.Enabled = false;
				btn_DeleteList.Enabled = true;
				break;
	    	}
		setupFields();
		this.Invalidate(true);
		creationActivated = true;
	}

	/// <summary>
	/// Only display units change; stored values stay in calculation units and are reconverted, and
	/// the list selection is dropped because the list text is rebuilt.
	/// </summary>
	private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		selectionActivated = false;
		btn_Replace.Enabled = false;
		dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
		setupAllUnits();
		setupFields();
		this.Invalidate(true);
	}

	/// <summary>
	/// Both buttons are set by hand because the change is handled on Click.
	/// </summary>
	private void radio_Grad_Click(object sender, System.EventArgs e)
	{
		radio_rad.Checked  = false;
		radio_Grad.Checked = true;
		dlgAngleSystem     = angleType.TYPE_GRAD;
		setupAllUnits();
		setupFields();
	}

	private void radio_rad_Click(object sender, System.EventArgs e)
	{
		radio_Grad.Checked = false;
		radio_rad.Checked  = true;
		dlgAngleSystem     = angleType.TYPE_RAD;
		setupAllUnits();
		setupFields();
	}

	/// <summary>
	/// deltaElements counts elements added since Load; Yes marks each one unused and removes it
	/// from the tree, No closes keeping them, and Cancel in the box leaves the dialog open.
	/// Example: lastElement_old 4 and a count of 7 affect elements 5 and 6.
	/// </summary>
	private void btn_cancel_Click(object sender, System.EventArgs e)
	{
		DialogResult dr ;
		int nrLastElem = Model.objED.Count-1 ;
		int deltaElements = nrLastElem - lastElement_old;
		if ( deltaElements > 0) 
		{
			dr = MessageBox.Show("do you want to delete all new elements?", "sonar", 
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question);
			if (dr == DialogResult.Yes )
			{
				for( int i = lastElement_old+1 ; i <= nrLastElem ; i++ ) {
				  Model.objED[i].inUse = false ;
				  ObjectTool.treeView1_DeleteElement( i );
				}
				this.Close();
				Model.UpdateAllViews();
			}
			else if (dr == DialogResult.No )
			{
				this.Close();
				Model.UpdateAllViews();
			}
		}
		else	this.Close();
	}

	/// <summary>
	/// Edit mode first rebuilds arc points from the fields, then writes back and closes. In
	/// creation mode an enabled End button means an uncommitted point list, which must be
	/// confirmed; otherwise creationActivated triggers a warning for the single-shape types. Views
	/// are refreshed even when the dialog stays open.
	/// </summary>
	private void btn_OK_Click(object sender, System.EventArgs e)
	{
	    DialogResult dr ;
	    if (elementNr > 0)	// bearbeite ein Element
	    {
		    elementType et = Model.objED[elementNr].elemType;
		    if (et == elementType.ARC || et == elementType.ARC2)
		    {
				RecalcArcData();
		    }
		    putData();
		    this.Close() ;
	    }
	    else if (btn_End.Enabled == true)
	    {
		    dr = MessageBox.Show("there is some polygon data left. Do you want to drop it?" ,
			"sonar", 
			MessageBoxButtons.OKCancel,
			MessageBoxIcon.Question);
		    if (dr == DialogResult.OK) 
		    {		
				this.Close() ;
		    }
	    }
	    else
	    {
		switch( elemType )
		{
			case (int)elementType.POINT:
			case (int)elementType.LINE:
			case (int)elementType.ARC:
			case (int)elementType.CIRCLE:
			case (int)elementType.RECTANGLE:
			case (int)elementType.ARC2:
		        if (creationActivated == true) 
		        {
					dr = MessageBox.Show("maybe there is some entered data left?\nDo you want to leave the Dialog without pressing the <Create> button?" ,
						"sonar", 
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Question);
					if (dr == DialogResult.OK) 
					{
						this.Close() ;
					}
		        }
		        else
		        {
					this.Close() ;
		        }
				break;
			default:
				this.Close() ;
				break;
					
		}
	    }
	    Model.UpdateAllViews() ;
    }

	/// <summary>
	/// Writes the local values back into Model.pData at the element's pDataIdx, in the same layouts
	/// Transfer_toLocalVar reads. It acts only for an index from 1 to lastElement_old, and it
	/// always returns true.
	/// </summary>
	private bool putData()
	{
		int  i, objNr, nPts ;
		ext3D t1, t2, t3;
		// ext3D is a struct, as its fields are set without new, so each assignment into pData
		// stores a copy and t1 can be reused in the loop.
		t1.z = t2.z = t3.z = 0;
		t1.inUse = t2.inUse = t3.inUse = true;
		double len ;

		if (elementNr <= 0 || elementNr > lastElement_old)
			return true;


		switch( Model.objED[elementNr].elemType ) {
 
		    case elementType.POINT:
				objNr = Model.objED[elementNr].pDataIdx ;
				t1.x = xc;
				t1.y = yc;
				Model.pData[objNr]  = t1 ;
				break;

		    case elementType.LINE:
				objNr = Model.objED[elementNr].pDataIdx ;
				t1.x = x1;
				t1.y = y1;
				t2.x = x2;
				t2.y = y2;
				Model.pData[objNr]   = t1;
				Model.pData[objNr+1] = t2;
				// The normal is the unit vector perpendicular to p1→p2: p1 (0,0), p2 (1,0) gives
				// (0,-1) for outside1 and (0,1) for outside2. A zero-length line keeps its old
				// normal.
				len = Math.Sqrt( (x2-x1)*(x2-x1) + (y2-y1)*(y2-y1) );
				if (len > 0) 
				{
				    if (radio_outside1.Checked == true) 
				    {
					Model.objED[elementNr].normVector.x =  (y2 - y1)/len;
					Model.objED[elementNr].normVector.y =  (x1 - x2)/len;
				    } 
				    else if (radio_outside2.Checked == true) 
				    {
					Model.objED[elementNr].normVector.x =  (y1 - y2)/len;
					Model.objED[elementNr].normVector.y =  (x2 - x1)/len;
				    } 
				}
				break;

		    case elementType.ARC:
		    case elementType.ARC2:
				objNr = Model.objED[elementNr].pDataIdx ;
				t1.x = xc;
				t1.y = yc;
				t2.x = x1;
				t2.y = y1;
				t3.x = x2;
				t3.y = y2;
				Model.pData[objNr]   = t1;
				Model.pData[objNr+1] = t2;
				Model.pData[objNr+2] = t3;
				if (radio_outside1.Checked == true) 
				{
					Model.objED[elementNr].normDirection = -1 ;
				} 
				else if (radio_outside2.Checked == true) 
				{
					Model.objED[elementNr].normDirection =  1 ;
				} 
				break;

		    case elementType.CIRCLE:
				objNr = Model.objED[elementNr].pDataIdx ;
				t1.x = xc;
				t1.y = yc;
				t2.x = x1;
				t2.y = y1;
				// p1 of a circle is stored with z = 1, and the radius goes into t3.x.
				t2.z = 1;
				t3.x = r;
				t3.y = 0;
				Model.pData[objNr+0] = t1;
				Model.pData[objNr+1] = t2;
				Model.pData[objNr+2] = t3;
				break;
		    case elementType.POLYGON:
		    case elementType.POLYLINE:
		    case elementType.QUAD_STRIP:
				// The element's length is left unchanged, so only its first elemLength entries of
				// pgx/pgy are written.
				nPts = Model.objED[elementNr].elemLength;
				objNr = Model.objED[elementNr].pDataIdx ;
				for( i = 0 ; i < nPts ; i++ ){
				    t1.x = pgx[i];
				    t1.y = pgy[i];
				    t1.z = 0;
				    Model.pData[objNr+i] = t1;
				}
				break;

		}
		return true ;
	}

	/// <summary>
	/// Opens point entry: End and Add become usable and Start is blocked until End runs.
	/// </summary>
	private void btn_Start_Click(object sender, System.EventArgs e)
	{
		polygonActivated = true;
		btn_Start.Enabled = false;
		btn_End.Enabled = true;
		btn_Add.Enabled = true;
		btn_Replace.Enabled = false;
	}

	/// <summary>
	/// Parses the field and converts display to calculation units with SysFactor(dlgUnitSystem,
	/// Model.calcSystem, ...); unparsable text becomes 0. The same pattern holds for y1, x2, y2, cx
	/// and cy.
	/// </summary>
	private void fld_x1_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_x1.Text, out value)) 
		{
			x1  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			x1 = 0 ;
		}
		// Invalidate(true) repaints the form and its children so the sketch follows the new value.
		this.Invalidate(true) ;
	}

	private void fld_y1_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_y1.Text, out value)) 
		{
			y1  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			y1 = 0 ;
		}
		this.Invalidate(true) ;
	}

	/// <summary>
	/// Angles are stored in radians: 90 entered in degree mode becomes π/2.
	/// </summary>
	private void fld_ang1_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_ang1.Text, out value)) 
		{
			if (dlgAngleSystem == angleType.TYPE_RAD)
				ang1 = value;
			else
				ang1 = value*Math.PI/180.0;
		}
		else
		{
			ang1 = 0 ;
		}
		this.Invalidate(true) ;
	}

	private void fld_ang2_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_ang2.Text, out value)) 
		{
			if (dlgAngleSystem == angleType.TYPE_RAD)
				ang2 = value;
			else
				ang2 = value*Math.PI/180.0;
		}
		else
		{
			ang2 = 0 ;
		}
		this.Invalidate(true) ;

	}

	private void fld_x2_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_x2.Text, out value)) 
		{
			x2  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			x2 = 0 ;
		}
		this.Invalidate(true) ;
	}

	private void fld_y2_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_y2.Text, out value)) 
		{
			y2  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			y2 = 0 ;
		}
		this.Invalidate(true) ;
	}

	private void fld_cx_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_cx.Text, out value)) 
		{
			xc  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			xc = 0 ;
		}
		this.Invalidate(true) ;
	}

	private void fld_cy_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_cy.Text, out value)) 
		{
			yc  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			yc = 0 ;
		}
		this.Invalidate(true) ;
	}

	/// <summary>
	/// The old radius is kept so a negative entry can be rejected with a beep; unparsable text
	/// still gives 0.
	/// </summary>
	private void fld_r_Leave(object sender, System.EventArgs e)
	{
		double value;
		double oldValue = r;
		if ( double.TryParse(fld_r.Text, out value)) 
		{
			r  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		else
		{
			r = 0 ;
		}
		if (r < 0) 
		{			// negative Werte nicht zulässig
			r = oldValue;
			Model.Beep() ;
		}
		this.Invalidate(true) ;
	}

	/// <summary>
	/// Unlike the other fields, unparsable text leaves xp unchanged.
	/// </summary>
	private void fld_px_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_px.Text, out value)) 
		{
			xp  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		this.Invalidate(true) ;
	}

	private void fld_py_Leave(object sender, System.EventArgs e)
	{
		double value;
		if ( double.TryParse(fld_py.Text, out value)) 
		{
			yp  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
		}
		this.Invalidate(true) ;
	}

	/// <summary>
	/// Selects the clicked line of fld_pList and loads its two fixed-width columns into xp/yp. The
	/// selection ends 2 characters before the next line starts, skipping the CR LF. Example: a
	/// 28-character line gives left1 = 14 and right1 = 14, parsing characters 0..12 as x and 14..26
	/// as y.
	/// </summary>
	private void fld_pList_Click(object sender, System.EventArgs e)
	{
	    int  begin, end, line, linelen, left1, right1;
	    if (lastLine >= 0) 
	    {
		begin = fld_pList.GetFirstCharIndexOfCurrentLine() ;
		line  = fld_pList.GetLineFromCharIndex(begin);
		end   = fld_pList.GetFirstCharIndexFromLine(line+1) -2 ;
		fld_pList.Select(begin, end-begin+1);

		// Lines past lastLine are the blank padding lines and are rejected with a beep.
		if (line <= lastLine) 
		{
			linelen = end-begin+1 ;
			left1 = linelen/2;
			right1 = linelen-left1 ;
			string temp = fld_pList.SelectedText;
			temp = temp.Substring(0,left1-1);
			double value;
			if ( double.TryParse(temp, out value)) 
			{
				xp  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
			}
		
			temp = fld_pList.SelectedText;
			temp = temp.Substring(left1,right1-1);
			if ( double.TryParse(temp, out value)) 
			{
				yp  = value * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.coordinateType );
			}

			// Shows the selected point in the px/py fields so it can be edited and then replaced.
			setupFields();

			selectionActivated = true;
			btn_Replace.Enabled = true;
			btn_DeleteLine.Enabled = true;
		}
		else 
		{
			Model.Beep() ;
			selectionActivated = false;
			fld_pList.DeselectAll();
			btn_Replace.Enabled = false;
			btn_DeleteLine.Enabled = false;
		}
    	    } 
	    else 
	    {
		Model.Beep() ;
		selectionActivated = false;
		fld_pList.DeselectAll();
		btn_Replace.Enabled = false;
		btn_DeleteLine.Enabled = false;
	    }
	}

	/// <summary>
	/// Appends (xp, yp) at lastLine+1 and redraws the list; any selection is dropped because the
	/// text is rebuilt.
	/// </summary>
	private void btn_Add_Click(object sender, System.EventArgs e)
	{
		lastLine++;
		pgx[lastLine] = xp;
		pgy[lastLine] = yp;
		setupFields();
		selectionActivated = false;
		btn_Replace.Enabled = false;
		btn_DeleteLine.Enabled = false;
	}

	/// <summary>
	/// Finds the target line from the caret, which the selection made in fld_pList_Click still
	/// marks, and overwrites that point.
	/// </summary>
	private void btn_Replace_Click(object sender, System.EventArgs e)
	{
	    if (selectionActivated == true) 
	    {
		int begin = fld_pList.GetFirstCharIndexOfCurrentLine() ;
		int line  = fld_pList.GetLineFromCharIndex(begin);
		pgx[line] = xp;
		pgy[line] = yp;
		setupFields();
	    }
		selectionActivated = false;
		fld_pList.DeselectAll();
		btn_Replace.Enabled = false;
		btn_DeleteLine.Enabled = false;
	}

	/// <summary>
	/// Shifts later points down one slot and shortens the list: with points 0..3, deleting 1 moves
	/// 2 and 3 to 1 and 2 and gives lastLine = 2. The old last text line is cleared because
	/// setupFields rewrites only 0..lastLine.
	/// </summary>
	private void btn_DeleteLine_Click(object sender, System.EventArgs e)
	{
	    if (selectionActivated == true) 
	    {
		int begin = fld_pList.GetFirstCharIndexOfCurrentLine() ;
		int line  = fld_pList.GetLineFromCharIndex(begin);

		if (lastLine > line) 
		{
		    for( int i = line ; i < lastLine ; i++ ) 
		    {
			pgx[i] = pgx[i+1] ;
			pgy[i] = pgy[i+1] ;
		    }
		}
		theLines[lastLine] = "";
		lastLine--;
		setupFields();
		selectionActivated = false;
		fld_pList.DeselectAll();
		btn_Replace.Enabled = false;
		btn_DeleteLine.Enabled = false;
	    }
	}

	/// <summary>
	/// After confirmation empties the list text and sets lastLine to -1; pgx/pgy keep their old
	/// values but are no longer counted.
	/// </summary>
	private void btn_DeleteList_Click(object sender, System.EventArgs e)
	{
	    DialogResult dr ;
	    if (lastLine >= 0) 
	    {
			dr = MessageBox.Show("do you want to erase the list completely?" ,
				"sonar", 
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question);
			if (dr == DialogResult.OK) 
			{
			    for( int i = 0 ; i <= lastLine ; i++ ) theLines[i] = "";
			    lastLine = -1;
			    setupFields();
			    selectionActivated = false;
			    fld_pList.DeselectAll();
			    btn_Replace.Enabled = false;
			    btn_DeleteLine.Enabled = false;
			}
	    }
	}

    /// <summary>
    /// Commits the list as a new element when it has at least 4 points (lastLine &gt;= 3). For a
    /// polygon, closed turns true when the last point differs from the first, and the first point
    /// is then appended. Example: an open square of 4 points becomes 5.
    /// </summary>
    private void btn_End_Click(object sender, System.EventArgs e)
    {
	int begin;
	if(lastLine >= 3)
	{
	    if (elemType == (int)elementType.POLYGON) 
	    {
		bool closed = false ;
		if (pgx[lastLine] != pgx[0]) closed = true;
		if (pgy[lastLine] != pgy[0]) closed = true;
		if (closed == true)
		{
		    lastLine++ ;
		    pgx[lastLine] = pgx[0];		
		    pgy[lastLine] = pgy[0];			
		}
	    }
	    // Caps the count at maxPointsPerPolygon-1: with 64, a list of 70 points keeps its first 63
	    // (lastLine 62).
	    if((lastLine+1) >= (maxPointsPerPolygon-1)) 
	    {
		MessageBox.Show("a maximum of " + (maxPointsPerPolygon-1).ToString() + 
		    " points are allowed in this compilation of sonar.\nodd points are ignored.",
			"sonar", 
			MessageBoxButtons.OK,
			MessageBoxIcon.Exclamation);
		lastLine = maxPointsPerPolygon-2;
	    }
	    if (elemType == (int)elementType.POLYGON) 
	    {
			// Entry 0 of the buffer is a header, the block type in x and the point count in y;
			// points follow from entry 1. Example: 5 points as a polygon give header (3205, 5).
			Model.pointDataBuffer[0].x = polygonBlockType ;		
	    }
	    else if (elemType == (int)elementType.POLYLINE ) 
	    {
			Model.pointDataBuffer[0].x = polylineBlockType ;	// 0 ist Typ Block
	    }
	    else if (elemType == (int)elementType.QUAD_STRIP ) 
	    {
			Model.pointDataBuffer[0].x = quadStripBlockType ;		
	    }

	    Model.pointDataBuffer[0].y = lastLine+1; // 0 ist Länge Block
	    Model.polygonPtCounter = lastLine+1 ;
	    // The count read back from the header is what the setupNew* calls receive.
	    begin = (int)Model.pointDataBuffer[0].y ;
				for(int i = 0 ; i <= lastLine ; i++)
	    {
		Model.pointDataBuffer[i+1].x = pgx[i];	
		Model.pointDataBuffer[i+1].y = pgy[i];	
		Model.pointDataBuffer[i+1].z = 0 ;
	    }
				
	    // Model.elemDataID is incremented before the new ElemData gets it, so each element takes
	    // the next id.
	    Model.objED.Add(new ElemData(Model.elemDataID += 1));
	    Model.lastobjED = Model.objED.Count-1 ;
	    if ((int)Model.pointDataBuffer[0].x == polygonBlockType ) 
	    {
		Model.objED[Model.lastobjED].setupNewPolygon( begin );
	    }
	    else if ((int)Model.pointDataBuffer[0].x == polylineBlockType ) 
	    {
		Model.objED[Model.lastobjED].setupNewPolyline( begin );	
	    } 
	    else if ((int)Model.pointDataBuffer[0].x == quadStripBlockType ) 
	    {
		Model.objED[Model.lastobjED].setupNewQuadStrip( begin );
	    } 
			
	    // Reset once the element has read the buffer.
	    Model.polygonPtCounter = 0 ;

	    if (ObjectTool.Active == true )
	    {
			if ((int)Model.pointDataBuffer[0].x == polygonBlockType ) 
			{
				ObjectTool.treeView1_AddElement("POLYGON");	
			}
			else if ((int)Model.pointDataBuffer[0].x == polylineBlockType ) 
			{
				ObjectTool.treeView1_AddElement("POLYLINE");	
			}
			else if ((int)Model.pointDataBuffer[0].x == quadStripBlockType ) 
			{
				ObjectTool.treeView1_AddElement("QUADSTRIP");	
			}
	    }

	    Model.UpdateAllViews() ;
	    
	}
	else
	{
		MessageBox.Show("a minimum of 4 points are expected.\nthe element was not created.",
				"sonar", 
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
	}

	// Whether or not an element was created, the buttons return to the Start state; the point list
	// stays, so it can be committed again after changes.
	polygonActivated = false;
	btn_Start.Enabled = true;
	btn_End.Enabled = false;
	btn_Add.Enabled = false;
	btn_Replace.Enabled = false;
    }

	/// <summary>
	/// Makes p1 and p2 consistent with the arc fields for an edited arc, trying three ways in
	/// order. First, with different angles and r &gt; 0, both points are placed on the circle:
	/// centre (0,0), r = 2, ang1 = 0, ang2 = π/2 gives p1 (2,0) and p2 (0,2). If all three fail,
	/// the points are left as they were.
	/// </summary>
	private void RecalcArcData()
   	{
		double r1, r2 ;
		bool   worked = false;

		// Raising ang2 by 2π makes the sweep run counterclockwise from ang1; the field itself
		// changes.
		if (ang2 < ang1) ang2 += 2*Math.PI ; 
		if ((ang2-ang1) != 0 && r > 0) 
		{
			x1 = xc + (r)*Math.Cos( ang1 );
			y1 = yc + (r)*Math.Sin( ang1 );
			x2 = xc + (r)*Math.Cos( ang2 );
			y2 = yc + (r)*Math.Sin( ang2 );
			worked = true ;
		}
		
		// Distances of the current points from the centre, used only by the two fallbacks.
		r1 = Math.Sqrt( (x1-xc)*(x1-xc) + (y1-yc)*(y1-yc) );
		r2 = Math.Sqrt( (x2-xc)*(x2-xc) + (y2-yc)*(y2-yc) );

		if (worked == false) 
		{
			if (x1 != x2 || y1 != y2 )
			{
				if ( (r) > 0 && r1 > 0 && r2 > 0 ) 
				{
					// Second way: project both points radially onto radius r. Example: centre
					// (0,0), r = 2, p1 (1,0) gives r1 = 1 and p1 (2,0).
					x1 = xc + (r/r1)*(x1-xc) ; 
					y1 = yc + (r/r1)*(y1-yc) ; 
					x2 = xc + (r/r2)*(x2-xc) ; 
					y2 = yc + (r/r2)*(y2-yc) ; 
					worked = true ;
				}
			}
		}

		if (worked == false) 
		{
			if (x1 != x2 || y1 != y2 ) 
			{
				if ( (r1 > 0) && (r2 > 0) ) 
				{
					// Third way: p1 sets the radius and p2 is scaled to it. Example: p1 (3,0), p2
					// (0,1) give r = 3 and p2 (0,3).
					r = r1 ;
					x2 = xc + (r/r2)*(x2-xc) ; 
					y2 = yc + (r/r2)*(y2-yc) ; 
					worked = true ;
				}
			}
		}
	}
	


	/// <summary>
	/// Builds a new single-shape element from the local fields, appends it to Model.objED, sets it
	/// up through the matching setupNew* call and adds a tree node when ObjectTool is active. List
	/// types are not handled here and are created by btn_End_Click.
	/// </summary>
	private void btn_Create_Click(object sender, System.EventArgs e)
	{
	    double len, l1, l2 ;

		switch( elemType )
		{
		    case (int)elementType.POINT:
				Model.objED.Add(new ElemData(Model.elemDataID += 1));
				Model.lastobjED = Model.objED.Count-1 ;
				Model.objED[Model.lastobjED].setupNewPoint( xc, yc, 0 );
				if (ObjectTool.Active == true ) 	ObjectTool.treeView1_AddElement("POINT");
				break;
		    case (int)elementType.LINE:
				Model.objED.Add(new ElemData(Model.elemDataID += 1));
				Model.lastobjED = Model.objED.Count-1 ;
				Model.objED[Model.lastobjED].setupNewLine( 
					x1, y1, 0,
					x2, y2, 0 );
				// Normals are computed as in putData, for the element just appended.
				len = Math.Sqrt( (x2-x1)*(x2-x1) + (y2-y1)*(y2-y1) );
				if (len > 0) 
				{
				    if (radio_outside1.Checked == true) 
				    {
					Model.objED[Model.lastobjED].normVector.x =  (y2 - y1)/len;
					Model.objED[Model.lastobjED].normVector.y =  (x1 - x2)/len;
				    } 
				    else if (radio_outside2.Checked == true) 
				    {
					Model.objED[Model.lastobjED].normVector.x =  (y1 - y2)/len;
					Model.objED[Model.lastobjED].normVector.y =  (x2 - x1)/len;
				    } 
				}
				if (ObjectTool.Active == true ) 	ObjectTool.treeView1_AddElement("LINE");
				break;

		    case (int)elementType.ARC:
		    case (int)elementType.ARC2:
				// The same three-way cascade as RecalcArcData, here without first raising ang2 by
				// 2π.
				bool worked = false ;
				if ((ang2-ang1) != 0 && r > 0) 
				{
					x1 = xc + (r)*Math.Cos( ang1 );
					y1 = yc + (r)*Math.Sin( ang1 );
					x2 = xc + (r)*Math.Cos( ang2 );
					y2 = yc + (r)*Math.Sin( ang2 );
					worked = true ;
				}
				
				l1 = Math.Sqrt( (x1-xc)*(x1-xc) + (y1-yc)*(y1-yc) );
				l2 = Math.Sqrt( (x2-xc)*(x2-xc) + (y2-yc)*(y2-yc) );

				if (worked == false) 
				{
					if (x1 != x2 || y1 != y2 )
					{
						if ( (r) > 0 && l1 > 0 && l2 > 0 ) 
						{
							x1 = xc + (r/l1)*(x1-xc) ; 
							y1 = yc + (r/l1)*(y1-yc) ; 
							x2 = xc + (r/l2)*(x2-xc) ; 
							y2 = yc + (r/l2)*(y2-yc) ; 
							worked = true ;
						}
					}
				}

				if (worked == false) 
				{
					if (x1 != x2 || y1 != y2 ) 
					{
						if ( (l1 > 0) && (l2 > 0) ) 
						{
							r = l1 ;
							x2 = xc + (r/l2)*(x2-xc) ; 
							y2 = yc + (r/l2)*(y2-yc) ; 
							worked = true ;
						}
					}
				}

				// Only a successful cascade creates the arc, passed as centre, normal (0,0,1), p1,
				// p2 and a final 1; otherwise a message is shown and nothing is added.
				if (worked == true)
				{
			    		Model.objED.Add(new ElemData(Model.elemDataID += 1));
					Model.lastobjED = Model.objED.Count-1 ;
					Model.objED[Model.lastobjED].setupNewArc2( 
						xc, yc, 0, 
						0, 0, 1, 
						x1 , y1, 0, 
						x2, y2, 0, 1);
					if (radio_outside1.Checked == true) 
					{
						Model.objED[Model.lastobjED].normDirection = -1 ;
					} 
					else if (radio_outside2.Checked == true) 
					{
						Model.objED[Model.lastobjED].normDirection =  1 ;
					} 

					if (ObjectTool.Active == true ) ObjectTool.treeView1_AddElement("ARC");
				}
				else
				{
					MessageBox.Show("insufficient or ambiguous data?", "sonar", 
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				}
				setupFields();
				break;

		    case (int)elementType.CIRCLE:
				// p1 is set to the rightmost point of the circle, though setupNewCircle receives
				// only the centre, axis and radius.
				x1 = xc + r ;
				y1 = yc ;
				Model.objED.Add(new ElemData(Model.elemDataID += 1));
				Model.lastobjED = Model.objED.Count-1 ;
				Model.objED[Model.lastobjED].setupNewCircle( 
					xc, yc, 0, 
					0, 0, 1, 
					r) ;
				if (ObjectTool.Active == true ) 	ObjectTool.treeView1_AddElement("CIRCLE");
				break;
 		}
	    Model.UpdateAllViews() ;
	    // Cleared even when nothing was created, so OK then closes without asking.
	    creationActivated = false;
	}

	/// <summary>
	/// Runs on the form's Paint and draws into pictureBox1 through CreateGraphics: a white fill,
	/// then a scaled sketch of the line or arc with p1/p2 markers. It also moves the two radio
	/// buttons beside it and draws an arrow toward the checked side; other types hide the buttons.
	/// </summary>
	private void CreateElement_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		int width,height;
		double dx, dy, len, halfMinSize, factor, x1Plot;
		double angle;
		int xm, ym;
		int xmax, xmin, ymax, ymin ;
		float angstart, angend, angactual;
		ext3D p;
		Graphics g = pictureBox1.CreateGraphics();

	    Pen blackPen1676  = new Pen(Color.FromArgb(255, 32, 32, 32));
	    blackPen1676.Width = 1;
	    blackPen1676.DashStyle = DashStyle.Solid ;

	    Pen blackPen16 = new Pen(Color.FromArgb(255, 32, 32, 32));
	    blackPen16.Width = 3;
	    blackPen16.EndCap = LineCap.ArrowAnchor;

		Brush drawBrush;
		Font  drawFont;
		drawBrush 	= Brushes.White;
		drawFont	= new Font ("Arial", 8);


		StringFormat stringFormat1 = new StringFormat();
		stringFormat1.Alignment     = StringAlignment.Center;
		StringFormat stringFormat2 = new StringFormat();
		stringFormat2.Alignment     = StringAlignment.Near;

		Rectangle rect1, rect2;
		Rectangle rectf = pictureBox1.Bounds;
		width = rectf.Width;
		height = pictureBox1.Bounds.Height;
		// First a fraction of the box height; in the line case it is then replaced by pixels per
		// unit.
		factor = 0.8;
		rect1 = new Rectangle(0,0,width, height);

		g.FillRectangle(drawBrush, rect1);

		switch(elemType)
		{
		    case (int)elementType.LINE:

				dx = x2-x1;
				dy = y2-y1;
				if (Math.Abs(dx) > 0 || Math.Abs(dy) > 0 ) 
				{
					radio_outside1.Visible = true;
					radio_outside2.Visible = true;
					len = Math.Sqrt( dx*dx + dy*dy );

					// The line is drawn 0.8 times the box height long: height 104 and length 2
					// give 83.2 px and 41.6 px per unit. dx, dy become half the pixel vector, with
					// y negated since screen y grows downward, and p1 lies at the midpoint minus
					// it.
					x1Plot = factor*height;
					factor = x1Plot/len;
					dx = (factor*dx)/2;
					dy = (-factor*dy)/2;
					xm = width/2;
					ym = height/2;
					xmax = (int)(xm - dx);
					ymax = (int)(ym - dy);
					xmin = (int)(xm + dx);
					ymin = (int)(ym + dy);
					g.DrawLine(blackPen1676, xmax, ymax, xmin, ymin);
					g.FillEllipse(drawBrush, xmax-3, ymax-3, 6, 6);
					g.DrawEllipse(blackPen1676, xmax-3, ymax-3, 6, 6);
					g.FillEllipse(drawBrush, xmin-3, ymin-3, 6, 6);
					g.DrawEllipse(blackPen1676, xmin-3, ymin-3, 6, 6);

					g.DrawString("p1",
						drawFont, Brushes.Gray, 
						new PointF(xmax+12, ymax-8), stringFormat1);

					g.DrawString("p2",
						drawFont, Brushes.Gray, 
						new PointF(xmin+12, ymin-8), stringFormat1);

					// The buttons sit on either side of the midpoint, offset perpendicular to the
					// line by 0.7 of the half vector; the 6 pixels centre the 13×12 buttons.
					radio_outside1.Left = pictureBox1.Left + xm - (6 + (int)(0.7*dy) );
					radio_outside1.Top  = pictureBox1.Bottom - ym - (6 - (int)(0.7*dx) );
					radio_outside2.Left = pictureBox1.Left + xm - (6 - (int)(0.7*dy) );
					radio_outside2.Top  = pictureBox1.Bottom - ym - (6 + (int)(0.7*dx) );

					// Arrow tips at half of the half vector turned by 90°, one per side.
					xmax = (int)(xm - dy/2.0);
					ymax = (int)(ym + dx/2.0);
					xmin = (int)(xm + dy/2.0);
					ymin = (int)(ym - dx/2.0);
					if (radio_outside1.Checked == true) g.DrawLine(blackPen16, xm, ym, xmax, ymax);
					if (radio_outside2.Checked == true) g.DrawLine(blackPen16, xm, ym, xmin, ymin);


				}
				else
				{
					radio_outside1.Visible = false;
					radio_outside2.Visible = false;
				}
				break;

		    case (int)elementType.ARC:
		    case (int)elementType.ARC2:
				angle = (ang2-ang1);
				if (Math.Abs(angle) > 0 && r > 0) 
				{
					// This wrap also changes the ang2 field, so later code sees the raised value.
					if (ang2 < ang1) { ang2 += 2*Math.PI ; angle = (ang2-ang1); }
					radio_outside1.Visible = true;
					radio_outside2.Visible = true;
					xm = width/2;
					ym = height/2;
					// The arc is always drawn at a fixed radius: 0.3 × 0.8 × 104 ≈ 25 px for the
					// designer height.
					halfMinSize = 0.3*factor*height;
					rect2 = new Rectangle( 
						(int)(xm-halfMinSize),
						(int)(ym-halfMinSize),
						(int)(2*halfMinSize),
						(int)(2*halfMinSize));
					angstart = (float)(180 * ang1/Math.PI);
					angend   = (float)(180 * ang2/Math.PI);
					// GDI+ angles are degrees clockwise with y down, so both are negated to draw
					// counterclockwise: ang1 0 and ang2 π/2 give start 0 and sweep -90, a quarter
					// arc upward.
					g.DrawArc(blackPen1676, rect2, -(angstart), -(angend-angstart));

					radio_outside1.Left = pictureBox1.Left + xm - 6;
					radio_outside1.Top  = pictureBox1.Bottom - ym - 6;


					// Middle of the sweep; p lies at twice the drawn radius, where radio_outside2
					// goes, while radio_outside1 stays at the centre.
					angactual = (float)(Math.PI * angstart/180.0) + (float)(0.5*(ang2-ang1));
					p.x = 2*halfMinSize * (Math.Cos( angactual ));
					p.y = 2*halfMinSize * (Math.Sin( angactual ));
					radio_outside2.Left = pictureBox1.Left + xm - 6 + (int)p.x ;
					radio_outside2.Top  = pictureBox1.Bottom - ym - 6 - (int)p.y ;

					// The arrow starts at 0.5·p, which is on the arc, and points inward to 0.2·p
					// for outside1 or outward to 0.8·p for outside2.
					xm = xm + (int)(0.5*p.x);
					ym = ym - (int)(0.5*p.y);
					if (radio_outside1.Checked == true) 
					{
						xmax = width/2 + (int)(0.2*p.x);
						ymax = height/2 - (int)(0.2*p.y);
						g.DrawLine(blackPen16, xm, ym, xmax, ymax);
					} 
					if (radio_outside2.Checked == true) 
					{
						xmax = width/2 + (int)(0.8*p.x);
						ymax = height/2 - (int)(0.8*p.y);
						g.DrawLine(blackPen16, xm, ym, xmax, ymax);
					} 


					// Endpoint markers sit on the arc at ang1 and at ang1 plus the sweep, with
					// labels at 1.5 times the radius.
					angactual = (float)(Math.PI * angstart/180.0);
					p.x = halfMinSize * (Math.Cos( angactual ));
					p.y = halfMinSize * (Math.Sin( angactual ));
					xm = width/2 + (int)(p.x);
					ym = height/2 - (int)(p.y);
					g.FillEllipse(drawBrush, xm-3, ym-3, 6, 6);
					g.DrawEllipse(blackPen1676, xm-3, ym-3, 6, 6);
					g.DrawString("p1",
						drawFont, Brushes.Gray, 
						new PointF((int)(width/2 + 1.5*p.x), (int)(height/2 - 1.5*p.y - 6) ), stringFormat1);

					angactual = (float)(Math.PI * angstart/180.0) + (float)(ang2-ang1);
					p.x = halfMinSize * (Math.Cos( angactual ));
					p.y = halfMinSize * (Math.Sin( angactual ));
					xm = width/2 + (int)(p.x);
					ym = height/2 - (int)(p.y);
					g.FillEllipse(drawBrush, xm-3, ym-3, 6, 6);
					g.DrawEllipse(blackPen1676, xm-3, ym-3, 6, 6);
					g.DrawString("p2",
						drawFont, Brushes.Gray, 
						new PointF((int)(width/2 + 1.5*p.x), (int)(height/2 - 1.5*p.y - 6)), stringFormat1);


				}
				break;

		    default :
				radio_outside1.Visible = false;
				radio_outside2.Visible = false;
				break;
		}
	}	

	/// <summary>
	/// Repaints at once so the arrow follows, then writes normDirection straight into
	/// Model.objED[elementNr], index 0 in creation mode; putData and btn_Create read the radio
	/// state separately.
	/// </summary>
	private void radio_outside1_Click(object sender, System.EventArgs e)
	{
		this.Invalidate();
		this.Update() ;
		Model.objED[elementNr].normDirection = -1 ;
	}

	private void radio_outside2_Click(object sender, System.EventArgs e)
	{
		this.Invalidate();
		this.Update() ;
		Model.objED[elementNr].normDirection =  1 ;
	}

	/// <summary>
	/// Disposes the designer container along with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the controls and wires the handlers. cbo_elementType's item order must match the
	/// index switches in Load, Transfer_toLocalVar and the selection handler, and cbo_UnitSystem's
	/// order matches setupAllUnits. fld_pList is read-only Courier New without word wrap, which
	/// keeps the fixed-width columns fld_pList_Click splits; its sample text is replaced by
	/// setupFields.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateElement));
		this.label6 = new Label();
		this.label1 = new Label();
		this.label15 = new Label();
		this.radio_rad = new RadioButton();
		this.label14 = new Label();
		this.txt_ang = new Label();
		this.label12 = new Label();
		this.txt_y = new Label();
		this.radio_Grad = new RadioButton();
		this.txt_x = new Label();
		this.cbo_elementType = new ComboBox();
		this.cbo_UnitSystem = new ComboBox();
		this.btn_cancel = new Button();
		this.btn_ok = new Button();
		this.label7 = new Label();
		this.fld_r = new TextBox();
		this.label8 = new Label();
		this.fld_x1 = new TextBox();
		this.fld_y1 = new TextBox();
		this.fld_y2 = new TextBox();
		this.fld_x2 = new TextBox();
		this.label9 = new Label();
		this.label10 = new Label();
		this.fld_cx = new TextBox();
		this.fld_ang1 = new TextBox();
		this.label13 = new Label();
		this.fld_ang2 = new TextBox();
		this.fld_py = new TextBox();
		this.fld_px = new TextBox();
		this.label2 = new Label();
		this.label3 = new Label();
		this.label4 = new Label();
		this.txt_py = new Label();
		this.txt_px = new Label();
		this.btn_Add = new Button();
		this.btn_Replace = new Button();
		this.btn_Start = new Button();
		this.btn_End = new Button();
		this.label16 = new Label();
		this.groupBox1 = new GroupBox();
		this.btn_DeleteLine = new Button();
		this.btn_DeleteList = new Button();
		this.fld_pList = new TextBox();
		this.label_Anleitung = new Label();
		this.fld_cy = new TextBox();
		this.btn_Create = new Button();
		this.pictureBox1 = new PictureBox();
		this.label5 = new Label();
		this.radio_outside1 = new RadioButton();
		this.radio_outside2 = new RadioButton();
		this.panel1 = new Panel();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		this.panel1.SuspendLayout();
		this.SuspendLayout();

		this.label6.AutoSize = true;
		this.label6.Location = new Point(13, 19);
		this.label6.Name = "label6";
		this.label6.Size = new Size(78, 13);
		this.label6.TabIndex = 84;
		this.label6.Text = "Element Type :";

		this.label1.AutoSize = true;
		this.label1.Location = new Point(435, 19);
		this.label1.Margin = new Padding(2, 0, 2, 0);
		this.label1.Name = "label1";
		this.label1.Size = new Size(85, 13);
		this.label1.TabIndex = 76;
		this.label1.Text = "use unit system :";

		this.label15.AutoSize = true;
		this.label15.Location = new Point(226, 59);
		this.label15.Name = "label15";
		this.label15.Size = new Size(12, 13);
		this.label15.TabIndex = 73;
		this.label15.Text = "y";

		this.radio_rad.AutoSize = true;
		this.radio_rad.Location = new Point(72, 4);
		this.radio_rad.Name = "radio_rad";
		this.radio_rad.Size = new Size(52, 17);
		this.radio_rad.TabIndex = 83;
		this.radio_rad.Text = "rad [-]";
		this.radio_rad.UseVisualStyleBackColor = true;
		this.radio_rad.Click += new System.EventHandler(this.radio_rad_Click);

		this.label14.AutoSize = true;
		this.label14.Location = new Point(130, 59);
		this.label14.Name = "label14";
		this.label14.Size = new Size(12, 13);
		this.label14.TabIndex = 72;
		this.label14.Text = "x";

		this.txt_ang.AutoSize = true;
		this.txt_ang.Location = new Point(342, 61);
		this.txt_ang.Name = "txt_ang";
		this.txt_ang.Size = new Size(28, 13);
		this.txt_ang.TabIndex = 71;
		this.txt_ang.Text = "[rad]";

		this.label12.AutoSize = true;
		this.label12.Location = new Point(435, 49);
		this.label12.Margin = new Padding(2, 0, 2, 0);
		this.label12.Name = "label12";
		this.label12.Size = new Size(81, 13);
		this.label12.TabIndex = 81;
		this.label12.Text = "use angle units:";

		this.txt_y.AutoSize = true;
		this.txt_y.Location = new Point(235, 60);
		this.txt_y.Name = "txt_y";
		this.txt_y.Size = new Size(21, 13);
		this.txt_y.TabIndex = 70;
		this.txt_y.Text = "[m]";

		this.radio_Grad.AutoSize = true;
		this.radio_Grad.Checked = true;
		this.radio_Grad.Location = new Point(5, 4);
		this.radio_Grad.Name = "radio_Grad";
		this.radio_Grad.Size = new Size(61, 17);
		this.radio_Grad.TabIndex = 82;
		this.radio_Grad.TabStop = true;
		this.radio_Grad.Text = "Grad [°]";
		this.radio_Grad.UseVisualStyleBackColor = true;
		this.radio_Grad.Click += new System.EventHandler(this.radio_Grad_Click);

		this.txt_x.AutoSize = true;
		this.txt_x.Location = new Point(141, 59);
		this.txt_x.Name = "txt_x";
		this.txt_x.Size = new Size(21, 13);
		this.txt_x.TabIndex = 69;
		this.txt_x.Text = "[m]";

		this.cbo_elementType.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbo_elementType.FormattingEnabled = true;
		this.cbo_elementType.Items.AddRange(new object[] {
			"(select an element type)",
			"Point",
			"Line",
			"Arc",
			"Circle",
			"Polygon",
			"Polyline",
			"Quadstrip"});
		this.cbo_elementType.Location = new Point(99, 16);
		this.cbo_elementType.Margin = new Padding(2, 4, 2, 4);
		this.cbo_elementType.Name = "cbo_elementType";
		this.cbo_elementType.Size = new Size(282, 21);
		this.cbo_elementType.TabIndex = 78;
		this.cbo_elementType.SelectedIndexChanged += new System.EventHandler(this.cbo_elementType_SelectedIndexChanged);

		this.cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbo_UnitSystem.FormattingEnabled = true;
		this.cbo_UnitSystem.IntegralHeight = false;
		this.cbo_UnitSystem.Items.AddRange(new object[] {
			"m-kg-s  system",
			"cm-g-µs  system",
			"cm-g-s  system"});
		this.cbo_UnitSystem.Location = new Point(524, 16);
		this.cbo_UnitSystem.Margin = new Padding(2, 4, 2, 4);
		this.cbo_UnitSystem.Name = "cbo_UnitSystem";
		this.cbo_UnitSystem.Size = new Size(186, 21);
		this.cbo_UnitSystem.TabIndex = 75;
		this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);

		this.btn_cancel.Location = new Point(524, 417);
		this.btn_cancel.Margin = new Padding(2, 4, 2, 4);
		this.btn_cancel.Name = "btn_cancel";
		this.btn_cancel.Size = new Size(90, 24);
		this.btn_cancel.TabIndex = 80;
		this.btn_cancel.Text = "Cancel";
		this.btn_cancel.UseVisualStyleBackColor = true;
		this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);

		this.btn_ok.Location = new Point(621, 417);
		this.btn_ok.Margin = new Padding(2, 4, 2, 4);
		this.btn_ok.Name = "btn_ok";
		this.btn_ok.Size = new Size(90, 24);
		this.btn_ok.TabIndex = 79;
		this.btn_ok.Text = "OK";
		this.btn_ok.UseVisualStyleBackColor = true;
		this.btn_ok.Click += new System.EventHandler(this.btn_OK_Click);

		this.label7.AutoSize = true;
		this.label7.Location = new Point(46, 131);
		this.label7.Name = "label7";
		this.label7.Size = new Size(37, 13);
		this.label7.TabIndex = 86;
		this.label7.Text = "center";

		this.fld_r.Location = new Point(99, 154);
		this.fld_r.Name = "fld_r";
		this.fld_r.Size = new Size(90, 20);
		this.fld_r.TabIndex = 87;
		this.fld_r.Leave += new System.EventHandler(this.fld_r_Leave);

		this.label8.AutoSize = true;
		this.label8.Location = new Point(46, 79);
		this.label8.Name = "label8";
		this.label8.Size = new Size(48, 13);
		this.label8.TabIndex = 88;
		this.label8.Text = "point  p1";

		this.fld_x1.Location = new Point(99, 76);
		this.fld_x1.Name = "fld_x1";
		this.fld_x1.Size = new Size(90, 20);
		this.fld_x1.TabIndex = 89;
		this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);

		this.fld_y1.Location = new Point(195, 76);
		this.fld_y1.Name = "fld_y1";
		this.fld_y1.Size = new Size(90, 20);
		this.fld_y1.TabIndex = 90;
		this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);

		this.fld_y2.Location = new Point(195, 102);
		this.fld_y2.Name = "fld_y2";
		this.fld_y2.Size = new Size(90, 20);
		this.fld_y2.TabIndex = 93;
		this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);

		this.fld_x2.Location = new Point(99, 102);
		this.fld_x2.Name = "fld_x2";
		this.fld_x2.Size = new Size(90, 20);
		this.fld_x2.TabIndex = 92;
		this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);

		this.label9.AutoSize = true;
		this.label9.Location = new Point(46, 105);
		this.label9.Name = "label9";
		this.label9.Size = new Size(48, 13);
		this.label9.TabIndex = 91;
		this.label9.Text = "point  p2";

		this.label10.AutoSize = true;
		this.label10.Location = new Point(46, 156);
		this.label10.Name = "label10";
		this.label10.Size = new Size(35, 13);
		this.label10.TabIndex = 94;
		this.label10.Text = "radius";

		this.fld_cx.Location = new Point(99, 128);
		this.fld_cx.Name = "fld_cx";
		this.fld_cx.Size = new Size(90, 20);
		this.fld_cx.TabIndex = 95;
		this.fld_cx.Leave += new System.EventHandler(this.fld_cx_Leave);

		this.fld_ang1.Location = new Point(291, 76);
		this.fld_ang1.Name = "fld_ang1";
		this.fld_ang1.Size = new Size(90, 20);
		this.fld_ang1.TabIndex = 97;
		this.fld_ang1.Leave += new System.EventHandler(this.fld_ang1_Leave);

		this.label13.AutoSize = true;
		this.label13.Location = new Point(310, 61);
		this.label13.Name = "label13";
		this.label13.Size = new Size(33, 13);
		this.label13.TabIndex = 99;
		this.label13.Text = "angle";

		this.fld_ang2.Location = new Point(291, 102);
		this.fld_ang2.Name = "fld_ang2";
		this.fld_ang2.Size = new Size(90, 20);
		this.fld_ang2.TabIndex = 100;
		this.fld_ang2.Leave += new System.EventHandler(this.fld_ang2_Leave);

		this.fld_py.Location = new Point(159, 31);
		this.fld_py.Name = "fld_py";
		this.fld_py.Size = new Size(90, 20);
		this.fld_py.TabIndex = 107;
		this.fld_py.Leave += new System.EventHandler(this.fld_py_Leave);

		this.fld_px.Location = new Point(63, 31);
		this.fld_px.Name = "fld_px";
		this.fld_px.Size = new Size(90, 20);
		this.fld_px.TabIndex = 106;
		this.fld_px.Leave += new System.EventHandler(this.fld_px_Leave);

		this.label2.AutoSize = true;
		this.label2.Location = new Point(7, 35);
		this.label2.Name = "label2";
		this.label2.Size = new Size(30, 13);
		this.label2.TabIndex = 105;
		this.label2.Text = "point";

		this.label3.AutoSize = true;
		this.label3.Location = new Point(190, 14);
		this.label3.Name = "label3";
		this.label3.Size = new Size(12, 13);
		this.label3.TabIndex = 104;
		this.label3.Text = "y";

		this.label4.AutoSize = true;
		this.label4.Location = new Point(94, 14);
		this.label4.Name = "label4";
		this.label4.Size = new Size(12, 13);
		this.label4.TabIndex = 103;
		this.label4.Text = "x";

		this.txt_py.AutoSize = true;
		this.txt_py.Location = new Point(199, 15);
		this.txt_py.Name = "txt_py";
		this.txt_py.Size = new Size(21, 13);
		this.txt_py.TabIndex = 102;
		this.txt_py.Text = "[m]";

		this.txt_px.AutoSize = true;
		this.txt_px.Location = new Point(105, 14);
		this.txt_px.Name = "txt_px";
		this.txt_px.Size = new Size(21, 13);
		this.txt_px.TabIndex = 101;
		this.txt_px.Text = "[m]";

		this.btn_Add.Location = new Point(255, 29);
		this.btn_Add.Name = "btn_Add";
		this.btn_Add.Size = new Size(89, 24);
		this.btn_Add.TabIndex = 108;
		this.btn_Add.Text = "Add";
		this.btn_Add.UseVisualStyleBackColor = true;
		this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);

		this.btn_Replace.Location = new Point(255, 92);
		this.btn_Replace.Name = "btn_Replace";
		this.btn_Replace.Size = new Size(89, 24);
		this.btn_Replace.TabIndex = 109;
		this.btn_Replace.Text = "Replace";
		this.btn_Replace.UseVisualStyleBackColor = true;
		this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);

		this.btn_Start.Location = new Point(582, 29);
		this.btn_Start.Name = "btn_Start";
		this.btn_Start.Size = new Size(89, 24);
		this.btn_Start.TabIndex = 110;
		this.btn_Start.Text = "Start";
		this.btn_Start.UseVisualStyleBackColor = true;
		this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);

		this.btn_End.Location = new Point(583, 153);
		this.btn_End.Name = "btn_End";
		this.btn_End.Size = new Size(89, 24);
		this.btn_End.TabIndex = 111;
		this.btn_End.Text = "End/Create";
		this.btn_End.UseVisualStyleBackColor = true;
		this.btn_End.Click += new System.EventHandler(this.btn_End_Click);

		this.label16.AutoSize = true;
		this.label16.Location = new Point(353, 13);
		this.label16.Name = "label16";
		this.label16.Size = new Size(45, 13);
		this.label16.TabIndex = 112;
		this.label16.Text = "point list";

		this.groupBox1.Controls.Add(this.btn_DeleteLine);
		this.groupBox1.Controls.Add(this.btn_DeleteList);
		this.groupBox1.Controls.Add(this.fld_pList);
		this.groupBox1.Controls.Add(this.label_Anleitung);
		this.groupBox1.Controls.Add(this.label16);
		this.groupBox1.Controls.Add(this.btn_End);
		this.groupBox1.Controls.Add(this.btn_Start);
		this.groupBox1.Controls.Add(this.btn_Replace);
		this.groupBox1.Controls.Add(this.btn_Add);
		this.groupBox1.Controls.Add(this.fld_py);
		this.groupBox1.Controls.Add(this.fld_px);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.txt_py);
		this.groupBox1.Controls.Add(this.txt_px);
		this.groupBox1.Location = new Point(39, 196);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new Size(685, 202);
		this.groupBox1.TabIndex = 113;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "polygon / polyline / quadstrip";

		this.btn_DeleteLine.Location = new Point(255, 122);
		this.btn_DeleteLine.Name = "btn_DeleteLine";
		this.btn_DeleteLine.Size = new Size(89, 24);
		this.btn_DeleteLine.TabIndex = 116;
		this.btn_DeleteLine.Text = "Delete Line";
		this.btn_DeleteLine.UseVisualStyleBackColor = true;
		this.btn_DeleteLine.Click += new System.EventHandler(this.btn_DeleteLine_Click);

		this.btn_DeleteList.Location = new Point(255, 152);
		this.btn_DeleteList.Name = "btn_DeleteList";
		this.btn_DeleteList.Size = new Size(89, 24);
		this.btn_DeleteList.TabIndex = 115;
		this.btn_DeleteList.Text = "Delete List";
		this.btn_DeleteList.UseVisualStyleBackColor = true;
		this.btn_DeleteList.Click += new System.EventHandler(this.btn_DeleteList_Click);

		this.fld_pList.BackColor = SystemColors.ControlLightLight;
		this.fld_pList.Cursor = Cursors.Arrow;
		this.fld_pList.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.fld_pList.HideSelection = false;
		this.fld_pList.Location = new Point(350, 30);
		this.fld_pList.Multiline = true;
		this.fld_pList.Name = "fld_pList";
		this.fld_pList.ReadOnly = true;
		this.fld_pList.ScrollBars = ScrollBars.Vertical;
		this.fld_pList.Size = new Size(225, 148);
		this.fld_pList.TabIndex = 114;
		this.fld_pList.Text = "123\t456\r\n123\t456\r\n123\t456";
		this.fld_pList.WordWrap = false;
		this.fld_pList.Click += new System.EventHandler(this.fld_pList_Click);

		this.label_Anleitung.AutoSize = true;
		this.label_Anleitung.Location = new Point(7, 99);
		this.label_Anleitung.Name = "label_Anleitung";
		this.label_Anleitung.Size = new Size(236, 78);
		this.label_Anleitung.TabIndex = 113;
		this.label_Anleitung.Text = resources.GetString("label_Anleitung.Text");

		this.fld_cy.Location = new Point(195, 128);
		this.fld_cy.Name = "fld_cy";
		this.fld_cy.Size = new Size(90, 20);
		this.fld_cy.TabIndex = 114;
		this.fld_cy.Leave += new System.EventHandler(this.fld_cy_Leave);

		this.btn_Create.Location = new Point(294, 156);
		this.btn_Create.Name = "btn_Create";
		this.btn_Create.Size = new Size(87, 24);
		this.btn_Create.TabIndex = 115;
		this.btn_Create.Text = "Create";
		this.btn_Create.UseVisualStyleBackColor = true;
		this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);

		this.pictureBox1.BackColor = Color.White;
		this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
		this.pictureBox1.Location = new Point(389, 76);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new Size(208, 104);
		this.pictureBox1.TabIndex = 116;
		this.pictureBox1.TabStop = false;

		this.label5.AutoSize = true;
		this.label5.Location = new Point(603, 82);
		this.label5.Name = "label5";
		this.label5.Size = new Size(118, 39);
		this.label5.TabIndex = 117;
		this.label5.Text = "optional definition of\r\noutside direction -->\r\nclick one of the buttons";

		this.radio_outside1.AutoSize = true;
		this.radio_outside1.BackColor = Color.White;
		this.radio_outside1.FlatStyle = FlatStyle.Flat;
		this.radio_outside1.Location = new Point(406, 84);
		this.radio_outside1.Name = "radio_outside1";
		this.radio_outside1.Size = new Size(13, 12);
		this.radio_outside1.TabIndex = 118;
		this.radio_outside1.TabStop = true;
		this.radio_outside1.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.radio_outside1.UseVisualStyleBackColor = false;
		this.radio_outside1.Click += new System.EventHandler(this.radio_outside1_Click);

		this.radio_outside2.AutoSize = true;
		this.radio_outside2.BackColor = Color.White;
		this.radio_outside2.FlatStyle = FlatStyle.Flat;
		this.radio_outside2.Location = new Point(406, 106);
		this.radio_outside2.Name = "radio_outside2";
		this.radio_outside2.Size = new Size(13, 12);
		this.radio_outside2.TabIndex = 119;
		this.radio_outside2.TabStop = true;
		this.radio_outside2.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.radio_outside2.UseVisualStyleBackColor = false;
		this.radio_outside2.Click += new System.EventHandler(this.radio_outside2_Click);

		this.panel1.Controls.Add(this.radio_Grad);
		this.panel1.Controls.Add(this.radio_rad);
		this.panel1.Location = new Point(525, 44);
		this.panel1.Name = "panel1";
		this.panel1.Size = new Size(186, 26);
		this.panel1.TabIndex = 120;

		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(744, 460);
		this.ControlBox = false;
		this.Controls.Add(this.radio_outside2);
		this.Controls.Add(this.radio_outside1);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.btn_Create);
		this.Controls.Add(this.fld_cy);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.fld_ang2);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.fld_ang1);
		this.Controls.Add(this.fld_cx);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.fld_y2);
		this.Controls.Add(this.fld_x2);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.fld_y1);
		this.Controls.Add(this.fld_x1);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.fld_r);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.label14);
		this.Controls.Add(this.txt_ang);
		this.Controls.Add(this.label12);
		this.Controls.Add(this.txt_y);
		this.Controls.Add(this.txt_x);
		this.Controls.Add(this.cbo_elementType);
		this.Controls.Add(this.cbo_UnitSystem);
		this.Controls.Add(this.btn_cancel);
		this.Controls.Add(this.btn_ok);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.Name = "CreateElement";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "CreateElement";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.CreateElement_Load);
		this.Paint += new PaintEventHandler(this.CreateElement_Paint);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
    }
}
