/*
 * Dialog that sets how a length on screen relates to a length in the model, each given as a factor
 * plus one of six units, and applies that ratio to every view window. On load it fills both unit
 * lists from Model.unitLength_Text and shows the current values held in Model.modelParam. OK
 * parses the inputs, runs SetParameters once per window index from 0 to Model.lastViewWindow,
 * invalidates each window, and sets Model.doUpdateStatusBar. SetParameters writes the shared
 * settings, derives the window's new scale and tick spacings, and shifts its origin so the point
 * at the window centre stays in place. NextFactor is a standalone helper that steps along a fixed
 * ladder of factors.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
	public class ScaleAndUnit : Form
	{
		/// <summary>
		/// After load this field refers to the same array as Model.unitLength_Text; the loading
		/// code reads indices 0 to 5, so that array needs at least six entries.
		/// </summary>
		public string[] unitSystem = new string[6];

		public ScaleAndUnit()
		{
			this.InitializeComponent();
		}

		private void ScaleAndUnit_Load(object sender, EventArgs e)
		{
			this.unitSystem = Model.unitLength_Text;
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[0]);
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[1]);
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[2]);
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[3]);
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[4]);
			this.cbo_ScreenWorld.Items.Add(this.unitSystem[5]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[0]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[1]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[2]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[3]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[4]);
			this.cbo_RealWorld.Items.Add(this.unitSystem[5]);
			// Both lists must be filled first, because a stored unit value outside 0 to 5 makes
			// this assignment throw.
			this.cbo_ScreenWorld.SelectedIndex = (int)Model.modelParam.unitScreen;
			this.cbo_RealWorld.SelectedIndex = (int)Model.modelParam.unitWorld;
			this.fld_ScreenWorld.Text = Model.modelParam.facScreen.ToString();
			this.fld_RealWorld.Text = Model.modelParam.facWorld.ToString();
		}

		private void cbo_ScreenWorld_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void cbo_RealWorld_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void fld_ScreenWorld_TextChanged(object sender, EventArgs e)
		{
		}

		private void fld_RealWorld_TextChanged(object sender, EventArgs e)
		{
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// double.Parse uses the current culture and throws on empty or non-numeric text, so a
			// bad entry stops the handler before any window is changed.
			this.fs = double.Parse(this.fld_ScreenWorld.Text);
			this.fw = double.Parse(this.fld_RealWorld.Text);
			this.us = this.cbo_ScreenWorld.SelectedIndex;
			this.uw = this.cbo_RealWorld.SelectedIndex;
			// The upper bound is inclusive, so lastViewWindow is the index of the last window.
			for (int i = 0; i <= Model.lastViewWindow; i++)
			{
				// With noTransition, SetParameters runs a single step and applies the new scale at
				// once; the repaint comes from the Invalidate call that follows.
				this.SetParameters(i, this.us, this.uw, this.fs, this.fw, transitionMode.noTransition);
				Model.viewWindow[i].Invalidate();
			}
			base.Close();
			Model.doUpdateStatusBar = true;
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The ladder is 0.01, 0.02, 0.05, 0.1, 0.2, 0.4, 1, 2, 5, 10, 20. Upward it stops at 20,
		/// and downward it stops at 0.01, while 50 and 100 also step down into the ladder. Matching
		/// uses exact double equality. Any value not on the ladder comes back unchanged, such as
		/// 0.3, or 50 going up. So does any direction other than 1 or -1. Example: NextFactor(0.4,
		/// 1) returns 1.0.
		/// </summary>
		public double NextFactor(double actualFactor, int direction)
		{
			int num = direction;
			switch (num)
			{
			case 1:
				if (actualFactor == 0.01)
				{
					return 0.02;
				}
				if (actualFactor == 0.02)
				{
					return 0.05;
				}
				if (actualFactor == 0.05)
				{
					return 0.1;
				}
				if (actualFactor == 0.1)
				{
					return 0.2;
				}
				if (actualFactor == 0.2)
				{
					return 0.4;
				}
				if (actualFactor == 0.4)
				{
					return 1.0;
				}
				if (actualFactor == 1.0)
				{
					return 2.0;
				}
				if (actualFactor == 2.0)
				{
					return 5.0;
				}
				if (actualFactor == 5.0)
				{
					return 10.0;
				}
				if (actualFactor == 10.0)
				{
					return 20.0;
				}
				if (actualFactor == 20.0)
				{
					return 20.0;
				}
				break;
			case -1:
				if (actualFactor == 0.01)
				{
					return 0.01;
				}
				if (actualFactor == 0.02)
				{
					return 0.01;
				}
				if (actualFactor == 0.05)
				{
					return 0.02;
				}
				if (actualFactor == 0.1)
				{
					return 0.05;
				}
				if (actualFactor == 0.2)
				{
					return 0.1;
				}
				if (actualFactor == 0.4)
				{
					return 0.2;
				}
				if (actualFactor == 1.0)
				{
					return 0.4;
				}
				if (actualFactor == 2.0)
				{
					return 1.0;
				}
				if (actualFactor == 5.0)
				{
					return 2.0;
				}
				if (actualFactor == 10.0)
				{
					return 5.0;
				}
				if (actualFactor == 20.0)
				{
					return 10.0;
				}
				if (actualFactor == 50.0)
				{
					return 20.0;
				}
				if (actualFactor == 100.0)
				{
					return 50.0;
				}
				break;
			}
			return actualFactor;
		}

		public void SetParameters(int wNr, int us, int uw, double fs, double fw, transitionMode tMode)
		{
			System.Drawing.Rectangle bounds = Model.viewWindow[wNr].Bounds;
			int num;
			// Only transition_on animates, and it uses fewer steps as Model.lastMicrobe grows: 20
			// below 1000, 10 below 2000, 5 below 4000, otherwise 1.
			if (tMode == transitionMode.noTransition)
			{
				num = 1;
			}
			else if (tMode == transitionMode.transition_on)
			{
				if (Model.lastMicrobe < 1000)
				{
					num = 20;
				}
				else if (Model.lastMicrobe < 2000)
				{
					num = 10;
				}
				else if (Model.lastMicrobe < 4000)
				{
					num = 5;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				num = 1;
			}
			// These are shared model-wide values, so a call for any window rewrites them for all
			// windows.
			Model.modelParam.unitScreen = (unitSystem_length)us;
			Model.modelParam.unitWorld = (unitSystem_length)uw;
			Model.modelParam.facScreen = fs;
			Model.modelParam.facWorld = fw;
			System.Drawing.Rectangle rectangle;
			rectangle = bounds;
			long num4;
			long num5;
			// The original origin and scale are captured once, and every step below interpolates
			// from them rather than from the previous step.
			long x0 = Model.viewWindow[wNr].theViewData.x0;
			long y0 = Model.viewWindow[wNr].theViewData.y0;
			long z0 = Model.viewWindow[wNr].theViewData.z0;
			double scale = Model.viewWindow[wNr].theViewData.scale;
			double num13 = 1.0;
			// Both unit indices map to multipliers 0.0001, 0.1, 1, 10, 100 and 100000 for indices
			// 0 to 5; any other index counts as 1.
			int num2 = us;
			switch (num2)
			{
			case 0:
				num13 = 0.0001;
				break;
			case 1:
				num13 = 0.1;
				break;
			case 2:
				num13 = 1.0;
				break;
			case 3:
				num13 = 10.0;
				break;
			case 4:
				num13 = 100.0;
				break;
			case 5:
				num13 = 100000.0;
				break;
			default:
				num13 = 1.0;
				break;
			}
			double num14 = 1.0;
			int num3 = uw;
			switch (num3)
			{
			case 0:
				num14 = 0.0001;
				break;
			case 1:
				num14 = 0.1;
				break;
			case 2:
				num14 = 1.0;
				break;
			case 3:
				num14 = 10.0;
				break;
			case 4:
				num14 = 100.0;
				break;
			case 5:
				num14 = 100000.0;
				break;
			default:
				num14 = 1.0;
				break;
			}
			// Example: fs=1 with us=2 (×1) and fw=10 with uw=3 (×10) gives 1·1/(10·10) = 0.01,
			// which is then multiplied by the window's scaleFactor. A zero fw makes this double
			// division infinite or NaN instead of throwing.
			double num15 = fs * num13 / (fw * num14);
			Model.viewWindow[wNr].theViewData.scale = num15 * Model.viewWindow[wNr].theViewData.scaleFactor;
			// Flag_Zoom stays set during the intermediate steps and is cleared in the final
			// iteration, before that iteration writes its values.
			Model.Flag_Zoom = true;
			double num16 = Model.viewWindow[wNr].theViewData.scale;
			// The loop runs num+1 times. With num=1, both passes apply the final scale. With
			// num=20, old scale 2 and new scale 4, the pass i=5 sets 2 + 5·2/20 = 2.5, and the
			// pass i=0 leaves the scale at its old value.
			for (int i = 0; i <= num; i++)
			{
				if (i == num)
				{
					Model.Flag_Zoom = false;
				}
				if (num == 1)
				{
					Model.viewWindow[wNr].theViewData.scale = num16;
				}
				else
				{
					Model.viewWindow[wNr].theViewData.scale = scale + (double)i * (num16 - scale) / (double)num;
				}
				double num18;
				// Each view updates only its two visible axes. Mark spacings are fixed screen
				// distances divided by the scale, so at scale 10 a main mark is 0.1 model units.
				// View types not listed keep their origin and marks unchanged.
				switch (Model.viewWindow[wNr].theViewType)
				{
				case viewDirection.FRONT_VIEW:
				{
					num4 = (long)(rectangle.Width / 2);
					long num6 = (long)(rectangle.Height / 2);
					// This is the model coordinate at the window centre under the old scale. The
					// update x0' = x0 + (s − s')·(cx − x0)/s keeps that point centred. Example:
					// cx=200, x0=100, s=1, s'=2 gives x0'=0, and (200−0)/2 is still 100.
					double num11 = ((double)num4 - (double)x0) / scale;
					num18 = ((double)num6 - (double)y0) / scale;
					Model.viewWindow[wNr].theViewData.smallMarkX = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.smallMarkY = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkX = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkY = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkX = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkY = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberX = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberY = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.x0 = (long)((double)x0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num11);
					Model.viewWindow[wNr].theViewData.y0 = (long)((double)y0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num18);
					break;
				}
				case viewDirection.SIDE_VIEW_LEFT:
				{
					// In this view the window height maps to y and the width maps to z.
					num5 = (long)(rectangle.Height / 2);
					long num9 = (long)(rectangle.Width / 2);
					num18 = ((double)num5 - (double)y0) / scale;
					double num19 = ((double)num9 - (double)z0) / scale;
					Model.viewWindow[wNr].theViewData.smallMarkY = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.smallMarkZ = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkY = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkZ = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkY = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkZ = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberY = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberZ = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.y0 = (long)((double)y0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num18);
					Model.viewWindow[wNr].theViewData.z0 = (long)((double)z0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num19);
					break;
				}
				case viewDirection.TOP_VIEW:
				{
					num4 = (long)(rectangle.Width / 2);
					num5 = (long)(rectangle.Height / 2);
					double num11 = ((double)num4 - (double)x0) / scale;
					double num19 = ((double)num5 - (double)z0) / scale;
					Model.viewWindow[wNr].theViewData.smallMarkX = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.smallMarkZ = 0.1 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkX = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.halfMarkZ = 0.5 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkX = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainMarkZ = 1.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberX = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.mainNumberZ = 5.0 / Model.viewWindow[wNr].theViewData.scale;
					Model.viewWindow[wNr].theViewData.x0 = (long)((double)x0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num11);
					Model.viewWindow[wNr].theViewData.z0 = (long)((double)z0 + (scale - Model.viewWindow[wNr].theViewData.scale) * num19);
					break;
				}
				}
				// Only animated runs force a synchronous repaint, so each intermediate scale is
				// actually drawn.
				if (num > 1)
				{
					Model.viewWindow[wNr].Refresh();
				}
			}
		}

		/// <summary>
		/// The dialog has a fixed size, stays on top, and has no control box, so its buttons are
		/// the intended ways to close it; the Load handler is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbo_ScreenWorld = new ComboBox();
			this.cbo_RealWorld = new ComboBox();
			this.fld_ScreenWorld = new TextBox();
			this.fld_RealWorld = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			base.SuspendLayout();
			this.cbo_ScreenWorld.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_ScreenWorld.FormattingEnabled = true;
			this.cbo_ScreenWorld.Location = new System.Drawing.Point(216, 26);
			this.cbo_ScreenWorld.Name = "cbo_ScreenWorld";
			this.cbo_ScreenWorld.Size = new System.Drawing.Size(74, 21);
			this.cbo_ScreenWorld.TabIndex = 0;
			this.cbo_ScreenWorld.SelectedIndexChanged += this.cbo_ScreenWorld_SelectedIndexChanged;
			this.cbo_RealWorld.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_RealWorld.FormattingEnabled = true;
			this.cbo_RealWorld.Location = new System.Drawing.Point(216, 91);
			this.cbo_RealWorld.Name = "cbo_RealWorld";
			this.cbo_RealWorld.Size = new System.Drawing.Size(74, 21);
			this.cbo_RealWorld.TabIndex = 1;
			this.cbo_RealWorld.SelectedIndexChanged += this.cbo_RealWorld_SelectedIndexChanged;
			this.fld_ScreenWorld.Location = new System.Drawing.Point(112, 26);
			this.fld_ScreenWorld.Name = "fld_ScreenWorld";
			this.fld_ScreenWorld.Size = new System.Drawing.Size(98, 20);
			this.fld_ScreenWorld.TabIndex = 2;
			this.fld_ScreenWorld.TextChanged += this.fld_ScreenWorld_TextChanged;
			this.fld_RealWorld.Location = new System.Drawing.Point(112, 92);
			this.fld_RealWorld.Name = "fld_RealWorld";
			this.fld_RealWorld.Size = new System.Drawing.Size(98, 20);
			this.fld_RealWorld.TabIndex = 3;
			this.fld_RealWorld.TextChanged += this.fld_RealWorld_TextChanged;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Screen World :";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Real World :";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(109, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "conform to ...";
			this.btn_OK.Location = new System.Drawing.Point(216, 155);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(74, 24);
			this.btn_OK.TabIndex = 7;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += this.btn_OK_Click;
			this.btn_Cancel.Location = new System.Drawing.Point(112, 155);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(98, 24);
			this.btn_Cancel.TabIndex = 8;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += this.btn_Cancel_Click;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 191);
			this.ControlBox = false;
			base.Controls.Add(this.btn_Cancel);
			base.Controls.Add(this.btn_OK);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.fld_RealWorld);
			base.Controls.Add(this.fld_ScreenWorld);
			base.Controls.Add(this.cbo_RealWorld);
			base.Controls.Add(this.cbo_ScreenWorld);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ScaleAndUnit";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Scale and Unit";
			base.TopMost = true;
			base.Load += this.ScaleAndUnit_Load;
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

		private System.ComponentModel.IContainer components;

		private ComboBox cbo_ScreenWorld;

		private ComboBox cbo_RealWorld;

		private TextBox fld_ScreenWorld;

		private TextBox fld_RealWorld;

		private Label label1;

		private Label label2;

		private Label label3;

		private Button btn_OK;

		private Button btn_Cancel;

		/// <summary>
		/// These hold the values parsed in the OK handler, and they are used only as arguments to
		/// SetParameters.
		/// </summary>
		private int us;

		private int uw;

		private double fs;

		private double fw;
	}
}
