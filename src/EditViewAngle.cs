/*
 * Lets the user edit the 3D view's vertical field-of-view angle. Load shows the current value.
 * ApplyViewAngle parses the entry and checks that it lies strictly between 0 and 180. It then
 * stores the value and repaints the OpenGL window, and btn_OK_Click closes the dialog only when
 * ApplyViewAngle returns null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// The vertical field-of-view angle of the 3D view (modelParam.Pref_3D_ViewAngle, degrees),
	/// which GRExampleHandlerTypeA hands to gluPerspective on every paint.
	/// </summary>
	public class EditViewAngle : Form
	{
		private IContainer components;
		private TextBox fld_ViewAngle;
		private Label label1;
		private Label label2;
		private Label label3;
		private Button btn_OK;
		private Button btn_Cancel;

		public EditViewAngle()
		{
			this.InitializeComponent();
		}

		private void EditViewAngle_Load(object sender, EventArgs e)
		{
			this.fld_ViewAngle.Text = Model.modelParam.Pref_3D_ViewAngle.ToString();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			string msg = this.ApplyViewAngle(this.fld_ViewAngle.Text);
			// A refused entry keeps the dialog open for correction.
			if (msg != null)
			{
				MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			base.Close();
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// OK logic: sets the 3D view angle to angleText degrees and repaints the 3D window.
		/// Returns null when done, otherwise the message that refuses the entry, with nothing
		/// changed.
		/// </summary>
		public string ApplyViewAngle(string angleText)
		{
			double angle;
			if (!double.TryParse(angleText, out angle))
			{
				return "error: unexpected input in text field 'view angle'?";
			}
			// gluPerspective needs a field of view above 0 and below 180 degrees.
			if ((angle <= 0.0) || (angle >= 180.0))
			{
				return "the view angle must lie between 0 and 180 degrees";
			}
			Model.modelParam.Pref_3D_ViewAngle = angle;
			// Without an open 3D window the value is only stored and takes effect at that window's
			// next paint.
			if (Model.openGLwnd != null)
			{
				Model.openGLwnd.Invalidate(true);
			}
			return null;
		}

		private void InitializeComponent()
		{
			this.fld_ViewAngle = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(260, 26);
			this.label1.TabIndex = 4;
			this.label1.Text = "purpose : vertical field of view of the 3D view\r\n(a smaller angle shows the objects larger)";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "View Angle :";
			this.fld_ViewAngle.Location = new System.Drawing.Point(112, 54);
			this.fld_ViewAngle.Name = "fld_ViewAngle";
			this.fld_ViewAngle.Size = new System.Drawing.Size(98, 20);
			this.fld_ViewAngle.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(216, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "[°]";
			this.btn_OK.Location = new System.Drawing.Point(216, 95);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(74, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += this.btn_OK_Click;
			this.btn_Cancel.Location = new System.Drawing.Point(112, 95);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(98, 24);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += this.btn_Cancel_Click;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 131);
			this.ControlBox = false;
			base.Controls.Add(this.btn_Cancel);
			base.Controls.Add(this.btn_OK);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.fld_ViewAngle);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EditViewAngle";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "3D View Angle";
			base.TopMost = true;
			base.Load += this.EditViewAngle_Load;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
