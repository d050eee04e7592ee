// Stand-in for the OpenGL constant classes OpenGL.GCoption, OpenGL.GCprimitive, OpenGL.GCquadric
// and OpenGL.GCtexture that came with the ELRARIO GRV10 OpenGL library, which is not part of this
// project. It draws nothing: it only names the enumerants GRExampleHandlerTypeA.Paint passes to
// the GR stand-in, with the same values as ELRARIO.GRV10.GRConstants.
using ELRARIO.GRV10;

public static class OpenGL
{
    public static class GCoption
    {
        public const int GL_AMBIENT = GRConstants.GL_AMBIENT;
        public const int GL_BACK = GRConstants.GL_BACK;
        public const int GL_BLEND = GRConstants.GL_BLEND;
        public const int GL_CCW = GRConstants.GL_CCW;
        public const int GL_COLOR_BUFFER_BIT = GRConstants.GL_COLOR_BUFFER_BIT;
        public const int GL_COLOR_MATERIAL = GRConstants.GL_COLOR_MATERIAL;
        public const int GL_CULL_FACE = GRConstants.GL_CULL_FACE;
        public const int GL_DEPTH_BUFFER_BIT = GRConstants.GL_DEPTH_BUFFER_BIT;
        public const int GL_DEPTH_TEST = GRConstants.GL_DEPTH_TEST;
        public const int GL_DIFFUSE = GRConstants.GL_DIFFUSE;
        public const int GL_LEQUAL = GRConstants.GL_LEQUAL;
        public const int GL_LIGHT0 = GRConstants.GL_LIGHT0;
        public const int GL_LIGHTING = GRConstants.GL_LIGHTING;
        public const int GL_LIGHT_MODEL_AMBIENT = GRConstants.GL_LIGHT_MODEL_AMBIENT;
        public const int GL_MODELVIEW = GRConstants.GL_MODELVIEW;
        public const int GL_NORMALIZE = GRConstants.GL_NORMALIZE;
        public const int GL_ONE_MINUS_SRC_ALPHA = GRConstants.GL_ONE_MINUS_SRC_ALPHA;
        public const int GL_POSITION = GRConstants.GL_POSITION;
        public const int GL_PROJECTION = GRConstants.GL_PROJECTION;
        public const int GL_SHININESS = GRConstants.GL_SHININESS;
        public const int GL_SPECULAR = GRConstants.GL_SPECULAR;
        public const int GL_SRC_ALPHA = GRConstants.GL_SRC_ALPHA;
    }

    public static class GCprimitive
    {
        public const int GL_LINES = GRConstants.GL_LINES;
        public const int GL_LINE_LOOP = GRConstants.GL_LINE_LOOP;
        public const int GL_LINE_STRIP = GRConstants.GL_LINE_STRIP;
        public const int GL_QUADS = GRConstants.GL_QUADS;
        public const int GL_QUAD_STRIP = GRConstants.GL_QUAD_STRIP;
        public const int GL_POLYGON = GRConstants.GL_POLYGON;
    }

    public static class GCquadric
    {
        public const int GLU_SILHOUETTE = GRConstants.GLU_SILHOUETTE;
        public const int GLU_OUTSIDE = GRConstants.GLU_OUTSIDE;
        public const int GLU_INSIDE = GRConstants.GLU_INSIDE;
    }

    public static class GCtexture
    {
        public const int GL_TEXTURE_2D = 0x0DE1;
    }
}
