using System;

namespace sonar
{
    /// <summary>
    /// 4x4 transformation matrix of the model (rotation matrices RT / RT_INV, inertia, camera).
    /// Points are row vectors: TransformCoord(p) = p * M, so the translation stands in m41..m43
    /// and the matrix can be handed to OpenGL in the order m11..m44. A product A * B applies A
    /// first, then B.
    /// </summary>
    public class Matrix3D
    {
        public double m11, m12, m13, m14;
        public double m21, m22, m23, m24;
        public double m31, m32, m33, m34;
        public double m41, m42, m43, m44;

        public Matrix3D()
        {
            Reset();
        }

        /// <summary>
        /// Sets the matrix to the identity.
        /// </summary>
        public void Reset()
        {
            Coefficients(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        /// <summary>
        /// Sets all 16 coefficients, row by row.
        /// </summary>
        public void Coefficients(double a11, double a12, double a13, double a14,
                                 double a21, double a22, double a23, double a24,
                                 double a31, double a32, double a33, double a34,
                                 double a41, double a42, double a43, double a44)
        {
            m11 = a11; m12 = a12; m13 = a13; m14 = a14;
            m21 = a21; m22 = a22; m23 = a23; m24 = a24;
            m31 = a31; m32 = a32; m33 = a33; m34 = a34;
            m41 = a41; m42 = a42; m43 = a43; m44 = a44;
        }

        /// <summary>
        /// Coefficient in row i, column j; both count from 1.
        /// </summary>
        public double Get_Coeff(int i, int j)
        {
            switch (4 * (i - 1) + (j - 1))
            {
                case 0: return m11;
                case 1: return m12;
                case 2: return m13;
                case 3: return m14;
                case 4: return m21;
                case 5: return m22;
                case 6: return m23;
                case 7: return m24;
                case 8: return m31;
                case 9: return m32;
                case 10: return m33;
                case 11: return m34;
                case 12: return m41;
                case 13: return m42;
                case 14: return m43;
                case 15: return m44;
                default: throw new ArgumentOutOfRangeException();
            }
        }

        public void Set_Coeff(int i, int j, double value)
        {
            switch (4 * (i - 1) + (j - 1))
            {
                case 0: m11 = value; break;
                case 1: m12 = value; break;
                case 2: m13 = value; break;
                case 3: m14 = value; break;
                case 4: m21 = value; break;
                case 5: m22 = value; break;
                case 6: m23 = value; break;
                case 7: m24 = value; break;
                case 8: m31 = value; break;
                case 9: m32 = value; break;
                case 10: m33 = value; break;
                case 11: m34 = value; break;
                case 12: m41 = value; break;
                case 13: m42 = value; break;
                case 14: m43 = value; break;
                case 15: m44 = value; break;
                default: throw new ArgumentOutOfRangeException();
            }
        }

        public void CopyCoeffFrom(Matrix3D m)
        {
            Coefficients(m.m11, m.m12, m.m13, m.m14, m.m21, m.m22, m.m23, m.m24,
                         m.m31, m.m32, m.m33, m.m34, m.m41, m.m42, m.m43, m.m44);
        }

        public Matrix3D Clone()
        {
            Matrix3D m = new Matrix3D();
            m.CopyCoeffFrom(this);
            return m;
        }

        /// <summary>
        /// This matrix becomes the product a * b (a applied first).
        /// </summary>
        public void Multiply(Matrix3D a, Matrix3D b)
        {
            CopyCoeffFrom(a * b);
        }

        public static Matrix3D operator *(Matrix3D a, Matrix3D b)
        {
            Matrix3D c = new Matrix3D();
            for (int i = 1; i <= 4; i++)
            {
                for (int j = 1; j <= 4; j++)
                {
                    double s = 0.0;
                    for (int k = 1; k <= 4; k++)
                    {
                        s += a.Get_Coeff(i, k) * b.Get_Coeff(k, j);
                    }
                    c.Set_Coeff(i, j, s);
                }
            }
            return c;
        }

        public void Transpose()
        {
            Coefficients(m11, m21, m31, m41, m12, m22, m32, m42, m13, m23, m33, m43, m14, m24, m34, m44);
        }

        /// <summary>
        /// Inverts the matrix in place (Gauss-Jordan with pivot search). A singular matrix is left
        /// unchanged and false is returned.
        /// </summary>
        public bool Invert()
        {
            double[,] a = new double[4, 8];
            int i, j, k;
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    a[i, j] = Get_Coeff(i + 1, j + 1);
                }
                a[i, i + 4] = 1.0;
            }
            for (k = 0; k < 4; k++)
            {
                int p = k;
                for (i = k + 1; i < 4; i++)
                {
                    if (Math.Abs(a[i, k]) > Math.Abs(a[p, k])) p = i;
                }
                if (Math.Abs(a[p, k]) < 1e-300) return false;
                for (j = 0; j < 8; j++)
                {
                    double t = a[k, j]; a[k, j] = a[p, j]; a[p, j] = t;
                }
                double d = a[k, k];
                for (j = 0; j < 8; j++) a[k, j] /= d;
                for (i = 0; i < 4; i++)
                {
                    if (i == k) continue;
                    double f = a[i, k];
                    if (f == 0.0) continue;
                    for (j = 0; j < 8; j++) a[i, j] -= f * a[k, j];
                }
            }
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                {
                    Set_Coeff(i + 1, j + 1, a[i, j + 4]);
                }
            }
            return true;
        }

