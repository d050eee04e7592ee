using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// One automatic control link: a receiver variable on one object driven by a sender variable on
    /// another, with a direction.
    /// </summary>
    public class CtrlSystem_Auto
    {
        public int receiver_ObjNr; // Receiver Object
        public int receiver_Var; // Receiver variable e.g. Object.BallSpeed
        public int receiver_Component; // in case the variable addresses vectors e.g. Speed[2].X
        public double receiver_ActualValue; // Ist-Wert as read from Receiver
        public double receiver_SollValue; // Soll-Wert as connected

        public int sender_ObjNr; // Sender Object
        public int sender_Var; // Sender variable displayed as Object.Varname[Component]
        public int sender_Component; // only for vectors
        public double sender_ActualValue; // Ist-Wert as read from Sender
        public double sender_StartValue;  // Normalised with StartValue

        public int direction; // direction of the link, e.g. (-) Object <- S... (out) Object -> S...
        public bool inUse;
        public bool activated;

        public static bool CreateNew(int o1, int var1, int c1, double val1, double soll, int o2, int var2, int c2, double val2, double start, int dir)
        {
            Model.ctrlSytem_auto.Add(new CtrlSystem_Auto());
            // The new link is always the last list entry, so its index is Count - 1; this index is
            // then handed to the tree view, so it must be set before any field is filled or the
            // view is told.
            Model.lastCtrlSystem_Auto = Model.ctrlSytem_auto.Count - 1;

            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].receiver_ObjNr = o1;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].receiver_Var = var1;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].receiver_Component = c1;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].receiver_ActualValue = val1;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].receiver_SollValue = soll;

            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].sender_ObjNr = o2;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].sender_Var = var2;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].sender_Component = c2;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].sender_ActualValue = val2;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].sender_StartValue = start;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].direction = dir;
            // A new link starts both in use and activated.
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].inUse = true;
            Model.ctrlSytem_auto[Model.lastCtrlSystem_Auto].activated = true;

            // The tree is only updated when the object tool is open; when it is closed, the link
            // exists only in the model.
            if (ObjectTool.Active) ObjectTool.treeView1_AddCtrlSystem_Auto(Model.lastCtrlSystem_Auto);

            // Always returns true; no input is checked, so duplicate or out-of-range object
            // numbers are stored as given.
            return true;
        }
    }


}
