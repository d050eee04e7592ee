public partial class GRExampleHandlerTypeA {
    /// <summary>
    /// Shared by every caller, so switching it changes the axis drawing for the whole 3D view.
    /// </summary>
    public static bool Pref_openGL_drawAxisOfCoord = true;
}
