using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sonar
{
	// # ##################################################################################
	// public dialog to create User Fixpoint
	// # ##################################################################################
	public class CreateFixpoint : Form
	{
		/// <summary>
		/// Static, so it is shared by every instance and each constructor call overwrites it. 0
		/// means a new fixpoint is being created; a value above 0 is the index in Model.objF of the
		/// fixpoint being edited.
		/// </summary>
		private static int FixpointNr;
		string[] unitsystem = new string[3];
		/// <summary>
		/// Index of the unit system shown in the dialog. It follows the combo box and can differ
		/// from Model.calcSystem, the system the stored coordinates are kept in.
		/// </summary>
		private int dlgUnitSystem;
		private System.ComponentModel.IContainer components;
		private Button btnCancel;
		private Button btnOK;
		private TextBox txt_unit_z;
		private TextBox txt_unit_y;
		private TextBox fld_z1;
		private TextBox fld_y1;
		private TextBox fld_x1;
		private Label label3;
		private Label label4;
		private Label label37;
		private TextBox txt_unit_x;
		private Label label2;
		private Label label1;
		private ComboBox cbo_UnitSystem;

		public CreateFixpoint(int nr)
		{
			InitializeComponent();
			FixpointNr = nr;
		}

		/// <summary>
		/// Record 0 of Model.objF is a scratch record. For an edit it gets a copy of the chosen
		/// fixpoint's position; for a new fixpoint it is cleared. The text fields edit record 0
		/// until OK copies it back.
		/// </summary>
		private void CreateFixpoint_Load(object sender, EventArgs e)
		{
			if (FixpointNr > 0)
			{
				// 	Transfer current Fixpoint to 0-Record Fixpoint
				Transfer_toZeroRecord();
				this.Text = " Edit Fixpoint";
			}
			else
			{
				Model.objF[0].ClearRecord();
			}

			unitsystem = Model.unitSystem_model_Text;

			dlgUnitSystem = Model.Pref_userUnitSystem;
			// Setting the index fires cbo_UnitSystem_SelectedIndexChanged, so the fields are
			// filled once there as well as by the two calls that follow.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			setupAllVariables();
			setupAllUnits();
		}

		private void Transfer_toZeroRecord()
		{
			Model.objF[0].bPt = Model.objF[FixpointNr].bPt;
		}

		private void Transfer_toFixpoint(int fNr)
		{
			Model.objF[fNr].bPt = Model.objF[0].bPt;
		}

		private void setupAllVariables()
		{
			// Converts from the calculation system to the dialog system for display. The Leave
			// handlers pass the same two systems in reverse order to convert typed values back.
			// The float cast shortens the number of digits shown.
			double sysFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_x1.Text = ((float)(Model.objF[0].bPt.x * sysFactor)).ToString();
			fld_y1.Text = ((float)(Model.objF[0].bPt.y * sysFactor)).ToString();
			fld_z1.Text = ((float)(Model.objF[0].bPt.z * sysFactor)).ToString();
		}

		private void setupAllUnits()
		{
			// Items 1 and 2 both use centimetres. Any other index leaves the labels as they are.
			switch (dlgUnitSystem)
			{
				// 	m-kg-s  system
				case 0:
					txt_unit_x.Text = "[m]";
					txt_unit_y.Text = "[m]";
					txt_unit_z.Text = "[m]";
					break;
				// 	cm-g-µs system
				case 1:
				// 	cm-g-s	system
				case 2:
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					break;
			}
		}

		/// <summary>
		/// Only the display changes. The stored position in record 0 stays in calculation units, so
		/// switching from m to cm shows a stored 1.5 as 150.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllVariables();
			setupAllUnits();
		}

		/// <summary>
		/// Parses with the current culture. Text that does not parse is left in the box, and record
		/// 0 keeps its previous x.
		/// </summary>
		private void fld_x1_Leave(object sender, EventArgs e)
		{
			// test for number
			double result;
			if (double.TryParse(fld_x1.Text, out result))
			{
				// this is a number
				Model.objF[0].bPt.x = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_y1_Leave(object sender, EventArgs e)
		{
			// test for number
			double result;
			if (double.TryParse(fld_y1.Text, out result))
			{
				// this is a number
				Model.objF[0].bPt.y = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_z1_Leave(object sender, EventArgs e)
		{
			// test for number
			double result;
			if (double.TryParse(fld_z1.Text, out result))
			{
				// this is a number
				Model.objF[0].bPt.z = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		/// <summary>
		/// Record 0 is simply dropped, so the edited fixpoint is never changed. After closing,
		/// every non-null view window is repainted to drop the selection highlight.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
			Model.DeselectAll();
			// update view windows
			int viewcount = Model.viewWindow.Count;
			for (int h = 0; h < viewcount; h++)
			{
				if (Model.viewWindow[h] != null)
				{
					Model.viewWindow[h].Invalidate();
				}
			}
		}

		/// <summary>
		/// Relies on FixpointNr still holding the value from this dialog's constructor.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (FixpointNr == 0)
			{
				// New Fixpoint
				// create new Record
				var fp = new Fixpoint(Model.objF[Model.lastFixpoint].fixpointID + 1);
				Model.objF.Add(fp);
				// The new record is at the end of the list, so its index is Count - 1.
				Model.lastFixpoint = Model.objF.Count - 1;
				Model.objF[Model.lastFixpoint].SetupNewFixpoint();
				// Runs after SetupNewFixpoint, so the position from record 0 is the last value
				// written to bPt here.
				Transfer_toFixpoint(Model.lastFixpoint);
				if (ObjectTool.Active)
					ObjectTool.treeView1_AddFixpoint(Model.objF[Model.lastFixpoint].name);
			}
			else
			{
				// Replace Fixpoint attributes
				Transfer_toFixpoint(FixpointNr);
				// In this branch the tree is updated without checking ObjectTool.Active.
				ObjectTool.treeView1_ReplaceFixpoint(Model.objF[FixpointNr].name, FixpointNr);
			}
			Close();
			Model.DeselectAll();

			// update view windows
			int viewcount = Model.viewWindow.Count;
			for (int h = 0; h < viewcount; h++)
			{
				if (Model.viewWindow[h] != null)
				{
					Model.viewWindow[h].Invalidate();
				}
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The combo items are listed in the order that setupAllUnits and SystemFactor use: 0 is
		/// m-kg-s, 1 is cm-g-µs and 2 is cm-g-s.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txt_unit_z = new System.Windows.Forms.TextBox();
			this.txt_unit_y = new System.Windows.Forms.TextBox();
			this.fld_z1 = new System.Windows.Forms.TextBox();
			this.fld_y1 = new System.Windows.Forms.TextBox();
			this.fld_x1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.txt_unit_x = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(184, 137);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 128;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(266, 137);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 127;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txt_unit_z
			// 
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point(299, 60);
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_z.TabIndex = 126;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[m]";
			// 
			// txt_unit_y
			// 
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point(219, 60);
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_y.TabIndex = 125;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[m]";
			// 
			// fld_z1
			// 
			this.fld_z1.Location = new System.Drawing.Point(266, 76);
			this.fld_z1.Name = "fld_z1";
			this.fld_z1.Size = new System.Drawing.Size(80, 20);
			this.fld_z1.TabIndex = 124;
			this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
			// 
			// fld_y1
			// 
			this.fld_y1.Location = new System.Drawing.Point(184, 76);
			this.fld_y1.Name = "fld_y1";
			this.fld_y1.Size = new System.Drawing.Size(80, 20);
			this.fld_y1.TabIndex = 123;
			this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
			// 
			// fld_x1
			// 
			this.fld_x1.Location = new System.Drawing.Point(102, 76);
			this.fld_x1.Name = "fld_x1";
			this.fld_x1.Size = new System.Drawing.Size(80, 20);
			this.fld_x1.TabIndex = 122;
			this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(281, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 121;
			this.label3.Text = "z";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(201, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 13);
			this.label4.TabIndex = 120;
			this.label4.Text = "y";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(120, 60);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(12, 13);
			this.label37.TabIndex = 119;
			this.label37.Text = "x";
			// 
			// txt_unit_x
			// 
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point(138, 60);
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_x.TabIndex = 118;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[m]";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 117;
			this.label2.Text = "Point Position ......";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 116;
			this.label1.Text = "use unit system :";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.DropDownWidth = 170;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
			this.cbo_UnitSystem.Location = new System.Drawing.Point(102, 12);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			this.cbo_UnitSystem.TabIndex = 115;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// CreateFixpoint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(361, 175);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txt_unit_z);
			this.Controls.Add(this.txt_unit_y);
			this.Controls.Add(this.fld_z1);
			this.Controls.Add(this.fld_y1);
			this.Controls.Add(this.fld_x1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.txt_unit_x);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo_UnitSystem);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateFixpoint";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Fixpoint";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateFixpoint_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}




	/// <summary>
	/// The form has no controls; its two static methods build wire rings in the model and can be
	/// called without creating a form.
	/// </summary>
	public class CreateDrahtRing : Form
	{
		private System.ComponentModel.IContainer components;

		public CreateDrahtRing()
		{
			InitializeComponent();
		}

		// ------------------------------------------------------
		// Membranring zusammengesetzt aus nElem Elementen
		// ------------------------------------------------------
		public static void CreateWireRing_NNN(double R,
											  double r,
											  int nElem,
											  double ro,
											  double Emodul,
											  double G,
											  double C1,
											  double C2)
		{
			// R-Radius des Ringes, r-Radius Draht, nElem-Anzahl Elemente
			// Daten für Draht:
			// ro-spezifische Dichte, Emodul-E-Modul, G-Schubmodul, C1,C2-Konstanten Dämpfung

			//---- Variablen für Membranring---------------
			Model.lastMicrobeGroupNr += 1;   // group dieser Microbes

			int x, j;
			double s, c, swi, cwi;
			double bP0;   // Phi-Position Start 
			double bPi, bPi1;
			// Angle per element, 2π/nElem. If nElem is 0, the double division gives infinity, the
			// loop does not run, and only the group counter changes.
			double dwi = 6.2831853071795862D / nElem;   // Winkelinkrement
			double wi05 = Math.PI / nElem;

			// Schnittbreite berechnen
			s = R * Math.Tan(wi05);
			// The elements form a polygon drawn around a circle of radius R. c is the length of
			// one side, and W is the distance from the centre to a corner. For R = 1 and nElem =
			// 4: s = 1, c = 2, W = √2.
			c = 2 * s;
			double W = Math.Sqrt(R * R + s * s);

			// Berechnen des Abstand des äußerstens Punkt des Elements zum Zentrum
			double W1;

			swi = 2 * r;

			j = 0;
			bP0 = 0;    // Startposition für Phi
			// A small extra angle added to both ends so that neighbouring elements overlap. For R
			// = 1, nElem = 4 and r = 0.1 it is atan(0.1·0.7071/1.4142) = atan(0.05) ≈ 0.05 rad.
			W1 = Math.Atan(r * Math.Sin(wi05) / W);  // Zusatzwinkelinkrement

			for (x = 1; x <= nElem; x++)
			{
				// Element x covers the angles from (x-1)·dwi - W1 to x·dwi + W1.
				bPi = bP0 + (x - 1) * dwi - W1;
				ext3D pos1;

				pos1.x = W * Math.Cos(bPi);
				pos1.y = W * Math.Sin(bPi);
				pos1.z = 0;
				pos1.inUse = true;

				bPi1 = bP0 + x * dwi + W1;
				ext3D pos2;

				pos2.x = W * Math.Cos(bPi1);
				pos2.y = W * Math.Sin(bPi1);
				pos2.z = 0;
				pos2.inUse = true;

				// geänderte Federsteifigkeiten !!!!!!
				cwi = r * r * Math.PI;

				// Axial stiffness E·A/length, where A = πr² is the wire cross-section and the
				// length is the side c. A third of it goes to each kc set below.
				double kk1 = Emodul * cwi / c;
				double kc1 = kk1 / 3;

				double Restmass = 0.1;
				double vi = 0;
				double Gdrill = 0, tv = 0;

				Draht.CreateDrahtElement(pos1,
										 pos2,
										 swi,
										 ro,
										 Emodul,
										 C1,
										 C2,
										 kk1,
										 Gdrill,
										 tv,
										 Restmass,
										 vi,
										 false,     // Endmicrobe		
										 false);   // Microbeposition anpassen

				if (x == 1)
				{
					// Saves the microbe of the first element so that the last element can be
					// linked back to it, which closes the ring.
					j = Model.lastMicrobe;
				}
				if (x > 1)
				{
					// Links each element's last microbe to the one created just before it.
					Model.objK[0].CreateLinkNormal_EXCL120(Model.lastMicrobe, (Model.lastMicrobe - 1));
				}
				if (x == nElem)
				{
					Model.objK[0].CreateLinkNormal_EXCL120(j, Model.lastMicrobe);
				}
				// Runs for every x, including x = 1 where this method creates no link. It sets kc
				// on whatever the three most recent links in objK are at that point.
				Model.objK[Model.lastLink].kc = kc1;   // Axialsteifigkeit
				Model.objK[Model.lastLink - 1].kc = kc1;
				Model.objK[Model.lastLink - 2].kc = kc1;
				// Only the most recent microbe of each element gets the ring's group number.
				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
			}
			Model.UpdateAllViews();
		}
		// ------------------------------------------------------
		// Membranring zusammengesetzt aus nElem Elementen
		// ------------------------------------------------------
		public static void CreateWireRing_NNNN(double R,
											  double r,
											  int nElem,
											  double ro,
											  double Emodul,
											  double G,
											  double C1,
											  double C2)
		{
			//R-Radius des Ringes, r-Radius Draht, nElem-Anzahl Elemente
			// Daten für Draht:
			// ro-spezifische Dichte, Emodul-E-Modul, G-Schubmodul, C1,C2-Konstanten Dämpfung

			//---- Variablen für Membranring---------------
			Model.lastMicrobeGroupNr += 1;   // group dieser Microbes

			int x, j;
			double s, c, swi, cwi;
			double bP0;   // Phi-Position Start 
			double bPi, bPi1;
			double dwi = 6.2831853071795862D / nElem;   // Winkelinkrement
			double wi05 = Math.PI / nElem;

			// Schnittbreite berechnen
			s = R * Math.Tan(wi05);
			c = 2 * s;
			double W = Math.Sqrt(R * R + s * s);

			// Berechnen des Abstand des äußerstens Punkt des Elements zum Zentrum
			double W1;

			swi = 2 * r;

			j = 0;
			bP0 = 0;    // Startposition für Phi
			W1 = Math.Atan(r * Math.Sin(wi05) / W);  // Zusatzwinkelinkrement

			for (x = 1; x <= nElem; x++)
			{
				bPi = bP0 + (x - 1) * dwi - W1;
				ext3D pos1;

				pos1.x = W * Math.Cos(bPi);
				pos1.y = W * Math.Sin(bPi);
				pos1.z = 0;
				pos1.inUse = true;

				bPi1 = bP0 + x * dwi + W1;
				ext3D pos2;

				pos2.x = W * Math.Cos(bPi1);
				pos2.y = W * Math.Sin(bPi1);
				pos2.z = 0;
				pos2.inUse = true;

				// geänderte Federsteifigkeiten !!!!!!
				cwi = r * r * Math.PI;

				//------------Aufteilung 1:1/3:1/3:1/3 -------------------
				double kk1 = Emodul * cwi / c;
				double kc1 = kk1 / 3;
				//--------------------------------------------------------

				double Restmass = 0.1;
				double vi = 0;
				double Gdrill = 0, tv = 0;

				// Drahtelement erzeugen
				Draht.CreateDrahtElement(pos1,
										 pos2,
										 swi,
										 ro,
										 Emodul,
										 C1,
										 C2,
										 kk1,
										 Gdrill,
										 tv,
										 Restmass,
										 vi,
										 false,
										 false);  // pos anpassen

				if (x == 1)
				{
					j = Model.lastMicrobe;   // for connection to last microbe!
				}
				if (x > 1)
				{
					// Unlike CreateWireRing_NNN, this version uses the Ctr120 link and sets kc on
					// the four most recent links. It does so only right after a link is created.
					Model.objK[0].CreateLinkNormal_Ctr120(Model.lastMicrobe, (Model.lastMicrobe - 1));
					Model.objK[Model.lastLink].kc = kc1;   // Axialsteifigkeit
					Model.objK[Model.lastLink - 1].kc = kc1;
					Model.objK[Model.lastLink - 2].kc = kc1;
					Model.objK[Model.lastLink - 3].kc = kc1;
				}
				if (x == nElem)
				{
					Model.objK[0].CreateLinkNormal_Ctr120(j, Model.lastMicrobe);
					Model.objK[Model.lastLink].kc = kc1;   // Axialsteifigkeit
					Model.objK[Model.lastLink - 1].kc = kc1;
					Model.objK[Model.lastLink - 2].kc = kc1;
					Model.objK[Model.lastLink - 3].kc = kc1;
				}
				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
			}
			// Repaints once after the whole ring has been built.
			Model.UpdateAllViews();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Only sets up the bare form; no controls or events are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CreateDrahtRing";
		}
	}
}
