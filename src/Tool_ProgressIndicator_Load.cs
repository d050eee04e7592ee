/*
 * Borderless, topmost progress window with a 1..100 bar and two read-only text lines. The Load
 * handler sets the bar range and places the window near the top-right of Model.screenBitsBounds.
 * Callers then drive it through SetValue, SetText and SetText2. Each of these brings the window to
 * the front and calls Refresh, so the change is painted immediately instead of waiting for the
 * message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public class Tool_ProgressIndicator_Load : Form
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 55);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(268, 18);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.UseWaitCursor = true;
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.textBox1.CausesValidation = false;
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new System.Drawing.Size(268, 17);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.UseWaitCursor = true;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(14, 35);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ShortcutsEnabled = false;
            this.textBox2.Size = new System.Drawing.Size(255, 13);
            this.textBox2.TabIndex = 1;
            this.textBox2.TabStop = false;
            this.textBox2.UseWaitCursor = true;
            // 
            // Tool_ProgressIndicator_Load
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(292, 87);
            this.ControlBox = false;
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tool_ProgressIndicator_Load";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.ProgressIndicator_Load_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        public Tool_ProgressIndicator_Load()
        {
            InitializeComponent();
        }

        private void ProgressIndicator_Load_Load(object sender, EventArgs e)
        {
            progressBar1.Minimum = 1;
            progressBar1.Maximum = 100;
            // Value must stay within Minimum..Maximum or the ProgressBar throws, which is why
            // SetValue clamps its input to this same range.
            progressBar1.Value = 1;

            Rectangle currentScreenPosition;


            int wd;
            wd = 256;
            int hd;
            hd = wd;
            currentScreenPosition = Model.screenBitsBounds;
            // hd equals wd, so Left is the screen's right edge minus 550; with Right at 1920 the
            // window starts at x 1370.
            this.Left = currentScreenPosition.Right - hd - 294;
            this.Top = 22;
            this.BringToFront();
            this.Refresh();

        }
        public void SetValue(Int32 theValue)
        {
            // Clamps to the bar's range: 0 becomes 1 and 150 becomes 100.
            if (theValue < 1)
            {
                theValue = 1;
            }
            if (theValue > 100)
            {
                theValue = 100;
            }
            progressBar1.Value = theValue;
            this.BringToFront();
            this.Refresh();
        }
        public void SetText(objectClass theClass, Int32 idx, Int32 maxIdx)
        {
            // There is no default case, so any other objectClass value leaves textBox1 as it was.
            switch (theClass)
            {
                case objectClass.OBJECT:
                    {
                        this.textBox1.Text = "Objects";
                        break;
                    }
                case objectClass.LINK:
                    {
                        this.textBox1.Text = "Links";
                        break;
                    }
                case objectClass.NO_CLASS:
                    {
                        this.textBox1.Text = "Properties";
                        break;
                    }
            }
            // With idx 5, maxIdx 20 shows "5  of  20" and maxIdx 0 shows "5 ...". A maxIdx of -1
            // shows a fixed message, and any other negative value leaves textBox2 unchanged.
            if (maxIdx > 0)
            {
                this.textBox2.Text = idx.ToString() + "  of  " + maxIdx.ToString();
            }
            else if (maxIdx == 0)
            {
                this.textBox2.Text = idx.ToString() + " ...";
            }
            else if (maxIdx == -1)
            {
                this.textBox2.Text = "preparations...";
            }
            this.BringToFront();
            this.Refresh();

        }
        public void SetText2(String s1, String s2)
        {
            this.textBox1.Text = s1;
            this.textBox2.Text = s2;
            this.BringToFront();
            this.Refresh();
        }

    }
}
