namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modeless: while it is open the two cross sections are picked in the views as element
    /// groups; OK sweeps them to a SWEEP_LA body (Microbe.CreateSweepObj).
    /// </summary>
    public class EditSweep : Form
    {
        private IContainer components;
        private Label label1;
        private Button btn_OK;
        private Button btn_Cancel;

        public EditSweep()
        {
            this.InitializeComponent();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string msg = this.ApplySweep();
            // The dialog stays open, so the groups can be picked and OK pressed again.
            if (msg != null)
            {
                MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            base.Close();
            Model.DeselectAll();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// OK logic: the first element group selected in the views is cross section 1, the next
        /// group with another number cross section 2; the new body is appended to Model.objM and
        /// shown in the Object Tool and the views. Returns null when done, otherwise the message
        /// that refuses the request, with nothing changed.
        /// </summary>
        public string ApplySweep()
        {
            // CreateSweepObj needs a selected element and two distinct selected element groups;
            // otherwise it creates nothing and returns false.
            if ((Model.selectedElem <= 0) || !Model.objM[0].CreateSweepObj())
            {
                return "please select two element groups (cross section 1 and 2) prior calling this function";
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(320, 52);
            this.label1.TabIndex = 10;
            this.label1.Text = "purpose : sweep of a cross section to a solid.\r\nSelect cross section 1 and then cross section 2 as element\r\ngroups in a view (this window stays open),\r\nthen press 'OK -> sweep'.";
            this.btn_Cancel.Location = new Point(117, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(100, 24);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Exit";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.btn_OK.Location = new Point(223, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(100, 24);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK -> sweep";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(340, 120);
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "EditSweep";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sweep";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
