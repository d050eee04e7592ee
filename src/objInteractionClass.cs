/*
 * Plain data holders for object interaction: contact point, vectors, orientation, depth, area,
 * force and collision flag, plus per-edge cuboid flags and segments.
 */
namespace sonar
{
    public class objInteractionParam
    {
        public ext3D iPt;
        public ext3D iActVector;
        public ext3D tangentVector;
        public int orient;
        public double depth, area, force;
        public bool collision;
    }
    public class objInteractionData_Cuboid
    {
        public bool[] edgeInteraction = new bool[13];
        public PointPair[] edgeSegment = new PointPair[13];
    }
}
