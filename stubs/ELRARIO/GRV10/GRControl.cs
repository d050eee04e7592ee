// Stand-in for ELRARIO.GRV10.GRControl, the OpenGL window control of the ELRARIO GRV10 OpenGL
// library, which is not part of this project. It draws nothing: it is a plain UserControl that
// raises its Paint, mouse and key events as any control does (so the 3D view's handler runs on
// them), hands out a GR stand-in for its calls and raises OpenGLStarted when its window exists.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ELRARIO.GRV10
{
    public class GRControl : UserControl
    {
        /// <summary>
        /// Called once the control's (stand-in) OpenGL context is ready, with the control.
        /// </summary>
        public delegate void DelegateOpenGLStarted(GRControl grControl);

        public event DelegateOpenGLStarted OpenGLStarted;

        private GR mGR;
        private readonly Stopwatch mClock = Stopwatch.StartNew();

        /// <summary>
        /// The control's GR; its viewport starts as the client size at the first call.
        /// </summary>
        public GR GetGR()
        {
            if (mGR == null) mGR = new GR(ClientSize.Width, ClientSize.Height);
            return mGR;
        }

        /// <summary>
        /// The stand-in has no OpenGL device context: IntPtr.Zero, which GR.wglSwapBuffers does
        /// not use.
        /// </summary>
        public IntPtr GetHDC()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Seconds since the control was created.
        /// </summary>
        public double GetTotalElapsedTimeSeconds()
        {
            return mClock.Elapsed.TotalSeconds;
        }

        /// <summary>
        /// The (stand-in) context belongs to the window, so it is ready when the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DelegateOpenGLStarted started = OpenGLStarted;
            if (started != null) started(this);
        }
    }
}
