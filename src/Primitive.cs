/*
 * setupNewSphere and setupNewQuader ignore all of their arguments, store nothing and always return
 * true.
 */
using System.Windows.Forms;

namespace sonar
{
    public class Primitive
    {
        public bool setupNewSphere(double cx, double cy, double cz, double R, int primNr)
        {
            return true;
        }

        public bool setupNewQuader(double cx, double cy, double cz, double dx, double dy, double dz, int primNr)
        {
            return true;
        }
    }
}
