/*
 * A window that hosts a GRControl 3D view and passes its input and paint events to a
 * GRExampleHandlerTypeA. A 16 ms timer invalidates the control about 62 times a second, so the
 * handler's Paint runs continually. Keyboard focus is kept on the control, and arrow keys are
 * rerouted to the handler's KeyDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ELRARIO.GRV10;

namespace sonar
{
    // ------------------------------------------------------
    // begin Model_EventHandler - Timer

    public class openGL_Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public ELRARIO.GRV10.GRControl mGRControlA;
        public GRExampleHandlerTypeA mHandlerA;

        private void PrivateTimerTickEventHandler(
            object sender,
            System.EventArgs e
                                           )
        {
            // In the designer nothing is invalidated; redrawing happens only at run time.
            if (this.DesignMode)
            {
            }
            else
            {
                mGRControlA.Invalidate();
            }
        }

        private void PrivateActivatedEventHandler(
            object sender,
            System.EventArgs e
                                           )
        {
            // Reactivating the window gives the control focus again so key events reach it.
            mGRControlA.Focus();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // die form selbst zeichnen
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(openGL_Form1));
            this.mGRControlA = new ELRARIO.GRV10.GRControl();
            this.SuspendLayout();

            this.mGRControlA.Anchor = (
                System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right
                                        );
            this.mGRControlA.BackColor = System.Drawing.SystemColors.Control;
            this.mGRControlA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mGRControlA.Location = new System.Drawing.Point(-1, -1);
            this.mGRControlA.Name = "mGRControlA";
            this.mGRControlA.Size = new System.Drawing.Size(635, 454);
            this.mGRControlA.TabIndex = 1;
            this.mGRControlA.TabStop = false;
            this.mGRControlA.Text = "GRControl #1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.mGRControlA);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "openGL_Form1";
            this.Text = "3D View";
            this.ResumeLayout(false);
        }

        public openGL_Form1()		// Konstructor der Forum 'Form1'
        {
            this.InitializeComponent();

            // The handler must exist before its methods are wired to the control's events.
            mHandlerA = new GRExampleHandlerTypeA();
            mGRControlA.OpenGLStarted += new ELRARIO.GRV10.GRControl.DelegateOpenGLStarted(
                mHandlerA.OpenGLStarted);
            mGRControlA.KeyDown += new System.Windows.Forms.KeyEventHandler(
                mHandlerA.KeyDown);
            mGRControlA.KeyUp += new System.Windows.Forms.KeyEventHandler(
                mHandlerA.KeyUp);
            mGRControlA.MouseDown += new System.Windows.Forms.MouseEventHandler(
                mHandlerA.MouseDown);
            mGRControlA.MouseUp += new System.Windows.Forms.MouseEventHandler(
                mHandlerA.MouseUp);
            mGRControlA.MouseMove += new System.Windows.Forms.MouseEventHandler(
                mHandlerA.MouseMove);
            mGRControlA.MouseWheel += new System.Windows.Forms.MouseEventHandler(
                mHandlerA.MouseWheel);
            mGRControlA.Paint += new System.Windows.Forms.PaintEventHandler(
                mHandlerA.Paint);

            mTimer = new System.Windows.Forms.Timer();
            // 16 ms gives 1000 / 16 = 62.5 ticks per second.
            mTimer.Interval = 16;
            mTimer.Tick += new System.EventHandler( PrivateTimerTickEventHandler);
            mTimer.Start();

            // take keyboards 'focus'
            mGRControlA.Focus();
            // make event handling for keyboards 'focus'
            this.Activated += new System.EventHandler( PrivateActivatedEventHandler);
            // Lets the form see key events before the focused control does.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Arrow keys would otherwise move focus between controls. They are turned into handler
        /// KeyDown calls, and returning true marks them handled, while other keys go to the base
        /// form.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch(keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    KeyEventArgs args = new KeyEventArgs(keyData);
                    mHandlerA.KeyDown(this, args);
                    return true;

                default:
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }
        private System.Windows.Forms.Timer mTimer;
    }
    // end Model_EventHandler - Timer
}
