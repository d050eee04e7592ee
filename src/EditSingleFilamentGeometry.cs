/*
 * Edits one filament's elements per cell, diameter and colour index. The constructor copies the
 * caller's values into public fields and keeps the originals. Load fills the colour and
 * unit-system lists and shows the values, with the diameter scaled by ten. Leaving a text box
 * stores its parsed value at once, OK parses both boxes again and also takes the colour, and
 * Cancel restores the originals. Callers read elemPerCell, Diam and ColorIdx after the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
  public class EditSingleFilamentGeometry : Form {
    private System.ComponentModel.IContainer components;
    private Label label15;
    private ComboBox combo_color;
    private TextBox txt_nElem;
    private TextBox txt_diam;
    private Label label7;
    private TextBox fld_diam;
    private Label label6;
    private TextBox fld_elemPerCell;
    private Label label1;
    private ComboBox cbo_UnitSystem;
    private Button btnCancel;
    private Button btnOK;
    public double elemLen;
    public int elemPerCell;
    public double Diam;
    public int ColorIdx;
    public string[] unitSystem = new string[3];
    private int dlgUnitSystem;
    private int origElemPerCell;
    private double origDiam;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      label15 = new System.Windows.Forms.Label();
      combo_color = new System.Windows.Forms.ComboBox();
      txt_nElem = new System.Windows.Forms.TextBox();
      txt_diam = new System.Windows.Forms.TextBox();
      label7 = new System.Windows.Forms.Label();
      fld_diam = new System.Windows.Forms.TextBox();
      label6 = new System.Windows.Forms.Label();
      fld_elemPerCell = new System.Windows.Forms.TextBox();
      label1 = new System.Windows.Forms.Label();
      cbo_UnitSystem = new System.Windows.Forms.ComboBox();
      btnCancel = new System.Windows.Forms.Button();
      btnOK = new System.Windows.Forms.Button();
      SuspendLayout();
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(7, 103);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(87, 13);
      this.label15.TabIndex = 187;
      this.label15.Text = "filament color .....";
      this.combo_color.FormattingEnabled = true;
      this.combo_color.Location = new System.Drawing.Point(104, 100);
      this.combo_color.Name = "combo_color";
      this.combo_color.Size = new System.Drawing.Size(112, 21);
      this.combo_color.TabIndex = 186;
      this.txt_nElem.BackColor = System.Drawing.SystemColors.Control;
      this.txt_nElem.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_nElem.Location = new System.Drawing.Point(206, 59);
      this.txt_nElem.Name = "txt_nElem";
      this.txt_nElem.ReadOnly = true;
      this.txt_nElem.Size = new System.Drawing.Size(46, 13);
      this.txt_nElem.TabIndex = 185;
      this.txt_nElem.TabStop = false;
      this.txt_nElem.Text = "[ - ]";
      this.txt_diam.BackColor = System.Drawing.SystemColors.Control;
      this.txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_diam.Location = new System.Drawing.Point(206, 81);
      this.txt_diam.Name = "txt_diam";
      this.txt_diam.ReadOnly = true;
      this.txt_diam.Size = new System.Drawing.Size(76, 13);
      this.txt_diam.TabIndex = 184;
      this.txt_diam.TabStop = false;
      this.txt_diam.Text = "[mm]";
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(7, 81);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(89, 13);
      this.label7.TabIndex = 183;
      this.label7.Text = "diameter .............";
      this.fld_diam.Location = new System.Drawing.Point(104, 78);
      this.fld_diam.Name = "fld_diam";
      this.fld_diam.Size = new System.Drawing.Size(96, 20);
      this.fld_diam.TabIndex = 182;
      this.fld_diam.Leave += new System.EventHandler(this.fld_diam_Leave);
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(7, 59);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(88, 13);
      this.label6.TabIndex = 181;
      this.label6.Text = "elements / cell ...";
      this.fld_elemPerCell.Location = new System.Drawing.Point(104, 56);
      this.fld_elemPerCell.Name = "fld_elemPerCell";
      this.fld_elemPerCell.Size = new System.Drawing.Size(96, 20);
      this.fld_elemPerCell.TabIndex = 180;
      this.fld_elemPerCell.Leave += new System.EventHandler(this.fld_elemPerCell_Leave);
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(7, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 165;
      this.label1.Text = "use unit system :";
      this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_UnitSystem.DropDownWidth = 170;
      this.cbo_UnitSystem.Enabled = false;
      this.cbo_UnitSystem.FormattingEnabled = true;
      this.cbo_UnitSystem.Location = new System.Drawing.Point(104, 12);
      this.cbo_UnitSystem.Name = "cbo_UnitSystem";
      this.cbo_UnitSystem.Size = new System.Drawing.Size(193, 21);
      this.cbo_UnitSystem.TabIndex = 164;
      this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
      this.btnCancel.Location = new System.Drawing.Point(104, 150);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(96, 23);
      this.btnCancel.TabIndex = 188;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new System.Drawing.Point(206, 150);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(91, 23);
      this.btnOK.TabIndex = 189;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      base.ClientSize = new System.Drawing.Size(309, 185);
      base.ControlBox = false;
      base.Controls.Add(this.btnOK);
      base.Controls.Add(this.btnCancel);
      base.Controls.Add(this.label15);
      base.Controls.Add(this.combo_color);
      base.Controls.Add(this.txt_nElem);
      base.Controls.Add(this.txt_diam);
      base.Controls.Add(this.label7);
      base.Controls.Add(this.fld_diam);
      base.Controls.Add(this.label6);
      base.Controls.Add(this.fld_elemPerCell);
      base.Controls.Add(this.label1);
      base.Controls.Add(this.cbo_UnitSystem);
      base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      base.Name = "EditSingleFilamentGeometry";
      this.Text = " Single Filament Geometry";
      base.TopMost = true;
      base.Load += new System.EventHandler(this.EditSingleFilamentGeometry_Load);
      ResumeLayout(false);
      PerformLayout();
    }
    /// <summary>
    /// The ref arguments are only read and never written back, so results reach the caller only
    /// through the public fields.
    /// </summary>
    public EditSingleFilamentGeometry(ref int ePerCell, ref double D, ref int C) {
      InitializeComponent();
      elemPerCell = ePerCell;
      Diam = D;
      origElemPerCell = ePerCell;
      origDiam = D;
      ColorIdx = C;
    }
    private void EditSingleFilamentGeometry_Load(object sender, EventArgs e) {
      int i;
      int defaultElemPerCell = 3;

      for (i = 0; i < Model.lastStdColorTextItem; i++) {
        combo_color.Items.Add(Model.standardColor_Text[i]);
      }
      // ColorIdx must lie within the colour items just added, or setting SelectedIndex throws
      // ArgumentOutOfRangeException.
      combo_color.SelectedIndex = ColorIdx;

      unitSystem = Model.unitSystem_model_Text;

      cbo_UnitSystem.Items.Add(unitSystem[0]);
      cbo_UnitSystem.Items.Add(unitSystem[1]);
      cbo_UnitSystem.Items.Add(unitSystem[2]);
      cbo_UnitSystem.SelectedIndex = 0;

      dlgUnitSystem = Model.Pref_userUnitSystem;
      cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

      // Each SelectedIndex change above can run cbo_UnitSystem_SelectedIndexChanged, which
      // rewrites both text boxes. These writes come after it so they win, for example an
      // elemPerCell of 0 is shown as 3.
      fld_diam.Text = 10d * (float)Diam + "";

      if (elemPerCell > 0) {
        fld_elemPerCell.Text = elemPerCell.ToString();
      }
      else {
        fld_elemPerCell.Text = defaultElemPerCell+ "";
      }

    }

    void btnOK_Click(object sender, EventArgs e) {
      int elemPerCell_requested;
      double Diam_requested;
      // Text that is not a number keeps the dialog open so it can be corrected.
      if (!Int32.TryParse(fld_elemPerCell.Text, out elemPerCell_requested) || !Double.TryParse(fld_diam.Text, out Diam_requested)) {
        return;
      }
      elemPerCell = elemPerCell_requested;
      // Divides by ten to undo the display scaling, so typing 2.5 stores 0.25.
      Diam = 0.1 * Diam_requested;
      ColorIdx = combo_color.SelectedIndex;
      this.Close();
    }

    void btnCancel_Click(object sender, EventArgs e) {
      // The Leave handlers may already have overwritten these fields, so they are restored here.
      // ColorIdx needs no restore because only OK changes it.
      elemPerCell = origElemPerCell;
      Diam = origDiam;
      this.Close();
    }

    void fld_elemPerCell_Leave(object sender, EventArgs e) {
      int elemPerCell_requested;
      if (Int32.TryParse(fld_elemPerCell.Text, out elemPerCell_requested)) {
        elemPerCell = elemPerCell_requested;
      }
    }

    void fld_diam_Leave(Object sender, EventArgs e) {
      double Diam_requested;
      if (Double.TryParse(fld_diam.Text, out Diam_requested)) {
        Diam = 0.1 * Diam_requested;
      }
    }

    void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e) {
      fld_diam.Text = 10d * (float)Diam + "";
      fld_elemPerCell.Text = elemPerCell.ToString();
    }
  }
}
