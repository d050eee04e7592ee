/*
 * A dialog for picking a contiguous range of object indices and marking those objects as selected
 * in Model. Each text box's Leave handler parses and range-checks its entry into objectNrFrom or
 * objectNrTo, clearing Model's selection first. OK re-checks the pair, sets Model.lastZeigerType,
 * pushes the first index, flags every object in the range and repaints all view windows. Load
 * replaces the designer's placeholder texts with the valid range.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace sonar
{
	public class SelectObjSequence : Form
	{
		private IContainer components;

		private Label txt_range;

		private TextBox fld_objNrFrom;

		private Label label2;

		private Label label1;

		private Button btnCancel;

		private Button btnOK;

		private TextBox fld_objNrTo;

		private Label label3;

		private Label label4;

		private Label label5;

		/// <summary>
		/// Stays 0 until a Leave handler accepts a value in 1..Model.lastMicrobe; a rejected entry
		/// sets it back to 0.
		/// </summary>
		private int objectNrFrom;

		/// <summary>
		/// Upper end of the range, kept by fld_objNrTo_Leave under the same rules as objectNrFrom;
		/// OK also needs it to be at least objectNrFrom.
		/// </summary>
		private int objectNrTo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			txt_range = new Label();
			fld_objNrFrom = new TextBox();
			label2 = new Label();
			label1 = new Label();
			btnCancel = new Button();
			btnOK = new Button();
			fld_objNrTo = new TextBox();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			SuspendLayout();
			txt_range.AutoSize = true;
			txt_range.Location = new System.Drawing.Point(104, 81);
			txt_range.Name = "txt_range";
			txt_range.Size = new System.Drawing.Size(31, 13);
			txt_range.TabIndex = 126;
			txt_range.Text = "[888]";
			fld_objNrFrom.Location = new System.Drawing.Point(106, 57);
			fld_objNrFrom.Name = "fld_objNrFrom";
			fld_objNrFrom.Size = new System.Drawing.Size(79, 20);
			fld_objNrFrom.TabIndex = 125;
			fld_objNrFrom.Text = "888";
			fld_objNrFrom.Leave += new System.EventHandler(fld_objNrFrom_Leave);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 60);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(83, 13);
			label2.TabIndex = 124;
			label2.Text = "object number ; ";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(207, 13);
			label1.TabIndex = 123;
			label1.Text = "purpose : select an index range of objects.";
			btnCancel.Location = new System.Drawing.Point(104, 125);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(97, 24);
			btnCancel.TabIndex = 122;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btn_Cancel_Click);
			btnOK.Location = new System.Drawing.Point(207, 125);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(80, 24);
			btnOK.TabIndex = 121;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btn_OK_Click);
			fld_objNrTo.Location = new System.Drawing.Point(210, 57);
			fld_objNrTo.Name = "fld_objNrTo";
			fld_objNrTo.Size = new System.Drawing.Size(79, 20);
			fld_objNrTo.TabIndex = 127;
			fld_objNrTo.Text = "888";
			fld_objNrTo.Leave += new System.EventHandler(fld_objNrTo_Leave);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(187, 60);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(22, 13);
			label3.TabIndex = 128;
			label3.Text = ".....";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(107, 41);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(27, 13);
			label4.TabIndex = 129;
			label4.Text = "from";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(211, 41);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(16, 13);
			label5.TabIndex = 130;
			label5.Text = "to";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(299, 161);
			base.ControlBox = false;
			base.Controls.Add(label5);
			base.Controls.Add(label4);
			base.Controls.Add(label3);
			base.Controls.Add(fld_objNrTo);
			base.Controls.Add(txt_range);
			base.Controls.Add(fld_objNrFrom);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOK);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SelectObjSequence";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = " Select Object Sequence";
			base.TopMost = true;
			base.Load += new System.EventHandler(SelectObjSequence_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		public SelectObjSequence()
		{
			InitializeComponent();
			objectNrFrom = (objectNrTo = 0);
		}

		private void SelectObjSequence_Load(object sender, EventArgs e)
		{
			// When lastMicrobe is 0, no entry can pass the Leave checks, so OK can only show an
			// error.
			if (Model.lastMicrobe > 0)
			{
				txt_range.Text = "[1.." + Model.lastMicrobe + "]";
			}
			else
			{
				txt_range.Text = "no objects available";
			}
			// Clearing the "888" placeholders means an untouched field fails TryParse when the
			// user leaves it.
			fld_objNrFrom.Text = "";
			fld_objNrTo.Text = "";
			fld_objNrFrom.Focus();
			fld_objNrFrom.Select();
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// For example, with lastMicrobe 10, from 3 and to 7, the check passes and the loop
			// flags objM[3] through objM[7], which is five objects.
			if (objectNrFrom > 0 && objectNrTo > 0 && objectNrTo >= objectNrFrom && objectNrTo <= Model.lastMicrobe)
			{
				Model.lastZeigerType = zeigerType.OBJECT_ZEIGER;
				Model.pushSelectedMicrobe(objectNrFrom, false);
				for (int i = objectNrFrom; i <= objectNrTo; i++)
				{
					Model.objM[i].selected = true;
				}
				Close();
				// The bound is inclusive, so window lastViewWindow is repainted too.
				for (int j = 0; j <= Model.lastViewWindow; j++)
				{
					Model.viewWindow[j].Invalidate();
				}
			}
			else if (objectNrTo < objectNrFrom)
			{
				// Also reached when only the lower end was accepted, for example from 5 and to
				// left at 0.
				MessageBox.Show("error: (index from) > (index to) ?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("please enter an existing index range of objects", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void fld_objNrFrom_Leave(object sender, EventArgs e)
		{
			// Any edit of an end clears the current selection first, even if the entry is then
			// rejected; leaving for Cancel changes nothing.
			if (base.ActiveControl == btnCancel) return;
			Model.DeselectAll();
			objectNrFrom = 0;
			if (int.TryParse(fld_objNrFrom.Text, out var result))
			{
				if (result > Model.lastMicrobe || result <= 0)
				{
					MessageBox.Show("please enter an existing object number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					objectNrFrom = result;
				}
			}
			else
			{
				MessageBox.Show("please enter an integer value", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void fld_objNrTo_Leave(object sender, EventArgs e)
		{
			// Same steps as the lower-end handler.
			if (base.ActiveControl == btnCancel) return;
			Model.DeselectAll();
			objectNrTo = 0;
			if (int.TryParse(fld_objNrTo.Text, out var result))
			{
				if (result > Model.lastMicrobe || result <= 0)
				{
					MessageBox.Show("please enter an existing object number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					objectNrTo = result;
				}
			}
			else
			{
				MessageBox.Show("please enter an integer value", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}
}
