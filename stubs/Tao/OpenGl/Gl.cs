// Stand-in for Tao.OpenGl.Gl of the Tao Framework, which is not part of this project. It draws
// nothing: it only names the enumerants GRExampleHandlerTypeA passes to the GR stand-in, with
// their values from the OpenGL 1.x specification.
namespace Tao.OpenGl
{
    public static class Gl
    {
        public const int GL_LINES = 0x0001;
        public const int GL_POLYGON = 0x0009;
        public const int GL_VIEWPORT = 0x0BA2;
        public const int GL_MODELVIEW_MATRIX = 0x0BA6;
        public const int GL_PROJECTION_MATRIX = 0x0BA7;
    }
}
