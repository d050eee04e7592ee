/*
 * A modal dialog that mirrors model objects either across the Z-Y plane, by negating x, or across
 * a selected raw data line. On load it asks for confirmation, then enables only the scope and
 * plane choices that the current object and element selection allow. OK walks the object table
 * from index 1 to Model.lastMicrobe and passes each object in the chosen scope to mirrorZY. The
 * line case rotates the selection about the line's crossing with the Y axis, mirrors it, and
 * rotates it back. Results are written straight into the shared Model arrays, after which every
 * view is refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public class EditObjectMirror : Form
	{
		private IContainer components;
		
		private RadioButton radio_supergroup;
		
		private RadioButton radio_group;
		
		private Button btn_OK;
		
		private Button btn_cancel;
		
		private System.Windows.Forms.Label label2;
		
		private RadioButton radio_all;
		
		private RadioButton radio_selected;
		
		private RadioButton radio_ZY;
		
		private RadioButton radio_XY;
		
		private RadioButton radio_XZ;
		
		private GroupBox groupBox1;
		
		private RadioButton radio_line;
		
		private GroupBox groupBox2;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.radio_supergroup = new RadioButton();
			this.radio_group = new RadioButton();
			this.btn_OK = new Button();
			this.btn_cancel = new Button();
			this.label2 = new System.Windows.Forms.Label();
			this.radio_all = new RadioButton();
			this.radio_selected = new RadioButton();
			this.radio_ZY = new RadioButton();
			this.radio_XY = new RadioButton();
			this.radio_XZ = new RadioButton();
			this.groupBox1 = new GroupBox();
			this.radio_line = new RadioButton();
			this.groupBox2 = new GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.radio_supergroup.AutoSize = true;
			this.radio_supergroup.Location = new Point(93, 120);
			this.radio_supergroup.Name = "radio_supergroup";
			this.radio_supergroup.Size = new Size(110, 17);
			this.radio_supergroup.TabIndex = 35;
			this.radio_supergroup.TabStop = true;
			this.radio_supergroup.Text = "object supergroup";
			this.radio_supergroup.UseVisualStyleBackColor = true;
			this.radio_group.AutoSize = true;
			this.radio_group.Location = new Point(93, 102);
			this.radio_group.Name = "radio_group";
			this.radio_group.Size = new Size(84, 17);
			this.radio_group.TabIndex = 34;
			this.radio_group.TabStop = true;
			this.radio_group.Text = "object group";
			this.radio_group.UseVisualStyleBackColor = true;
			this.btn_OK.Location = new Point(186, 348);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(88, 24);
			this.btn_OK.TabIndex = 26;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += this.btn_OK_Click;
			this.btn_cancel.Location = new Point(92, 348);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(88, 24);
			this.btn_cancel.TabIndex = 25;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += this.btn_cancel_Click;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(236, 65);
			this.label2.TabIndex = 24;
			this.label2.Text = "purpose : objects involved are mirrored \r\n> on a main plane (default plane = Z-Y-plane)\r\n> or on a selected raw data line (Front View only)\r\n\r\n\r\n";
			this.radio_all.AutoSize = true;
			this.radio_all.Location = new Point(93, 138);
			this.radio_all.Name = "radio_all";
			this.radio_all.Size = new Size(72, 17);
			this.radio_all.TabIndex = 22;
			this.radio_all.TabStop = true;
			this.radio_all.Text = "all objects";
			this.radio_all.UseVisualStyleBackColor = true;
			this.radio_selected.AutoSize = true;
			this.radio_selected.Location = new Point(93, 84);
			this.radio_selected.Name = "radio_selected";
			this.radio_selected.Size = new Size(102, 17);
			this.radio_selected.TabIndex = 21;
			this.radio_selected.TabStop = true;
			this.radio_selected.Text = "selected objects";
			this.radio_selected.UseVisualStyleBackColor = true;
			this.radio_ZY.AutoSize = true;
			this.radio_ZY.Location = new Point(78, 21);
			this.radio_ZY.Name = "radio_ZY";
			this.radio_ZY.Size = new Size(71, 17);
			this.radio_ZY.TabIndex = 37;
			this.radio_ZY.TabStop = true;
			this.radio_ZY.Text = "Z-Y-plane";
			this.radio_ZY.UseVisualStyleBackColor = true;
			this.radio_ZY.MouseClick += this.radio_ZY_MouseClick;
			this.radio_ZY.CheckedChanged += (s, ev) => { if (this.radio_ZY.Checked) this.radio_line.Checked = false; };
			this.radio_XY.AutoSize = true;
			this.radio_XY.Location = new Point(78, 39);
			this.radio_XY.Name = "radio_XY";
			this.radio_XY.Size = new Size(71, 17);
			this.radio_XY.TabIndex = 38;
			this.radio_XY.TabStop = true;
			this.radio_XY.Text = "X-Y-plane";
			this.radio_XY.UseVisualStyleBackColor = true;
			this.radio_XZ.AutoSize = true;
			this.radio_XZ.Location = new Point(78, 57);
			this.radio_XZ.Name = "radio_XZ";
			this.radio_XZ.Size = new Size(71, 17);
			this.radio_XZ.TabIndex = 39;
			this.radio_XZ.TabStop = true;
			this.radio_XZ.Text = "X-Z-plane";
			this.radio_XZ.UseVisualStyleBackColor = true;
			this.groupBox1.Controls.Add(this.radio_ZY);
			this.groupBox1.Controls.Add(this.radio_XZ);
			this.groupBox1.Controls.Add(this.radio_XY);
			this.groupBox1.Location = new Point(15, 166);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(260, 89);
			this.groupBox1.TabIndex = 40;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "mirror plane : ";
			this.radio_line.AutoSize = true;
			this.radio_line.Location = new Point(77, 19);
			this.radio_line.Name = "radio_line";
			this.radio_line.Size = new Size(128, 17);
			this.radio_line.TabIndex = 41;
			this.radio_line.TabStop = true;
			this.radio_line.Text = "selected raw data line";
			this.radio_line.UseVisualStyleBackColor = true;
			this.radio_line.MouseClick += this.radio_line_MouseClick;
			this.radio_line.CheckedChanged += (s, ev) => { if (this.radio_line.Checked) this.radio_ZY.Checked = false; };
			this.groupBox2.Controls.Add(this.radio_line);
			this.groupBox2.Location = new Point(16, 266);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(258, 49);
			this.groupBox2.TabIndex = 42;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "mirror line :";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(287, 389);
			base.ControlBox = false;
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.radio_supergroup);
			base.Controls.Add(this.radio_group);
			base.Controls.Add(this.btn_OK);
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.radio_all);
			base.Controls.Add(this.radio_selected);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EditObjectMirror";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Mirror Object";
			base.TopMost = true;
			base.Load += this.EditObjectMirror_Load;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		
		public EditObjectMirror()
		{
			this.InitializeComponent();
		}
		
		private void EditObjectMirror_Load(object sender, EventArgs e)
		{
			string text = "mirroring an object cannot be undone by menu command 'UNDO'";
			// Cancel closes the dialog from within Load, so nothing is changed; the early return
			// keeps the setup below from running on a closing form.
			DialogResult dialogResult = MessageBox.Show(null, text, "Infomation", MessageBoxButtons.OKCancel);
			if (dialogResult == DialogResult.Cancel)
			{
				base.Close();
				return;
			}
			// X-Y and X-Z stay disabled, so OK only ever acts on the Z-Y plane or on the line.
			this.radio_XY.Enabled = false;
			this.radio_XZ.Enabled = false;
			this.radio_line.Enabled = false;
			this.radio_selected.Checked = true;
			this.radio_ZY.Checked = true;
			// With no selected object (index 0 or below), only the all-objects scope is usable;
			// otherwise group and supergroup are offered only when the selected object carries a
			// positive number for them.
			if (Model.selectedObj <= 0)
			{
				this.radio_all.Checked = true;
				this.radio_selected.Enabled = false;
				this.radio_group.Enabled = false;
				this.radio_supergroup.Enabled = false;
			}
			else
			{
				if (Model.objM[Model.selectedObj].objGroupNr <= 0)
				{
					this.radio_group.Enabled = false;
				}
				if (Model.objM[Model.selectedObj].objGroupNr_S1 <= 0)
				{
					this.radio_supergroup.Enabled = false;
				}
			}
			// A selected LINE element makes the line the default mirror, and Z-Y has to be
			// unchecked by hand because the two buttons sit in different group boxes.
			if (Model.selectedElem > 0 && Model.objED[Model.selectedElem].elemType == elementType.LINE)
			{
				this.radio_line.Enabled = true;
				this.radio_line.Checked = true;
				this.radio_ZY.Checked = false;
			}
			this.btn_OK.Focus();
		}
		
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		
		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Only Z-Y and line produce changes; the scope radios choose which in-use objects go
			// to mirrorZY.
			if (this.radio_ZY.Checked)
			{
				if (this.radio_selected.Checked)
				{
					for (int i = 1; i <= Model.lastMicrobe; i++)
					{
						if (Model.objM[i].inUse && Model.objM[i].selected)
						{
							this.mirrorZY(i);
						}
					}
				}
				else
				{
					if (this.radio_group.Checked)
					{
						// Membership is judged against the selected object's group number, so a
						// selected object in group 4 mirrors every in-use object with objGroupNr
						// 4, itself included.
						int objGroupNr = Model.objM[Model.selectedObj].objGroupNr;
						for (int i = 1; i <= Model.lastMicrobe; i++)
						{
							if (Model.objM[i].inUse && Model.objM[i].objGroupNr == objGroupNr)
							{
								this.mirrorZY(i);
							}
						}
					}
					else
					{
						if (this.radio_supergroup.Checked)
						{
							int objGroupNr_S = Model.objM[Model.selectedObj].objGroupNr_S1;
							for (int i = 1; i <= Model.lastMicrobe; i++)
							{
								if (Model.objM[i].inUse && Model.objM[i].objGroupNr_S1 == objGroupNr_S)
								{
									this.mirrorZY(i);
								}
							}
						}
						else
						{
							if (this.radio_all.Checked)
							{
								for (int i = 1; i <= Model.lastMicrobe; i++)
								{
									if (Model.objM[i].inUse)
									{
										this.mirrorZY(i);
									}
								}
							}
						}
					}
				}
			}
			else
			{
				if (!this.radio_XY.Checked && !this.radio_XZ.Checked && this.radio_line.Checked)
				{
					// The line's end points are consecutive pData entries starting at its
					// pDataIdx; this path mirrors only selected objects, whatever scope is
					// checked.
					int selectedElem = Model.selectedElem;
					if (selectedElem > 0 && Model.objED[selectedElem].elemType == elementType.LINE)
					{
						int pDataIdx = Model.objED[selectedElem].pDataIdx;
						ext3D p = Model.pData[pDataIdx];
						ext3D p2 = Model.pData[pDataIdx + 1];
						this.mirrorSelectionOnLine(p, p2);
					}
				}
			}
			base.Close();
			Model.UpdateAllViews();
		}
		
		private void radio_line_MouseClick(object sender, MouseEventArgs e)
		{
			// WinForms unchecks radio buttons only within one container, and these two live in
			// separate group boxes, so each click clears the other.
			this.radio_ZY.Checked = false;
		}
		
		private void radio_ZY_MouseClick(object sender, MouseEventArgs e)
		{
			this.radio_line.Checked = false;
		}
		
		private void mirrorSelectionOnLine(ext3D p1, ext3D p2)
		{
			// atan2 gives a direction in (−π, π], but a line has no sense of direction, so it is
			// folded into [−π/2, π/2]. Example: from (0,0) to (−1,1), atan2 gives 3π/4, which
			// folds to −π/4, so ang = π/2 − (−π/4) = 3π/4.
			double num = Math.Atan2(p2.y - p1.y, p2.x - p1.x);
			if (num > 1.5707963267948966)
			{
				num -= 3.141592653589793;
			}
			else
			{
				if (num < -1.5707963267948966)
				{
					num += 3.141592653589793;
				}
			}
			double ang = 1.5707963267948966 - num;
			// Rotation centre: where the line meets the Y axis, passed as the line from (0,0) to
			// (0,1). A vertical line does not meet it; a half turn about the point halfway between
			// the line and the Y axis brings it there instead.
			ext3D cpt = Model.calc2D.Line_d_Line_2D(p1.x, p1.y, p2.x, p2.y, 0.0, 0.0, 0.0, 1.0);
			if (!cpt.inUse) { cpt.x = p1.x / 2; ang = 3.141592653589793; }
			// The selection is turned by −ang about cpt, each selected object is mirrored in x,
			// then +ang undoes the turn; both rotations must share the centre and use opposite
			// angles.
			EditRotation.rotateObjectSelection(cpt, 3, -ang);
			for (int i = 1; i <= Model.lastMicrobe; i++)
			{
				if (Model.objM[i].inUse && Model.objM[i].selected)
				{
					this.mirrorZY(i);
				}
			}
			EditRotation.rotateObjectSelection(cpt, 3, ang);
		}
		
		/// <summary>
		/// Mirrors one object in x in place by editing its stored points and rotation. It always
		/// returns true, and POLYEDER and unlisted types are left unchanged.
		/// </summary>
		private bool mirrorZY(int oNr)
		{
			ext3D angles;
			Matrix3D rotX = new Matrix3D();
			Matrix3D rotY = new Matrix3D();
			Matrix3D rotZ = new Matrix3D();
			Matrix3D m = new Matrix3D();
			switch (Model.objM[oNr].primType)
			{
				case primitiveType.SPHERE:
				case primitiveType.CUBOID:
				case primitiveType.CYLINDER:
				case primitiveType.TUBE:
				case primitiveType.CONE:
				case primitiveType.TUBE_SEGMENT:
				case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS:
				case primitiveType.CYLINDER_BEVELLED:
				case primitiveType.TORUS_SEGMENT_2:
				case primitiveType.FRUSTUM:
				{
					// Keeping the x angle and negating the y and z angles rebuilds the rotation as
					// seen in the mirror; RT_INV is recomputed so it stays the inverse of RT.
					Model.objM[oNr].RT.getAnglesFromMatrix(out angles);
					rotX.Reset();
					rotX.RotX(angles.x);
					rotY.Reset();
					rotY.RotY(-angles.y);
					rotZ.Reset();
					rotZ.RotZ(-angles.z);
					m.Reset();
					m *= rotZ;
					m *= rotY;
					m *= rotX;
					Model.objM[oNr].RT = m;
					Model.objM[oNr].RT_INV = m.Clone();
					Model.objM[oNr].RT_INV.Invert();
					// The base point and control points kPt[1..nk] are negated in x; an nk of zero
					// skips the loop.
					Model.objM[oNr].bPt.x = -Model.objM[oNr].bPt.x;
					int nk = Model.objM[oNr].nk;
					if (nk > 0)
					{
						for (int i = 1; i <= nk; i++)
						{
							Model.objM[oNr].kPt[i].x = -Model.objM[oNr].kPt[i].x;
						}
					}
					break;
				}
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
				case primitiveType.ROTATIONAL_C:
				case primitiveType.ROTATIONAL_P:
				case primitiveType.ROTATIONAL_LA:
				case primitiveType.PRISM_LINE_ARC:
				{
					// These types get an extra half turn about Y applied first, and their control
					// points are negated in z rather than x.
					Model.objM[oNr].RT.getAnglesFromMatrix(out angles);
					Matrix3D turnY = new Matrix3D();
					turnY.Reset();
					turnY.RotY(3.141592653589793);
					rotX.Reset();
					rotX.RotX(angles.x);
					rotY.Reset();
					rotY.RotY(-angles.y);
					rotZ.Reset();
					rotZ.RotZ(-angles.z);
					m.Reset();
					m *= turnY;
					m *= rotZ;
					m *= rotY;
					m *= rotX;
					Model.objM[oNr].RT = m;
					Model.objM[oNr].RT_INV = m.Clone();
					Model.objM[oNr].RT_INV.Invert();
					Model.objM[oNr].bPt.x = -Model.objM[oNr].bPt.x;
					int nk = Model.objM[oNr].nk;
					if (nk > 0)
					{
						for (int i = 1; i <= nk; i++)
						{
							Model.objM[oNr].kPt[i].z = -Model.objM[oNr].kPt[i].z;
						}
					}
					break;
				}
				case primitiveType.MAIN_PLANE:
				case primitiveType.PLANE:
					// Planes have no rotation rebuilt here; only bPt and sPt are negated in x.
					Model.objM[oNr].bPt.x = -Model.objM[oNr].bPt.x;
					Model.objM[oNr].sPt.x = -Model.objM[oNr].sPt.x;
					break;
				case primitiveType.POLYEDER:
					break;
			}
			return true;
		}
	}
}
