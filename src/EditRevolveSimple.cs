/*
 * Lets the user confirm that the selected contour should be revolved into a rotational body.
 * ApplyRevolve checks that a contour is selected and calls Model.objM[0].CreateRotObj.
 * btn_OK_Click turns its result into a message, which keeps the dialog open, or into closing,
 * deselecting and repainting. The work is done while the contour is still selected.
 */
namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Revolves the selected closed contour, drawn in the x-y plane, once about the x axis to a
    /// ROTATIONAL_LA body (Microbe.CreateRotObj); y is the radius.
    /// </summary>
    public class EditRevolveSimple : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox fld_contour;
        private TextBox fld_axis;
        private Button btn_OK;
        private Button btn_Cancel;

        public EditRevolveSimple()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The fields are read-only and only report state: Model.selectedContour greater than 0
        /// counts as a selection, so 3 shows "contour 3".
        /// </summary>
        private void EditRevolveSimple_Load(object sender, EventArgs e)
        {
            if (Model.selectedContour > 0)
            {
                this.fld_contour.Text = "contour " + Model.selectedContour.ToString();
            }
            else
            {
                this.fld_contour.Text = "no contour selected";
            }
            this.fld_axis.Text = "x axis (y = 0) of the x-y plane";
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string msg = this.ApplyRevolve();
            // A refusal keeps the dialog open; an empty message was already shown by the model.
            if (msg != null)
            {
                if (msg.Length > 0)
                {
                    MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            // Deselecting comes only after ApplyRevolve has succeeded, because CreateRotObj still
            // reads the selected contour; the views are repainted afterwards so they show the new
            // body without the selection.
            base.Close();
            Model.DeselectAll();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// OK logic: revolves the selected contour to a new body in Model.objM, shown in the Object
        /// Tool and the views. Returns null when done, otherwise the message that refuses the
        /// request (empty when CreateRotObj has already shown why).
        /// </summary>
        public string ApplyRevolve()
        {
            // Zero or a negative value means no contour is selected, and CreateRotObj is then not
            // called at all.
            if (Model.selectedContour <= 0)
            {
                return "please select an existing contour prior calling this function";
            }
            if (!Model.objM[0].CreateRotObj())
            {
                return "";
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

        /// <summary>
        /// ControlBox is off, so Cancel and OK are the buttons that close the dialog; Load is wired
        /// last and fills the two read-only fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.fld_contour = new TextBox();
            this.fld_axis = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 39);
            this.label1.TabIndex = 10;
            this.label1.Text = "purpose : the selected closed contour, drawn in the x-y plane,\r\nis revolved once about the x axis to a rotational body\r\n(y is the radius).";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "contour :";
            this.fld_contour.Location = new Point(117, 60);
            this.fld_contour.Name = "fld_contour";
            this.fld_contour.ReadOnly = true;
            this.fld_contour.Size = new Size(220, 20);
            this.fld_contour.TabIndex = 12;
            this.fld_contour.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(33, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "axis :";
            this.fld_axis.Location = new Point(117, 90);
            this.fld_axis.Name = "fld_axis";
            this.fld_axis.ReadOnly = true;
            this.fld_axis.Size = new Size(220, 20);
            this.fld_axis.TabIndex = 14;
            this.fld_axis.TabStop = false;
            this.btn_Cancel.Location = new Point(163, 130);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(84, 24);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.btn_OK.Location = new Point(253, 130);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(84, 24);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(352, 170);
            base.ControlBox = false;
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.fld_axis);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.fld_contour);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditRevolveSimple";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Revolve Contour";
            base.TopMost = true;
            base.Load += new EventHandler(this.EditRevolveSimple_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
