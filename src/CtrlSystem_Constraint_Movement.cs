namespace sonar
{
    /// <summary>
    /// One constraint movement of the control systems: it belongs to the object objNr. The records
    /// are kept in Model.ctrlSystem_ConMovPtr; slot 0 is made at start-up and is not used.
    /// </summary>
    public class CtrlSystem_Constraint_Movement
    {
        public int objNr; // constrained object (index into Model.objM)
        public bool inUse;
    }
}
