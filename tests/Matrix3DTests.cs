/*
 * Checks Matrix3D's convention that a point is a row vector multiplied by the matrix. Under that
 * convention the fourth row holds the translation, and in a product the left factor acts first.
 * The facts build matrices with Reset, Coefficients and the Rot methods, transform points, and
 * compare the results through Near. The last fact checks calc2D's circle-against-group
 * intersection instead, on two line elements added to Model's static element table. Those elements
 * are switched off again afterwards.
 */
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
        /// Compares each component rounded to nine decimals, so the small error left by sin and cos
        /// in the rotations does not fail a fact.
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
            // A rotation is set first so that Reset has real content to clear, and the identity
            // check does not depend on what the constructor leaves.
            m.RotZ(1.0);
            m.Reset();
            Near(P(1, 2, 3), m.TransformCoord(P(1, 2, 3)));

            // rows 1-3 scale x by 2, row 4 moves by (10, 20, 30): (1,2,3) -> (12, 22, 33)
            m.Coefficients(2, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10, 20, 30, 1);
            Near(P(12, 22, 33), m.TransformCoord(P(1, 2, 3)));
            // Get_Coeff counts rows and columns from 1, so (4, 3) is the z part of the translation
            // row: 30.
            Assert.Equal(30.0, m.Get_Coeff(4, 3));
        }

        [Fact]
        public void ProductAppliesLeftFactorFirst()
        {
            Matrix3D rz = new Matrix3D(), rx = new Matrix3D();
            rz.RotZ(Math.PI / 2);   // (1,0,0) -> (0,-1,0)
            rx.RotX(Math.PI / 2);   // (0,-1,0) -> (0,0,1)
            Near(P(0, -1, 0), rz.TransformCoord(P(1, 0, 0)));
            // With rz on the left, rz acts first: (1,0,0) becomes (0,-1,0), and rx then turns that
            // into (0,0,1).
            Near(P(0, 0, 1), (rz * rx).TransformCoord(P(1, 0, 0)));
            // the other order: (1,0,0) stays under rx, then -> (0,-1,0)
            Near(P(0, -1, 0), (rx * rz).TransformCoord(P(1, 0, 0)));

            Matrix3D m = new Matrix3D();
            // Multiply(rz, rx) stores in m the same product that the operator returns, with the
            // same order of factors.
            m.Multiply(rz, rx);
            Near(P(0, 0, 1), m.TransformCoord(P(1, 0, 0)));
        }

        [Fact]
        public void InvertUndoesRotationAndTranslation()
        {
            Matrix3D m = new Matrix3D();
            m.RotXYZ(0.3, -0.7, 1.1);
            // Setting the fourth row after the rotation adds a translation of (5, -2, 1), so
            // Invert has to undo both the turn and the shift.
            m.m41 = 5; m.m42 = -2; m.m43 = 1;
            // Invert works in place and reports success, so a clone is inverted while m stays
            // intact for the forward transform.
            Matrix3D inv = m.Clone();
            Assert.True(inv.Invert());
            Near(P(1, 2, 3), inv.TransformCoord(m.TransformCoord(P(1, 2, 3))));

            Matrix3D rinv = new Matrix3D();
            // RotInvXYZ builds the inverse turn straight from the angles given to RotXYZ, without
            // a general inversion; applied after r, it must return the point.
            rinv.RotInvXYZ(0.3, -0.7, 1.1);
            Matrix3D r = new Matrix3D();
            r.RotXYZ(0.3, -0.7, 1.1);
            Near(P(4, 5, 6), rinv.TransformCoord(r.TransformCoord(P(4, 5, 6))));

            Matrix3D singular = new Matrix3D();
            // A zero first row makes the determinant zero, so Invert has to report failure instead
            // of producing a matrix.
            singular.Coefficients(0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            Assert.False(singular.Invert());
        }

        [Fact]
        public void AnglesComeBackFromRotXYZ()
        {
            Matrix3D m = new Matrix3D();
            m.RotXYZ(0.4, -0.5, 2.0);
            ext3D a;
            // The angles read back must equal those passed to RotXYZ, in the same x, y, z order.
            m.getAnglesFromMatrix(out a);
            Near(P(0.4, -0.5, 2.0), a);

            // the spring set-up turns local z onto its axis: first about y by ang.y, then about x
            m.RotXYZ(Math.PI / 2, 0, 0);
            Near(P(0, 1, 0), m.TransformCoord(P(0, 0, 1)));
        }

        [Fact]
        public void MatrixOfVectorTurnsZOntoDirection()
        {
            // MatrixOfVector returns the matrix, so it can be used straight after new; sqrt(4 + 9
            // + 36) = 7 gives the expected unit direction.
            Matrix3D m = new Matrix3D().MatrixOfVector(P(2, 3, 6)); // length 7
            Near(P(2.0 / 7, 3.0 / 7, 6.0 / 7), m.TransformCoord(P(0, 0, 1)));
        }

        // a raw line element as the contour import makes one; returns its index
        private static int Line(double x1, double y1, double x2, double y2)
        {
            // The element ID is incremented before the element is built, so every element gets a
            // fresh number, and lastobjED is moved to the new last index.
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.lastobjED = Model.objED.Count - 1;
            Model.objED[Model.lastobjED].setupNewLine(x1, y1, 0.0, x2, y2, 0.0);
            return Model.lastobjED;
        }

        [Fact]
        public void CircleMeetingAGroupOnceThenTwiceKeepsTheFirstHit()
        {
            TestApp.Start();
            // the circle r = 1 about the origin meets the first line once, the second twice
            int a = Line(0.5, -5.0, 0.5, -0.5), b = Line(-5.0, 0.0, 5.0, 0.0);
            // The next and prev indices chain a to b, so the two lines form one group; the call
            // below starts that group at b.
            Model.objED[a].nextElemIdx = b;
            Model.objED[b].prevElemIdx = a;
            try
            {
                ext2D p1, p2;
                // Line a (x = 0.5) meets the circle at y = -sqrt(1 - 0.25) = -sqrt(0.75). Line b
                // (y = 0) meets it at x = ±1, so p2 is checked only through its absolute value.
                Assert.Equal(2, Model.calc2D.Circle_d_Group_2D_PE(0.0, 0.0, 1.0, b, out p1, out p2));
                Assert.Equal(0.5, p1.x, 9);
                Assert.Equal(-Math.Sqrt(0.75), p1.y, 9);
                Assert.Equal(1.0, Math.Abs(p2.x), 9);
                Assert.Equal(0.0, p2.y, 9);
            }
            finally
            {
                // Runs even when an assertion fails, so the two elements never stay in use for
                // later tests.
                Model.objED[a].inUse = false;
                Model.objED[b].inUse = false;
            }
        }
    }
}
