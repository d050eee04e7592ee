using System;
using Xunit;

namespace sonar.Tests
{
    public class Matrix3DTests
    {
        private static ext3D P(double x, double y, double z)
        {
            return new ext3D(x, y, z);
        }

        /// <summary>
        /// Each coordinate is rounded to 9 decimal places before comparing, which absorbs the
        /// rounding error from sin and cos.
        /// </summary>
        private static void Near(ext3D e, ext3D a)
        {
            Assert.Equal(e.x, a.x, 9);
            Assert.Equal(e.y, a.y, 9);
            Assert.Equal(e.z, a.z, 9);
        }

        [Fact]
        public void ResetGivesIdentityAndTransformAddsTranslationRow()
        {
            Matrix3D m = new Matrix3D();
            m.RotZ(1.0);
            m.Reset();
            // Reset must discard the earlier rotation completely, so the point comes back
            // unchanged.
            Near(P(1, 2, 3), m.TransformCoord(P(1, 2, 3)));

            // rows 1-3 scale x by 2, row 4 moves by (10, 20, 30): (1,2,3) -> (12, 22, 33)
            m.Coefficients(2, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10, 20, 30, 1);
            Near(P(12, 22, 33), m.TransformCoord(P(1, 2, 3)));
            // Get_Coeff counts rows and columns from 1, in the order Coefficients takes them: row
            // 4, column 3 is the z translation, 30.
            Assert.Equal(30.0, m.Get_Coeff(4, 3));
        }

        [Fact]
        public void ProductAppliesLeftFactorFirst()
        {
            Matrix3D rz = new Matrix3D(), rx = new Matrix3D();
            rz.RotZ(Math.PI / 2);   // (1,0,0) -> (0,-1,0)
            rx.RotX(Math.PI / 2);   // (0,-1,0) -> (0,0,1)
            Near(P(0, -1, 0), rz.TransformCoord(P(1, 0, 0)));
            // A point is a row vector multiplied from the left, so in rz * rx the rz factor acts
            // first.
            Near(P(0, 0, 1), (rz * rx).TransformCoord(P(1, 0, 0)));
            // the other order: (1,0,0) stays under rx, then -> (0,-1,0)
            Near(P(0, -1, 0), (rx * rz).TransformCoord(P(1, 0, 0)));

            Matrix3D m = new Matrix3D();
            // Multiply(a, b) stores the same product as a * b.
            m.Multiply(rz, rx);
            Near(P(0, 0, 1), m.TransformCoord(P(1, 0, 0)));
        }

        [Fact]
        public void InvertUndoesRotationAndTranslation()
        {
            Matrix3D m = new Matrix3D();
            m.RotXYZ(0.3, -0.7, 1.1);
            // m41..m43 are the translation row, so the inverse has to undo a shift as well as the
            // rotation.
            m.m41 = 5; m.m42 = -2; m.m43 = 1;
            Matrix3D inv = m.Clone();
            Assert.True(inv.Invert());
            Near(P(1, 2, 3), inv.TransformCoord(m.TransformCoord(P(1, 2, 3))));

            Matrix3D rinv = new Matrix3D();
            rinv.RotInvXYZ(0.3, -0.7, 1.1);
            Matrix3D r = new Matrix3D();
            r.RotXYZ(0.3, -0.7, 1.1);
            Near(P(4, 5, 6), rinv.TransformCoord(r.TransformCoord(P(4, 5, 6))));

            Matrix3D singular = new Matrix3D();
            singular.Coefficients(0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            // A zero first row makes the determinant zero, so Invert reports failure.
            Assert.False(singular.Invert());
        }

        [Fact]
        public void AnglesComeBackFromRotXYZ()
        {
            Matrix3D m = new Matrix3D();
            m.RotXYZ(0.4, -0.5, 2.0);
            ext3D a;
            m.getAnglesFromMatrix(out a);
            Near(P(0.4, -0.5, 2.0), a);

            // the spring set-up turns local z onto its axis: first about y by ang.y, then about x
            m.RotXYZ(Math.PI / 2, 0, 0);
            Near(P(0, 1, 0), m.TransformCoord(P(0, 0, 1)));
        }

        [Fact]
        public void MatrixOfVectorTurnsZOntoDirection()
        {
            Matrix3D m = new Matrix3D().MatrixOfVector(P(2, 3, 6)); // length 7
            // The length of (2, 3, 6) is sqrt(4 + 9 + 36) = 7, so unit z maps onto the direction
            // divided by 7.
            Near(P(2.0 / 7, 3.0 / 7, 6.0 / 7), m.TransformCoord(P(0, 0, 1)));
        }
    }
}
