// Stand-in for ELRARIO.GRV10.GRVector3 of the ELRARIO GRV10 OpenGL library, which is not part
// of this project. It only holds three numbers; it draws nothing.
namespace ELRARIO.GRV10
{
    /// <summary>
    /// Three float components; the 3D view keeps its camera position in one
    /// (GRExampleHandlerTypeA.mCameraPosition).
    /// </summary>
    public struct GRVector3
    {
        public float mX;
        public float mY;
        public float mZ;
    }
}
