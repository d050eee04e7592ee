// Stand-in for ELRARIO.GRV10.GR, the OpenGL/GLU call wrapper of the ELRARIO GRV10 OpenGL library,
// which is not part of this project. It draws nothing: the drawing calls (glBegin/glVertex, GLU
// quadrics, lights, materials, buffer swap) do nothing. It keeps the state the 3D view reads back:
// the viewport, the modelview and projection matrix stacks (glGetIntegerv/glGetDoublev,
// gluUnProject) and the clear colour and depth of the never drawn frame (glReadPixels).
using System;
using System.Collections.Generic;

namespace ELRARIO.GRV10
{
    public class GR
    {
        // pnames of glGetIntegerv / glGetDoublev (OpenGL 1.x values)
        private const int GL_VIEWPORT = 0x0BA2;
        private const int GL_MODELVIEW_MATRIX = 0x0BA6;
        private const int GL_PROJECTION_MATRIX = 0x0BA7;
        private const int GL_TRUE = 1;
        private const int GL_FALSE = 0;

        /// <summary>
        /// False: the stand-in has no shader program objects, so the 3D view takes its texture
        /// path (and has no texture either).
        /// </summary>
        public bool bglUseProgramObjectARB = false;

        private readonly int[] mViewport = new int[4];
        private readonly List<double[]> mModelviewStack = new List<double[]>();
        private readonly List<double[]> mProjectionStack = new List<double[]>();
        private List<double[]> mCurrentStack;
        private readonly float[] mClearColor = new float[4];
        private readonly float[] mFrameColor = new float[4];
        private float mFrameDepth = 1.0f;
        private int mLastHandle;

        public GR() : this(0, 0)
        {
        }

        /// <summary>
        /// Like an OpenGL context, the viewport starts as the size of the window it belongs to.
        /// </summary>
        internal GR(int width, int height)
        {
            mViewport[2] = width;
            mViewport[3] = height;
            mModelviewStack.Add(Identity());
            mProjectionStack.Add(Identity());
            mCurrentStack = mModelviewStack;
        }

        #region matrices (column-major, as OpenGL stores them)

        private static double[] Identity()
        {
            double[] m = new double[16];
            m[0] = m[5] = m[10] = m[15] = 1.0;
            return m;
        }

        /// <summary>
        /// a * b for column-major 4x4 matrices (element of row r, column c at [c * 4 + r]).
        /// </summary>
        private static double[] Multiply(double[] a, double[] b)
        {
            double[] c = new double[16];
            for (int col = 0; col < 4; col++)
            {
                for (int row = 0; row < 4; row++)
                {
                    double s = 0.0;
                    for (int k = 0; k < 4; k++)
                    {
                        s += a[k * 4 + row] * b[col * 4 + k];
                    }
                    c[col * 4 + row] = s;
                }
            }
            return c;
        }

