// Stand-in for ELRARIO.GRV10.GRColorRGBA of the ELRARIO GRV10 OpenGL library, which is not part
// of this project. It draws nothing. Only GRTriangleVertex names this type and no code reads its
// components, so the stand-in declares none.
namespace ELRARIO.GRV10
{
    public struct GRColorRGBA
    {
    }
}
