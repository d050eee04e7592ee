/*
 * Holds one triangle vertex's position, normal, RGBA color and 2D texture coordinates as plain
 * public fields.
 */
namespace ELRARIO.GRV10
{
    public struct GRTriangleVertex
    {
        public GRVector3             mPosition;
        public GRVector3             mNormal;
        public GRColorRGBA           mColor;
        public GRTextureCoordinates2 mTextureCoordinates;
    }
}