        /// <summary>
        /// Inverse by Gauss-Jordan elimination with pivot search; null if m is singular.
        /// </summary>
        private static double[] Invert(double[] m)
        {
            double[,] a = new double[4, 8];
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    a[r, c] = m[c * 4 + r];
                }
                a[r, r + 4] = 1.0;
            }
            for (int k = 0; k < 4; k++)
            {
                int p = k;
                for (int r = k + 1; r < 4; r++)
                {
                    if (Math.Abs(a[r, k]) > Math.Abs(a[p, k])) p = r;
                }
                if (a[p, k] == 0.0) return null;
                for (int c = 0; c < 8; c++)
                {
                    double t = a[k, c]; a[k, c] = a[p, c]; a[p, c] = t;
                }
                double d = a[k, k];
                for (int c = 0; c < 8; c++) a[k, c] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == k || a[r, k] == 0.0) continue;
                    double f = a[r, k];
                    for (int c = 0; c < 8; c++) a[r, c] -= f * a[k, c];
                }
            }
            double[] inv = new double[16];
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    inv[c * 4 + r] = a[r, c + 4];
                }
            }
            return inv;
        }

        private void MultCurrent(double[] m)
        {
            int top = mCurrentStack.Count - 1;
            mCurrentStack[top] = Multiply(mCurrentStack[top], m);
        }

        public void glMatrixMode(int mode)
        {
            if (mode == GRConstants.GL_PROJECTION) mCurrentStack = mProjectionStack;
            else if (mode == GRConstants.GL_MODELVIEW) mCurrentStack = mModelviewStack;
        }

        public void glLoadIdentity()
        {
            mCurrentStack[mCurrentStack.Count - 1] = Identity();
        }

        public void glPushMatrix()
        {
            mCurrentStack.Add((double[])mCurrentStack[mCurrentStack.Count - 1].Clone());
        }

        /// <summary>
        /// As in OpenGL, popping the last matrix of a stack is an underflow and changes nothing.
        /// </summary>
        public void glPopMatrix()
        {
            if (mCurrentStack.Count > 1) mCurrentStack.RemoveAt(mCurrentStack.Count - 1);
        }

        public void glMultMatrixd(double[] m)
        {
            MultCurrent((double[])m.Clone());
        }

        public void glMultMatrixf(float[] m)
        {
            double[] d = new double[16];
            for (int i = 0; i < 16; i++) d[i] = m[i];
            MultCurrent(d);
        }

        public void glTranslatef(float x, float y, float z)
        {
            double[] m = Identity();
            m[12] = x;
            m[13] = y;
            m[14] = z;
            MultCurrent(m);
        }

        /// <summary>
        /// Rotation by angle degrees about the axis (x, y, z), counter-clockwise when the axis
        /// points at the viewer (the matrix of the OpenGL specification).
        /// </summary>
        public void glRotatef(float angle, float x, float y, float z)
        {
            double len = Math.Sqrt((double)x * x + (double)y * y + (double)z * z);
            if (len == 0.0) return;
            double ux = x / len, uy = y / len, uz = z / len;
            double rad = angle * Math.PI / 180.0;
            double c = Math.Cos(rad), s = Math.Sin(rad), t = 1.0 - c;
            double[] m = Identity();
            m[0] = ux * ux * t + c;      m[4] = ux * uy * t - uz * s; m[8] = ux * uz * t + uy * s;
            m[1] = uy * ux * t + uz * s; m[5] = uy * uy * t + c;      m[9] = uy * uz * t - ux * s;
            m[2] = uz * ux * t - uy * s; m[6] = uz * uy * t + ux * s; m[10] = uz * uz * t + c;
            MultCurrent(m);
        }

        /// <summary>
        /// Perspective projection of fovy degrees (vertical), as gluPerspective builds it.
        /// </summary>
        public void gluPerspective(double fovy, double aspect, double zNear, double zFar)
        {
            double f = 1.0 / Math.Tan(fovy * Math.PI / 360.0);
            double[] m = new double[16];
            m[0] = f / aspect;
            m[5] = f;
            m[10] = (zFar + zNear) / (zNear - zFar);
            m[11] = -1.0;
            m[14] = 2.0 * zFar * zNear / (zNear - zFar);
            MultCurrent(m);
        }

        public void glViewport(int x, int y, int width, int height)
        {
            mViewport[0] = x;
            mViewport[1] = y;
            mViewport[2] = width;
            mViewport[3] = height;
        }

        /// <summary>
        /// GL_VIEWPORT: x, y, width, height of the viewport.
        /// </summary>
        public void glGetIntegerv(int pname, int[] values)
        {
            if (pname == GL_VIEWPORT) Array.Copy(mViewport, values, 4);
        }

        /// <summary>
        /// GL_MODELVIEW_MATRIX / GL_PROJECTION_MATRIX: the top of that stack, column-major.
        /// </summary>
        public void glGetDoublev(int pname, double[] values)
        {
            if (pname == GL_MODELVIEW_MATRIX)
                Array.Copy(mModelviewStack[mModelviewStack.Count - 1], values, 16);
            else if (pname == GL_PROJECTION_MATRIX)
                Array.Copy(mProjectionStack[mProjectionStack.Count - 1], values, 16);
        }

        /// <summary>
        /// Maps the window point (winX, winY, winZ) back into object coordinates through the
        /// inverse of projection * modelview, as gluUnProject does. Returns GL_FALSE (and leaves
        /// the results unchanged) when that matrix is singular or the point lies at infinity.
        /// </summary>
        public int gluUnProject(double winX, double winY, double winZ,
                                double[] modelMatrix, double[] projMatrix, int[] viewport,
                                ref double objX, ref double objY, ref double objZ)
        {
            double[] inv = Invert(Multiply(projMatrix, modelMatrix));
            if (inv == null) return GL_FALSE;
            double[] v = new double[4];
            v[0] = (winX - viewport[0]) / viewport[2] * 2.0 - 1.0;
            v[1] = (winY - viewport[1]) / viewport[3] * 2.0 - 1.0;
            v[2] = winZ * 2.0 - 1.0;
            v[3] = 1.0;
            double[] o = new double[4];
            for (int row = 0; row < 4; row++)
            {
                o[row] = inv[row] * v[0] + inv[4 + row] * v[1] + inv[8 + row] * v[2] + inv[12 + row] * v[3];
            }
            if (o[3] == 0.0) return GL_FALSE;
            objX = o[0] / o[3];
            objY = o[1] / o[3];
            objZ = o[2] / o[3];
            return GL_TRUE;
        }

        #endregion

        #region frame buffer (nothing is drawn into it; it holds what glClear leaves)

        public void glClearColor(float red, float green, float blue, float alpha)
        {
            mClearColor[0] = red;
            mClearColor[1] = green;
            mClearColor[2] = blue;
            mClearColor[3] = alpha;
        }

        public void glClear(int mask)
        {
            if ((mask & GRConstants.GL_COLOR_BUFFER_BIT) != 0) Array.Copy(mClearColor, mFrameColor, 4);
            if ((mask & GRConstants.GL_DEPTH_BUFFER_BIT) != 0) mFrameDepth = 1.0f;
        }

        /// <summary>
        /// GL_RGB as GL_UNSIGNED_BYTE_3_3_2: one byte per pixel, red in bits 7-5, green in 4-2,
        /// blue in 1-0 (magenta gives 227). Every pixel holds the cleared colour.
        /// </summary>
        public void glReadPixels(int x, int y, int width, int height, int format, int type, byte[] pixels)
        {
            if (format != GRConstants.GL_RGB || type != GRConstants.GL_UNSIGNED_BYTE_3_3_2) return;
            int r = (int)Math.Round(Clamp01(mFrameColor[0]) * 7.0);
            int g = (int)Math.Round(Clamp01(mFrameColor[1]) * 7.0);
            int b = (int)Math.Round(Clamp01(mFrameColor[2]) * 3.0);
            byte packed = (byte)((r << 5) | (g << 2) | b);
            int n = Math.Min(width * height, pixels.Length);
            for (int i = 0; i < n; i++) pixels[i] = packed;
        }

        /// <summary>
        /// GL_DEPTH_COMPONENT as GL_FLOAT: every pixel holds the cleared depth 1.0 (far plane).
        /// </summary>
        public void glReadPixels(int x, int y, int width, int height, int format, int type, float[] pixels)
        {
            if (format != GRConstants.GL_DEPTH_COMPONENT || type != GRConstants.GL_FLOAT) return;
            int n = Math.Min(width * height, pixels.Length);
            for (int i = 0; i < n; i++) pixels[i] = mFrameDepth;
        }

        private static double Clamp01(float v)
        {
            return v < 0.0f ? 0.0 : (v > 1.0f ? 1.0 : v);
        }

        /// <summary>
        /// There is no back buffer to show; hdc is not used.
        /// </summary>
        public void wglSwapBuffers(IntPtr hdc)
        {
        }

        #endregion

        #region drawing and render state (draws nothing)

        public void glEnable(int cap) { }
        public void glDisable(int cap) { }
        public void glDepthFunc(int func) { }
        public void glCullFace(int mode) { }
        public void glFrontFace(int mode) { }
        public void glBlendFunc(int sfactor, int dfactor) { }
        public void glLightModelfv(int pname, float[] param) { }
        public void glMaterialfv(int face, int pname, float[] param) { }
        public void glColorMaterial(int face, int mode) { }
        public void glBindTexture(int target, int texture) { }
        public void glLineWidth(float width) { }
        public void glColor4f(float red, float green, float blue, float alpha) { }
        public void glBegin(int mode) { }
        public void glEnd() { }
        public void glVertex3f(float x, float y, float z) { }
        public void glVertex3fv(float[] v) { }
        public void glNormal3f(float nx, float ny, float nz) { }
        public void glNormal3fv(float[] v) { }

        /// <summary>
        /// A new handle for a quadric or tessellator object (never zero, which GLU returns when
        /// it is out of memory).
        /// </summary>
        private IntPtr NewHandle()
        {
            mLastHandle++;
            return new IntPtr(mLastHandle);
        }

        public IntPtr gluNewQuadric() { return NewHandle(); }
        public void gluDeleteQuadric(IntPtr quadric) { }
        public void gluQuadricDrawStyle(IntPtr quadric, int drawStyle) { }
        public void gluQuadricOrientation(IntPtr quadric, int orientation) { }
        public void gluCylinder(IntPtr quadric, double baseRadius, double topRadius, double height, int slices, int stacks) { }
        public void gluDisk(IntPtr quadric, double innerRadius, double outerRadius, int slices, int loops) { }
        public void gluPartialDisk(IntPtr quadric, double innerRadius, double outerRadius, int slices, int loops, double startAngle, double sweepAngle) { }
        public void gluSphere(IntPtr quadric, double radius, int slices, int stacks) { }

        public IntPtr gluNewTess() { return NewHandle(); }
        public void gluDeleteTess(IntPtr tess) { }
        public void gluTessBeginPolygon(IntPtr tess, object polygonData) { }
        public void gluTessBeginContour(IntPtr tess) { }
        public void gluTessVertex(IntPtr tess, double[] location, byte[] data) { }
        public void gluTessEndContour(IntPtr tess) { }
        public void gluTessEndPolygon(IntPtr tess) { }

        #endregion
    }
}
