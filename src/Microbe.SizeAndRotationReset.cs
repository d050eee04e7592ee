using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Snap search for a dragged object (Model.Translate.cs, on mouse release). The snap methods are
        /// tried in the order they are declared (Microbe.AssemblyFindCoord.cs, then Microbe3D.cs); the first one
        /// that finds a target gives the move in vec and true. Each method tests only its own
        /// primitive types and returns false with vec at zero otherwise.
        /// </summary>
        public bool Assembly_FindCoord(int viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            if (Assembly_FindCoord_Plane(viewNr, startMouse, mouse, out vec)) return true;
            if (Assembly_FindCoord_inLine2(viewNr, startMouse, mouse, out vec)) return true;
            if (Assembly_FindCoord_Hole_Hole(viewNr, startMouse, mouse, out vec)) return true;
            if (Assembly_FindCoord_Cylinder_Hole(viewNr, startMouse, mouse, out vec)) return true;
            if (Assembly_FindCoord_Frontside(viewNr, startMouse, mouse, out vec)) return true;
            return Assembly_FindCoord_CircleArc(viewNr, startMouse, mouse, out vec);
        }

        /// <summary>
        /// Sets objSize of object oNr to the space diagonal of its bounding box primData.size, the
        /// measure ExtrudeObj_putData uses for extruded prisms; 0.01 is added there as well, so a
        /// degenerate outline does not get size zero.
        /// </summary>
        public void setObjSize(int oNr)
        {
            ext3D s = Model.objM[oNr].primData.size;
            Model.objM[oNr].objSize = Math.Sqrt(s.x * s.x + s.y * s.y + s.z * s.z) + 0.01;
        }

        /// <summary>
        /// Sets the rotation of object objNr back to none (RT and RT_INV to the identity), with an
        /// undo record of the old orientation, as CreateActuator.ResetActuatorRotation does for
        /// actuators.
        /// </summary>
        public void ResetObjRotation(int objNr)
        {
            Matrix3D RT0_, RT1_;
            ext3D base_;

            RT0_ = new Matrix3D(); RT0_.Reset();
            RT1_ = new Matrix3D(); RT1_.Reset();
            RT0_.CopyCoeffFrom(Model.objM[objNr].RT);
            base_ = Model.objM[objNr].bPt;
            //Undo old record (old rotation)
            Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, objNr, objNr, base_, base_, RT0_, RT1_, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);

            Model.objM[objNr].RT.Reset();
            Model.objM[objNr].RT_INV.Reset();
            Model.objM[objNr].RT_INV.Invert();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// Edit > Edit Object > Reset All Rotations (called through objM[0]): resets the rotation
        /// of every selected object in use, each with its own undo record.
        /// </summary>
        public void ResetObjRotation2Zero()
        {
            int i;
            bool found = false;

            for (i = 1; i <= Model.lastMicrobe; i++)
            {
                if (Model.objM[i].inUse && Model.objM[i].selected)
                {
                    ResetObjRotation(i);
                    found = true;
                }
            }
            if (!found)
            {
                MessageBox.Show("please select an object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
