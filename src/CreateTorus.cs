using System;

namespace sonar
{
    /// <summary>
    /// Creates a full torus (TORUS microbe) from its two radii, as the TORUS case of
    /// CreatePrimitive_NullPos does: centred on the origin, ring in the x-y plane, density 1.
    /// </summary>
    public class CreateTorus
    {
        /// <summary>
        /// create a full torus from parameters; the new body is Model.lastMicrobe
        /// </summary>
        /// <param name="R">R: the radius of the torus to the center of the rod</param>
        /// <param name="r">r: the radius of the rod-section</param>
        /// <returns></returns>
        public static bool CreateTorusFromParam(double R, double r)
        {
            double ro, V;

            // make new Microbe ----------------------------------------------------------
            Model.objM.Add(new Microbe(Model.microbeID = Model.microbeID + 1));
            Model.lastMicrobe = Model.objM.Count - 1;           // setup last element of structure
            Model.objM[Model.lastMicrobe].setupNew();

            Model.objM[Model.lastMicrobe].name = "TORUS";
            Model.objM[Model.lastMicrobe].primType = primitiveType.TORUS;
            Model.objM[Model.lastMicrobe].primData.primType = primitiveType.TORUS;
            Model.objM[Model.lastMicrobe].primData.radius = R;
            Model.objM[Model.lastMicrobe].primData.radius2 = r;
            // A full torus is stored with a sweep of 2π.
            Model.objM[Model.lastMicrobe].primData.sweepAngle = 2.0 * Math.PI;
            Model.objM[Model.lastMicrobe].objSize = R + r;

            // Pappus: V = 2πR × πr²
            Model.objM[Model.lastMicrobe].ro = ro = 1.0;
            Model.objM[Model.lastMicrobe].V = V = 2.0 * R * Math.PI * r * r * Math.PI;
            Model.objM[Model.lastMicrobe].M = ro * V;
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;

            //if new microbe was selected before, call windows onto tree
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            }
            return true;
        }
    }
}
