// Stand-in for ELRARIO.GRV10.GRConstants of the ELRARIO GRV10 OpenGL library, which is not part
// of this project. It draws nothing: it only names the OpenGL/GLU enumerants the 3D view passes
// to the GR stand-in, with their values from the OpenGL 1.x and GLU specifications.
namespace ELRARIO.GRV10
{
    public static class GRConstants
    {
        // primitives (glBegin)
        public const int GL_LINES = 0x0001;
        public const int GL_LINE_LOOP = 0x0002;
        public const int GL_LINE_STRIP = 0x0003;
        public const int GL_QUADS = 0x0007;
        public const int GL_QUAD_STRIP = 0x0008;
        public const int GL_POLYGON = 0x0009;

        // glClear masks
        public const int GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const int GL_COLOR_BUFFER_BIT = 0x00004000;

        // depth, culling, blending
        public const int GL_LEQUAL = 0x0203;
        public const int GL_SRC_ALPHA = 0x0302;
        public const int GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        public const int GL_BACK = 0x0405;
        public const int GL_CCW = 0x0901;
        public const int GL_CULL_FACE = 0x0B44;
        public const int GL_LIGHTING = 0x0B50;
        public const int GL_LIGHT_MODEL_AMBIENT = 0x0B53;
        public const int GL_COLOR_MATERIAL = 0x0B57;
        public const int GL_DEPTH_TEST = 0x0B71;
        public const int GL_NORMALIZE = 0x0BA1;
        public const int GL_BLEND = 0x0BE2;

        // lights and materials
        public const int GL_AMBIENT = 0x1200;
        public const int GL_DIFFUSE = 0x1201;
        public const int GL_SPECULAR = 0x1202;
        public const int GL_POSITION = 0x1203;
        public const int GL_SHININESS = 0x1601;
        public const int GL_LIGHT0 = 0x4000;

        // matrices
        public const int GL_MODELVIEW = 0x1700;
        public const int GL_PROJECTION = 0x1701;

        // pixel transfer (glReadPixels)
        public const int GL_FLOAT = 0x1406;
        public const int GL_DEPTH_COMPONENT = 0x1902;
        public const int GL_RGB = 0x1907;
        public const int GL_UNSIGNED_BYTE_3_3_2 = 0x8032;

        // GLU quadrics
        public const int GLU_SILHOUETTE = 100013;
        public const int GLU_OUTSIDE = 100020;
        public const int GLU_INSIDE = 100021;
    }
}
