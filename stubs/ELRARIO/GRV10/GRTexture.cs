// Stand-in for ELRARIO.GRV10.GRTexture of the ELRARIO GRV10 OpenGL library, which is not part of
// this project. It draws nothing: the stand-in has no textures; the 3D view never loads one
// (GRExampleHandlerTypeA.mGRTexture stays null).
namespace ELRARIO.GRV10
{
    public class GRTexture
    {
        public void SetAsActiveTexture(GR gr)
        {
        }
    }
}
