public partial class GRExampleHandlerTypeA {
    /// <summary>
    /// Shared by every caller, so switching it changes the axis drawing for the whole 3D view.
    /// </summary>
    public static bool Pref_openGL_drawAxisOfCoord = true;

    /// <summary>
    /// Camera offset in display units. Paint translates the scene by its negative, so mZ is the
    /// distance of the eye in front of the scene (Form1_Load starts it at 2000; the wheel and
    /// Reset_openGL_View change it).
    /// </summary>
    public ELRARIO.GRV10.GRVector3 mCameraPosition;

    /// <summary>
    /// Rotation centre in model units for Pref_sonar_3DRotCenter 1 to 3: the model centre or the
    /// selected object's base point.
    /// </summary>
    public sonar.ext3D ctrModel;

    /// <summary>
    /// Accumulated arc-ball rotation of the mouse drags (row vectors, so a new drag step is
    /// multiplied on the right).
    /// </summary>
    public sonar.Matrix3D mAB = new sonar.Matrix3D();

    /// <summary>
    /// mAB as the 16 values m11..m44 that Paint hands to glMultMatrixd.
    /// </summary>
    public double[] mArcBall = {1.0, 0.0, 0.0, 0.0,
                                0.0, 1.0, 0.0, 0.0,
                                0.0, 0.0, 1.0, 0.0,
                                0.0, 0.0, 0.0, 1.0};

    /// <summary>
    /// Segments of a full circle for cylinders, disks, tori and spring windings.
    /// </summary>
    private int circleResolution = 32;

    // mouse position in client pixels: the current one, the one of the last move and the one of
    // the button press
    private int mouse_x, mouse_y;
    private int old_mouse_x, old_mouse_y;
    private int startMouse_x, startMouse_y;
    // a button is held in the 3D view, so moves drag
    private bool stillDown;
    // axis (vAxis) and angle (rad) of the last arc-ball drag step
    private sonar.ext3D vAxis;
    private double angle;

    // This program loads no texture and builds no shader program: mGRTexture stays null and
    // mShaderProgramHandle 0 (no program).
    private ELRARIO.GRV10.GRTexture mGRTexture;
    private int mShaderProgramHandle;

    /// <summary>
    /// Called by the GRControl once its OpenGL context is ready. The view needs no set-up there:
    /// it loads no texture or shader program, and the camera and arc-ball values above are
    /// valid from the start.
    /// </summary>
    public void OpenGLStarted(ELRARIO.GRV10.GRControl grControl) {
    }
}