        /// <summary>
        /// Rotation about the x axis by angle (rad); the matrix is set to this rotation.
        /// </summary>
        public void RotX(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Coefficients(1, 0, 0, 0, 0, c, -s, 0, 0, s, c, 0, 0, 0, 0, 1);
        }

        public void RotY(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Coefficients(c, 0, s, 0, 0, 1, 0, 0, -s, 0, c, 0, 0, 0, 0, 1);
        }

        public void RotZ(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Coefficients(c, -s, 0, 0, s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        /// <summary>
        /// Rotation by the angles of ang.x, ang.y, ang.z: a point is turned about z first, then
        /// about y, then about x (Microbe.setupSpringGeometry builds its axis this way).
        /// </summary>
        public void RotXYZ(double angX, double angY, double angZ)
        {
            Matrix3D x = new Matrix3D(), y = new Matrix3D(), z = new Matrix3D();
            x.RotX(angX);
            y.RotY(angY);
            z.RotZ(angZ);
            CopyCoeffFrom(z * y * x);
        }

        /// <summary>
        /// The inverse of RotXYZ with the same angles.
        /// </summary>
        public void RotInvXYZ(double angX, double angY, double angZ)
        {
            Matrix3D x = new Matrix3D(), y = new Matrix3D(), z = new Matrix3D();
            x.RotX(-angX);
            y.RotY(-angY);
            z.RotZ(-angZ);
            CopyCoeffFrom(x * y * z);
        }

        /// <summary>
        /// The angles that RotXYZ turns back into this rotation (angles.y within -pi/2..pi/2).
        /// </summary>
        public void getAnglesFromMatrix(out ext3D angles)
        {
            angles.inUse = true;
            double sy = -m31;
            if (sy > 1.0) sy = 1.0;
            if (sy < -1.0) sy = -1.0;
            angles.y = Math.Asin(sy);
            if (Math.Abs(sy) < 1.0 - 1e-12)
            {
                angles.x = Math.Atan2(m32, m33);
                angles.z = Math.Atan2(m21, m11);
            }
            else
            {
                // gimbal lock: only the sum or difference of x and z is defined; x is taken as 0
                angles.x = 0.0;
                angles.z = Math.Atan2(-m12, m22);
            }
        }

        /// <summary>
        /// Rotation by angle (rad) about the axis through the origin in direction axis, turning
        /// points counter-clockwise seen from the axis tip (the arc-ball drag turns the model with
        /// the mouse); for axis (1,0,0) it is RotX(-angle). The matrix is set to this rotation.
        /// </summary>
        public void Rot_Angle_Axis(ext3D axis, double angle)
        {
            double len = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            if (len == 0.0)
            {
                Reset();
                return;
            }
            double x = axis.x / len, y = axis.y / len, z = axis.z / len;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1.0 - c;
            Coefficients(t * x * x + c, t * x * y + s * z, t * x * z - s * y, 0,
                         t * x * y - s * z, t * y * y + c, t * y * z + s * x, 0,
                         t * x * z + s * y, t * y * z - s * x, t * z * z + c, 0,
                         0, 0, 0, 1);
        }

        /// <summary>
        /// Returns the rotation that turns the local z axis onto the direction of v (first about
        /// x, then about y). A zero vector gives the identity.
        /// </summary>
        public Matrix3D MatrixOfVector(ext3D v)
        {
            Matrix3D rx = new Matrix3D(), ry = new Matrix3D();
            double len = Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            if (len == 0.0)
            {
                return rx;
            }
            rx.RotX(Math.Asin(v.y / len));
            ry.RotY(-Math.Atan2(v.x, v.z));
            return rx * ry;
        }

        /// <summary>
        /// Transforms the point p (row vector, w = 1) and divides by the resulting w.
        /// </summary>
        public ext3D TransformCoord(ext3D p)
        {
            ext3D q;
            double w = p.x * m14 + p.y * m24 + p.z * m34 + m44;
            q.x = p.x * m11 + p.y * m21 + p.z * m31 + m41;
            q.y = p.x * m12 + p.y * m22 + p.z * m32 + m42;
            q.z = p.x * m13 + p.y * m23 + p.z * m33 + m43;
            if (w != 0.0 && w != 1.0)
            {
                q.x /= w;
                q.y /= w;
                q.z /= w;
            }
            q.inUse = p.inUse;
            return q;
        }
    }
}
