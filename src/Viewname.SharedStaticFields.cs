/*
 * Declares static fields of the Viewname form, so every open instance shares one copy of each
 * value.
 */
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname :System.Windows.Forms.Form
    {
        public static int viewNr = 0;
        private static bool shiftKeyPressed = false;
        private static bool arrowKeyPressed = false;
        private static int mode = 0;
    }
}
