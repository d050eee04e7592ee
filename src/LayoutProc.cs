namespace sonar
{
    /// <summary>
    /// Applies one of the standard window layouts (Model.setup_StandardLayout_1/2/3).
    /// </summary>
    public static class LayoutProc
    {
        /// <summary>
        /// The same choice as Form1_Load makes: 2 and 3 pick their layouts, any other index
        /// layout 1. The Model constructor calls this before Form1_Load has created the Object
        /// Tool, the Macro Tool, the 3D window and the views; there is nothing to arrange then,
        /// and Form1_Load applies the layout itself once they exist.
        /// </summary>
        public static void setLayout(int layoutIdx)
        {
            if (Model.objectTool == null || Model.macroTool == null || Model.openGLwnd == null
                || Model.viewWindow.Count <= Model.lastViewWindow)
                return;

            switch (layoutIdx)
            {
                case 1:
                    Model.setup_StandardLayout_1();
                    break;
                case 2:
                    Model.setup_StandardLayout_2();
                    break;
                case 3:
                    Model.setup_StandardLayout_3();
                    break;
                default:
                    Model.setup_StandardLayout_1();
                    break;
            }
        }
    }
}
