/*
 * Declares the state and controls of a Windows Forms dialog for editing an object's properties.
 * The state is a shared counter, a unit-system index, four points plus a centre point, size
 * values, a reentrancy flag and the previous Z size. After that come the labels, text boxes, combo
 * boxes, check boxes, buttons and tab pages the dialog shows. The reentrancy flag lets a bulk
 * refresh of every field run without the change handlers setting each other off in an endless
 * loop. Dispose releases the component container and then hands off to the base form, which tears
 * down the window and its child controls.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace sonar
{
  public partial class EditObjectProperties : System.Windows.Forms.Form
  {
    /// <summary>
    /// Static, so one value is shared by every instance of this form and outlives any single
    /// dialog; opening a new dialog does not reset it to zero.
    /// </summary>
    static int microbeNr = 0;
	/// <summary>
	/// Per instance, unlike microbeNr: each new dialog starts at zero, whatever an earlier dialog
	/// held.
	/// </summary>
	int dlgUnitSystem = 0;
    /// <summary>
    /// Holds designer-created components that are not child controls. It may stay null, which is
    /// why Dispose checks it before use.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The four points and the centre start as zero vectors (ext3D is a struct).
    /// </summary>
    private ext3D p1;
    /// <summary>
    /// Because ext3D is a value type, assigning one point to another copies its coordinates, so
    /// changing p2 afterwards leaves p1 untouched.
    /// </summary>
    private ext3D p2;
    private ext3D p3;
    private ext3D p4;
    /// <summary>
    /// Centre point, kept apart from p1 to p4.
    /// </summary>
    private ext3D ctr;
    /// <summary>
    /// Both sizes start at 0.0 because class-level doubles are zero-initialised, so code that reads
    /// them before they are set sees a zero length or radius.
    /// </summary>
    private double size_Length;
    private double size_Radius;

    // Whenever all surface parameters are updated in this dlgbox, 
    // setupAllVar_active must be set to 'true' in order to prevent 
    // an endles loop.
    private double size_Envelope;
    /// <summary>
    /// Starts false, so until code sets it, every field change is handled as a single edit rather
    /// than as part of a bulk update.
    /// </summary>
    private bool setupAllVar_active = false;   // set when all var. readed
    /// <summary>
    /// Not explicitly initialised, so it holds 0.0 until first assigned; any comparison against it
    /// before then treats the previous Z size as zero.
    /// </summary>
    double oldSizeZ;
          
    //---------------------------------------------------
    //                    C L E A N U P
    //---------------------------------------------------
    protected override void Dispose(bool disposing) {
      // disposing is true only on an explicit Dispose call. On the finalizer path, managed objects
      // may already have been collected, so the container is touched only in the explicit case.
      if (disposing)
        {
          // The container may never have been created, and calling Dispose on a null reference
          // would throw a NullReferenceException.
          if (components != null) 
            {
              // Disposing the container disposes every component that was added to it, so they
              // need no separate cleanup here.
              components.Dispose();
            }
        }
      // Runs whether or not disposing is true, and runs last, so the base form releases its window
      // handle and child controls after this class's own resources.
      base.Dispose(disposing);
    }
    /// <summary>
    /// The dialog's controls follow. Vectors are edited as separate x, y and z text boxes, often
    /// next to an absolute-value box and a unit box, and related groups sit on their own tab page.
    /// </summary>
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TabPage tabPhysicsDynamic;
    private System.Windows.Forms.Label label57;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.CheckBox check_RotLocked_z;
    private System.Windows.Forms.Label label56;
    /// <summary>
    /// A TextBox is used here for a unit caption; its Text is editable by the user unless it is set
    /// read-only.
    /// </summary>
    private System.Windows.Forms.TextBox txt_unit_omg;
    private System.Windows.Forms.Label label51;
    /// <summary>
    /// The three omega components are held as separate strings, so any numeric use needs each box
    /// parsed on its own, and a non-numeric entry in one box does not affect the other two.
    /// </summary>
    private System.Windows.Forms.TextBox fld_omega_z;
    private System.Windows.Forms.TextBox fld_omega_y;
    private System.Windows.Forms.TextBox fld_omega_x;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.TextBox txt_unit_Velocity;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.TextBox fld_velocity_z;
    private System.Windows.Forms.TextBox fld_velocity_y;
    private System.Windows.Forms.TextBox fld_velocity_x;
    private System.Windows.Forms.TextBox txt_unit_omg_abs;
    private System.Windows.Forms.TextBox fld_omega_abs;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.TabPage tabInteraction;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox fld_Plastic;
    private System.Windows.Forms.TextBox fld_Elastic;
    /// <summary>
    /// Each ComboBox exposes its choice through SelectedIndex, which is -1 while nothing is
    /// selected, so code reading it must handle that case.
    /// </summary>
    private System.Windows.Forms.ComboBox cbo_iActMethod;
    private System.Windows.Forms.ComboBox cbo_iActMode;
    private System.Windows.Forms.ComboBox cbo_iActConst;
    private System.Windows.Forms.TextBox fld_iActConst_Quad;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox fld_iActConst_Linear;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox txt_unit_Mass;
    private System.Windows.Forms.TextBox txt_unit_Density;
    private System.Windows.Forms.TextBox fld_Mass;
    private System.Windows.Forms.TextBox fld_Density;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.ComboBox cbo_Material;
    private System.Windows.Forms.Button btnGetColor;
    private System.Windows.Forms.TextBox fld_Name;
    /// <summary>
    /// Windows Forms makes radio buttons that share a parent container mutually exclusive, so
    /// checking one of this pair clears the other only if both sit on the same parent.
    /// </summary>
    private System.Windows.Forms.RadioButton radio_FixedInSpace;
    private System.Windows.Forms.RadioButton radio_simMember;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.CheckBox check_Visibilty;
    private System.Windows.Forms.ComboBox cbo_Color;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label29;
    /// <summary>
    /// A ColorDialog is shown modally with ShowDialog, and the chosen colour is read from its Color
    /// property after the call returns OK.
    /// </summary>
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbo_UnitSystem;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TabPage tabGeneral;
    /// <summary>
    /// The TabControl hosts the tab pages declared in this class, and only the selected page is
    /// visible at any one time.
    /// </summary>
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPhysicStatic;
    private System.Windows.Forms.CheckBox check_AutoMOF;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox fld_ttm_z;
    private System.Windows.Forms.TextBox fld_ttm_y;
    private System.Windows.Forms.TextBox fld_ttm_x;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.CheckBox check_RotLocked_x;
    private System.Windows.Forms.CheckBox check_RotLocked_y;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox fld_SupergroupNr;
    private System.Windows.Forms.TextBox fld_GroupNr;
    private System.Windows.Forms.TabPage tabExtForce;
    private System.Windows.Forms.TextBox fld_extMOF_abs;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txt_unit_extMOFabs;
    private System.Windows.Forms.TextBox txt_unit_extMOF;
    private System.Windows.Forms.TextBox fld_extMOF_z;
    private System.Windows.Forms.TextBox fld_extMOF_y;
    private System.Windows.Forms.TextBox fld_extMOF_x;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.TextBox fld_extForce_z;
    private System.Windows.Forms.TextBox fld_extForce_y;
    private System.Windows.Forms.TextBox fld_extForce_x;
    private System.Windows.Forms.TextBox txt_unit_ExtForce;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox fld_SP_z;
    private System.Windows.Forms.TextBox fld_SP_y;
    private System.Windows.Forms.TextBox fld_SP_x;
    private System.Windows.Forms.Label label5;
    /// <summary>
    /// Unlike most unit captions, this one is a Label, not a TextBox, even though it shares the
    /// txt_unit_ prefix; code that updates unit captions must treat both control types.
    /// </summary>
    private System.Windows.Forms.Label txt_unit_COM;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.Label label62;
    private System.Windows.Forms.Label txt_unit_MOI;
    private System.Windows.Forms.Label label63;
    private System.Windows.Forms.TextBox txt_unit_Velocity_abs;
    private System.Windows.Forms.TextBox fld_velocity_abs;
    private System.Windows.Forms.Label label65;
    private System.Windows.Forms.Label label64;
    private System.Windows.Forms.TextBox txt_unit_MOF_ext;
    private System.Windows.Forms.Label label69;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox fld_extForce_abs;
    private System.Windows.Forms.TextBox txt_unit_ExtForceAbs;
    private System.Windows.Forms.TextBox fld_colorName;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label txt_unit_COMglobal;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox fld_SPglobal_z;
    private System.Windows.Forms.TextBox fld_SPglobal_y;
    private System.Windows.Forms.TextBox fld_SPglobal_x;
    private System.Windows.Forms.TextBox fld_objType;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label txt_unit_COM2;
    private System.Windows.Forms.TextBox fld_iActDirection;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.TextBox fld_iActModeByName;
    private System.Windows.Forms.TabPage tabGeometry;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.TextBox fld_sizeZ;
    private System.Windows.Forms.TextBox fld_sizeY;
    private System.Windows.Forms.TextBox fld_sizeX;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.Label label70;
    private System.Windows.Forms.TextBox txt_unit_objSize;
    private System.Windows.Forms.Label label73;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.Label label71;
    private System.Windows.Forms.TextBox fld_phi;
    private System.Windows.Forms.TextBox fld_R2;
    private System.Windows.Forms.TextBox fld_R;
    /// <summary>
    /// radio_rad and radio_Grad form an exclusive pair under the same shared-parent rule as the
    /// other radio buttons.
    /// </summary>
    private System.Windows.Forms.RadioButton radio_rad;
    private System.Windows.Forms.Label label74;
    private System.Windows.Forms.RadioButton radio_Grad;
    private System.Windows.Forms.TextBox txt_unit_phi;
    private System.Windows.Forms.TextBox txt_unit_r2;
    private System.Windows.Forms.TextBox txt_unit_R;
    private System.Windows.Forms.Label txt_unit_COMtoaxis;
    private System.Windows.Forms.Label label76;
    private System.Windows.Forms.TextBox fld_SPtoaxis_z;
    private System.Windows.Forms.TextBox fld_SPtoaxis_y;
    private System.Windows.Forms.TextBox fld_SPtoaxis_x;
    private System.Windows.Forms.Label label75;
    private System.Windows.Forms.Label label77;
    private System.Windows.Forms.TextBox fld_Transparent;
    /// <summary>
    /// The transparency check box and its text box are separate controls, so changing one does not
    /// update the other automatically.
    /// </summary>
    private System.Windows.Forms.CheckBox check_Transparent;
    private System.Windows.Forms.CheckBox check_Wireframe;
    private System.Windows.Forms.Label label78;
    private System.Windows.Forms.TextBox fld_CtrlPoints;
    private System.Windows.Forms.TextBox fld_ObjNr;
    private System.Windows.Forms.Label label79;
    private System.Windows.Forms.Button btn_InsideOutside;
    private System.Windows.Forms.Label label_SurfaceOrientation;
    private System.Windows.Forms.Button btn_FrontView;
    private System.Windows.Forms.Button btn_SideView;
    private System.Windows.Forms.TextBox txt_unit_topPt;
    private System.Windows.Forms.TextBox txt_unit_basePt;
    private System.Windows.Forms.TextBox fld_topPt_z;
    private System.Windows.Forms.TextBox fld_topPt_y;
    private System.Windows.Forms.TextBox fld_topPt_x;
    private System.Windows.Forms.Label label81;
    private System.Windows.Forms.TextBox fld_basePt_z;
    private System.Windows.Forms.TextBox fld_basePt_y;
    private System.Windows.Forms.TextBox fld_basePt_x;
    private System.Windows.Forms.Label label80;
    private System.Windows.Forms.Label label82;
    private System.Windows.Forms.TextBox txt_unit_cPt;
    private System.Windows.Forms.TextBox fld_cPt_z;
    private System.Windows.Forms.TextBox fld_cPt_y;
    private System.Windows.Forms.TextBox fld_cPt_x;
    private System.Windows.Forms.Label label83;
    private System.Windows.Forms.TextBox txt_unit_Emodul;
    private System.Windows.Forms.TextBox fld_Emodul;
    private System.Windows.Forms.Label label84;
    /// <summary>
    /// As with the other vector groups, each of the x, y and z boxes holds one component as text,
    /// so reading the vector means parsing three strings.
    /// </summary>
    private System.Windows.Forms.TextBox txt_unit_ctrOfMass;
    private System.Windows.Forms.TextBox fld_ctrOfMass_z;
    private System.Windows.Forms.TextBox fld_ctrOfMass_y;
    private System.Windows.Forms.TextBox fld_ctrOfMass_x;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label85;
    private System.Windows.Forms.Label label86;
    private System.Windows.Forms.Label label87;
    private System.Windows.Forms.Label label88;
    private System.Windows.Forms.Label label89;
    private System.Windows.Forms.Label label90;
    private System.Windows.Forms.Label label91;
  }
}
