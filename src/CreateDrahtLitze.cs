/*
 * A modal dialog that collects the geometry of a layered wire strand and its filament properties.
 * It then either hands the values back through the public CDL_ fields or builds the strand into
 * the model. On load it copies the CDL_ inputs into private working fields kept in
 * Model.calcSystem units, and shows them scaled into the chosen display unit system by
 * SystemFactor.SysFactor. The Leave handlers and the OK handler scale typed values back the other
 * way. The Mode given to the constructor decides whether OK only writes the CDL_ outputs or
 * creates a central wire plus two helical wire levels and groups the new objects. Callers fill the
 * CDL_ fields before the form is shown, because Load reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace sonar
{
  /// <summary>
  /// Dialog form without a control box, so it closes through the Cancel and OK handlers.
  /// </summary>
  public class CreateDrahtLitze : System.Windows.Forms.Form
  {
    /// <summary>
    /// Replaced on load by Model.unitSystem_model_Text.
    /// </summary>
    private string[] unitsystem = new string[3];

    /// <summary>
    /// Doubles as the index of cbo_UnitSystem, which selects both the unit labels and the
    /// conversion factors.
    /// </summary>
    private int dlgUnitSystem;           // 0 ... [m, kg/m³, N/m², m/s²]  1..[cm, g/cm³, J/cm³ = N/cm², J/cm³*µs, cm/µs²] 2..[cm, g/cm³, J/cm³ = N/cm², J/cm³*s, cm/s²]
    /// <summary>
    /// Wire counts for the central wire and wire levels 1 to 3, shown in fld_n0 to fld_n3.
    /// </summary>
    private int n0;                      // Optionen
    private int n1;
    private int n2;
    private int n3;
    /// <summary>
    /// Element counts per lay length for the same four levels, shown in fld_e0 to fld_e3 under the
    /// label "Elemente pro SL".
    /// </summary>
    private int e0;
    private int e1;
    private int e2;
    private int e3;
    /// <summary>
    /// Helix axis end points, held in calculation-system units.
    /// </summary>
    ext3D pt1;
    ext3D pt2;
    /// <summary>
    /// Lay length, held in calculation-system units.
    /// </summary>
    private double SL;
    /// <summary>
    /// Density, Young's modulus and shear modulus; setupAllVariables sets defaults and the filament
    /// dialog replaces them.
    /// </summary>
    double ro;
    double Emodul;
    double G;
    /// <summary>
    /// Wire diameters per level, held in calculation-system units.
    /// </summary>
    double wd0;
    double wd1;
    double wd2;
    double wd3;
    /// <summary>
    /// Constants from the filament dialog; iActC1 must be positive for the material indicator to
    /// turn on.
    /// </summary>
    double iActC1;
    double iActC2;
    /// <summary>
    /// Lay direction: 1 for left, -1 for right.
    /// </summary>
    private int SR;
    /// <summary>
    /// Filament dialog results that OK applies to every object it creates.
    /// </summary>
    private int iActModeIdx;
    private int iActMethodIdx;
    private int matIndex;
    private System.Windows.Forms.TextBox fld_n0;
    private System.Windows.Forms.TextBox txt_SL;
    private System.Windows.Forms.TextBox fld_SL;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox fld_n2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox fld_n1;
    private System.Windows.Forms.TextBox fld_z2;
    private System.Windows.Forms.TextBox fld_y2;
    private System.Windows.Forms.TextBox fld_x2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TextBox txt_unit_z;
    private System.Windows.Forms.TextBox txt_unit_y;
    private System.Windows.Forms.TextBox fld_z1;
    private System.Windows.Forms.TextBox fld_y1;
    private System.Windows.Forms.TextBox fld_x1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.TextBox txt_unit_x;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbo_UnitSystem;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox fld_n3;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox fld_d0;
    private System.Windows.Forms.TextBox fld_d1;
    private System.Windows.Forms.TextBox fld_d2;
    private System.Windows.Forms.TextBox fld_d3;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txt_unit_d;
    private System.Windows.Forms.TextBox fld_e0;
    private System.Windows.Forms.TextBox fld_e1;
    private System.Windows.Forms.TextBox fld_e2;
    private System.Windows.Forms.TextBox fld_e3;
    private System.Windows.Forms.RadioButton radio_L;
    private System.Windows.Forms.RadioButton radio_R;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Button btn_Material;
    private System.Windows.Forms.CheckBox checkBox_MatDat;
    /// <summary>
    /// Colour index from the filament dialog, applied to the created objects.
    /// </summary>
    private int colorIdx;
    /// <summary>
    /// Chooses between only returning values (TRANSFER_MODE) and building the strand (CREATE_MODE).
    /// </summary>
    Mode theMode;

    /// <summary>
    /// These fields serve as both the dialog's input (read on load) and its output (written by OK
    /// in TRANSFER_MODE).
    /// </summary>
    public double CDL_SL;
    public double CDL_d0;
    public double CDL_d1;
    public double CDL_d2;
    public double CDL_d3;
    public int CDL_SR;
    public int CDL_n0;
    public int CDL_n1;
    public int CDL_n2;
    public int CDL_n3;
    public int CDL_e0;
    public int CDL_e1;
    public int CDL_e2;
    public int CDL_e3;
    public ext3D CDL_p1;
    public ext3D CDL_p2;
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Only stores the mode; nothing is read from the CDL_ fields until Load.
    /// </summary>
    public CreateDrahtLitze(Mode mode)
    {
      //
      // Erforderlich für die Unterstützung des Windows Form-Designers
      //
      InitializeComponent();
      theMode = mode;
    }

    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.fld_n0 = new System.Windows.Forms.TextBox();
      this.txt_SL = new System.Windows.Forms.TextBox();
      this.fld_SL = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.fld_n2 = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.fld_n1 = new System.Windows.Forms.TextBox();
      this.fld_z2 = new System.Windows.Forms.TextBox();
      this.fld_y2 = new System.Windows.Forms.TextBox();
      this.fld_x2 = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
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
      this.label20 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.fld_n3 = new System.Windows.Forms.TextBox();
      this.label22 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.fld_d0 = new System.Windows.Forms.TextBox();
      this.fld_d1 = new System.Windows.Forms.TextBox();
      this.fld_d2 = new System.Windows.Forms.TextBox();
      this.fld_d3 = new System.Windows.Forms.TextBox();
      this.label24 = new System.Windows.Forms.Label();
      this.txt_unit_d = new System.Windows.Forms.TextBox();
      this.fld_e0 = new System.Windows.Forms.TextBox();
      this.fld_e1 = new System.Windows.Forms.TextBox();
      this.fld_e2 = new System.Windows.Forms.TextBox();
      this.fld_e3 = new System.Windows.Forms.TextBox();
      this.radio_L = new System.Windows.Forms.RadioButton();
      this.radio_R = new System.Windows.Forms.RadioButton();
      this.label18 = new System.Windows.Forms.Label();
      this.btn_Material = new System.Windows.Forms.Button();
      this.checkBox_MatDat = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // fld_n0
      // 
      this.fld_n0.Location = new System.Drawing.Point(109, 206);
      this.fld_n0.Name = "fld_n0";
      this.fld_n0.Size = new System.Drawing.Size(30, 20);
      this.fld_n0.TabIndex = 270;
      this.fld_n0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txt_SL
      // 
      this.txt_SL.BackColor = System.Drawing.SystemColors.Control;
      this.txt_SL.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_SL.Location = new System.Drawing.Point(195, 139);
      this.txt_SL.Name = "txt_SL";
      this.txt_SL.ReadOnly = true;
      this.txt_SL.Size = new System.Drawing.Size(41, 13);
      this.txt_SL.TabIndex = 269;
      this.txt_SL.TabStop = false;
      this.txt_SL.Text = "[m]";
      // 
      // fld_SL
      // 
      this.fld_SL.Location = new System.Drawing.Point(109, 136);
      this.fld_SL.Name = "fld_SL";
      this.fld_SL.Size = new System.Drawing.Size(80, 20);
      this.fld_SL.TabIndex = 268;
      this.fld_SL.Leave += new System.EventHandler(this.fld_SL_Leave);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(12, 139);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(82, 13);
      this.label17.TabIndex = 267;
      this.label17.Text = "Schlaglänge SL";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(12, 63);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(59, 13);
      this.label16.TabIndex = 266;
      this.label16.Text = "Helixachse";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(12, 209);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(61, 13);
      this.label7.TabIndex = 241;
      this.label7.Text = "central wire";
      // 
      // fld_n2
      // 
      this.fld_n2.Location = new System.Drawing.Point(109, 250);
      this.fld_n2.Name = "fld_n2";
      this.fld_n2.Size = new System.Drawing.Size(30, 20);
      this.fld_n2.TabIndex = 240;
      this.fld_n2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(188, 190);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(85, 13);
      this.label6.TabIndex = 239;
      this.label6.Text = "Elemente pro SL";
      // 
      // fld_n1
      // 
      this.fld_n1.Location = new System.Drawing.Point(109, 228);
      this.fld_n1.Name = "fld_n1";
      this.fld_n1.Size = new System.Drawing.Size(30, 20);
      this.fld_n1.TabIndex = 238;
      this.fld_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // fld_z2
      // 
      this.fld_z2.Location = new System.Drawing.Point(273, 101);
      this.fld_z2.Name = "fld_z2";
      this.fld_z2.Size = new System.Drawing.Size(80, 20);
      this.fld_z2.TabIndex = 237;
      this.fld_z2.Leave += new System.EventHandler(this.fld_z2_Leave);
      // 
      // fld_y2
      // 
      this.fld_y2.Location = new System.Drawing.Point(191, 101);
      this.fld_y2.Name = "fld_y2";
      this.fld_y2.Size = new System.Drawing.Size(80, 20);
      this.fld_y2.TabIndex = 236;
      this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);
      // 
      // fld_x2
      // 
      this.fld_x2.Location = new System.Drawing.Point(109, 101);
      this.fld_x2.Name = "fld_x2";
      this.fld_x2.Size = new System.Drawing.Size(80, 20);
      this.fld_x2.TabIndex = 235;
      this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 104);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(85, 13);
      this.label5.TabIndex = 234;
      this.label5.Text = "Point 2 ..............";
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(109, 360);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(158, 25);
      this.btnCancel.TabIndex = 233;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(273, 360);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(80, 25);
      this.btnOK.TabIndex = 232;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // txt_unit_z
      // 
      this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
      this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_unit_z.Location = new System.Drawing.Point(306, 63);
      this.txt_unit_z.Name = "txt_unit_z";
      this.txt_unit_z.ReadOnly = true;
      this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
      this.txt_unit_z.TabIndex = 231;
      this.txt_unit_z.TabStop = false;
      this.txt_unit_z.Text = "[m]";
      // 
      // txt_unit_y
      // 
      this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
      this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_unit_y.Location = new System.Drawing.Point(226, 63);
      this.txt_unit_y.Name = "txt_unit_y";
      this.txt_unit_y.ReadOnly = true;
      this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
      this.txt_unit_y.TabIndex = 230;
      this.txt_unit_y.TabStop = false;
      this.txt_unit_y.Text = "[m]";
      // 
      // fld_z1
      // 
      this.fld_z1.Location = new System.Drawing.Point(273, 79);
      this.fld_z1.Name = "fld_z1";
      this.fld_z1.Size = new System.Drawing.Size(80, 20);
      this.fld_z1.TabIndex = 229;
      this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
      // 
      // fld_y1
      // 
      this.fld_y1.Location = new System.Drawing.Point(191, 79);
      this.fld_y1.Name = "fld_y1";
      this.fld_y1.Size = new System.Drawing.Size(80, 20);
      this.fld_y1.TabIndex = 228;
      this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
      // 
      // fld_x1
      // 
      this.fld_x1.Location = new System.Drawing.Point(109, 79);
      this.fld_x1.Name = "fld_x1";
      this.fld_x1.Size = new System.Drawing.Size(80, 20);
      this.fld_x1.TabIndex = 227;
      this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(288, 63);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(12, 13);
      this.label3.TabIndex = 226;
      this.label3.Text = "z";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(208, 63);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(12, 13);
      this.label4.TabIndex = 225;
      this.label4.Text = "y";
      // 
      // label37
      // 
      this.label37.AutoSize = true;
      this.label37.Location = new System.Drawing.Point(127, 63);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(12, 13);
      this.label37.TabIndex = 224;
      this.label37.Text = "x";
      // 
      // txt_unit_x
      // 
      this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
      this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_unit_x.Location = new System.Drawing.Point(145, 63);
      this.txt_unit_x.Name = "txt_unit_x";
      this.txt_unit_x.ReadOnly = true;
      this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
      this.txt_unit_x.TabIndex = 223;
      this.txt_unit_x.TabStop = false;
      this.txt_unit_x.Text = "[m]";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 82);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(85, 13);
      this.label2.TabIndex = 222;
      this.label2.Text = "Point 1 ..............";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 18);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 221;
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
      this.cbo_UnitSystem.Location = new System.Drawing.Point(109, 15);
      this.cbo_UnitSystem.Name = "cbo_UnitSystem";
      this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
      this.cbo_UnitSystem.TabIndex = 220;
      this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(12, 231);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(60, 13);
      this.label20.TabIndex = 275;
      this.label20.Text = "wire level 1";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(12, 253);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(60, 13);
      this.label21.TabIndex = 276;
      this.label21.Text = "wire level 2";
      // 
      // fld_n3
      // 
      this.fld_n3.Location = new System.Drawing.Point(109, 272);
      this.fld_n3.Name = "fld_n3";
      this.fld_n3.Size = new System.Drawing.Size(30, 20);
      this.fld_n3.TabIndex = 277;
      this.fld_n3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(12, 275);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(60, 13);
      this.label22.TabIndex = 278;
      this.label22.Text = "wire level 3";
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(117, 190);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(13, 13);
      this.label23.TabIndex = 279;
      this.label23.Text = "n";
      // 
      // fld_d0
      // 
      this.fld_d0.Location = new System.Drawing.Point(140, 206);
      this.fld_d0.Name = "fld_d0";
      this.fld_d0.Size = new System.Drawing.Size(49, 20);
      this.fld_d0.TabIndex = 280;
      this.fld_d0.Leave += new System.EventHandler(this.fld_d0_Leave);
      // 
      // fld_d1
      // 
      this.fld_d1.Location = new System.Drawing.Point(140, 228);
      this.fld_d1.Name = "fld_d1";
      this.fld_d1.Size = new System.Drawing.Size(49, 20);
      this.fld_d1.TabIndex = 281;
      this.fld_d1.Leave += new System.EventHandler(this.fld_d1_Leave);
      // 
      // fld_d2
      // 
      this.fld_d2.Location = new System.Drawing.Point(140, 250);
      this.fld_d2.Name = "fld_d2";
      this.fld_d2.Size = new System.Drawing.Size(49, 20);
      this.fld_d2.TabIndex = 282;
      this.fld_d2.Leave += new System.EventHandler(this.fld_d2_Leave);
      // 
      // fld_d3
      // 
      this.fld_d3.Location = new System.Drawing.Point(140, 272);
      this.fld_d3.Name = "fld_d3";
      this.fld_d3.Size = new System.Drawing.Size(49, 20);
      this.fld_d3.TabIndex = 283;
      this.fld_d3.Leave += new System.EventHandler(this.fld_d3_Leave);
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(141, 190);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(13, 13);
      this.label24.TabIndex = 284;
      this.label24.Text = "ø";
      // 
      // txt_unit_d
      // 
      this.txt_unit_d.BackColor = System.Drawing.SystemColors.Control;
      this.txt_unit_d.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_unit_d.Location = new System.Drawing.Point(153, 190);
      this.txt_unit_d.Name = "txt_unit_d";
      this.txt_unit_d.ReadOnly = true;
      this.txt_unit_d.Size = new System.Drawing.Size(35, 13);
      this.txt_unit_d.TabIndex = 286;
      this.txt_unit_d.TabStop = false;
      this.txt_unit_d.Text = "[m]";
      // 
      // fld_e0
      // 
      this.fld_e0.Location = new System.Drawing.Point(190, 206);
      this.fld_e0.Name = "fld_e0";
      this.fld_e0.Size = new System.Drawing.Size(46, 20);
      this.fld_e0.TabIndex = 287;
      // 
      // fld_e1
      // 
      this.fld_e1.Location = new System.Drawing.Point(190, 228);
      this.fld_e1.Name = "fld_e1";
      this.fld_e1.Size = new System.Drawing.Size(46, 20);
      this.fld_e1.TabIndex = 288;
      // 
      // fld_e2
      // 
      this.fld_e2.Location = new System.Drawing.Point(190, 250);
      this.fld_e2.Name = "fld_e2";
      this.fld_e2.Size = new System.Drawing.Size(46, 20);
      this.fld_e2.TabIndex = 289;
      // 
      // fld_e3
      // 
      this.fld_e3.Location = new System.Drawing.Point(190, 272);
      this.fld_e3.Name = "fld_e3";
      this.fld_e3.Size = new System.Drawing.Size(46, 20);
      this.fld_e3.TabIndex = 290;
      // 
      // radio_L
      // 
      this.radio_L.AutoSize = true;
      this.radio_L.Location = new System.Drawing.Point(109, 159);
      this.radio_L.Name = "radio_L";
      this.radio_L.Size = new System.Drawing.Size(43, 17);
      this.radio_L.TabIndex = 291;
      this.radio_L.TabStop = true;
      this.radio_L.Text = "Left";
      this.radio_L.UseVisualStyleBackColor = true;
      // 
      // radio_R
      // 
      this.radio_R.AutoSize = true;
      this.radio_R.Location = new System.Drawing.Point(155, 159);
      this.radio_R.Name = "radio_R";
      this.radio_R.Size = new System.Drawing.Size(50, 17);
      this.radio_R.TabIndex = 292;
      this.radio_R.TabStop = true;
      this.radio_R.Text = "Right";
      this.radio_R.UseVisualStyleBackColor = true;
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(12, 161);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(78, 13);
      this.label18.TabIndex = 293;
      this.label18.Text = "Schlagrichtung";
      // 
      // btn_Material
      // 
      this.btn_Material.Location = new System.Drawing.Point(109, 316);
      this.btn_Material.Name = "btn_Material";
      this.btn_Material.Size = new System.Drawing.Size(244, 25);
      this.btn_Material.TabIndex = 294;
      this.btn_Material.Text = "Filament Properties...";
      this.btn_Material.UseVisualStyleBackColor = true;
      this.btn_Material.Click += new System.EventHandler(this.btn_MaterialData_Click);
      // 
      // checkBox_MatDat
      // 
      this.checkBox_MatDat.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkBox_MatDat.BackColor = System.Drawing.Color.Salmon;
      this.checkBox_MatDat.Enabled = false;
      this.checkBox_MatDat.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.checkBox_MatDat.FlatAppearance.BorderSize = 0;
      this.checkBox_MatDat.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
      this.checkBox_MatDat.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
      this.checkBox_MatDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.checkBox_MatDat.Location = new System.Drawing.Point(352, 317);
      this.checkBox_MatDat.Name = "checkBox_MatDat";
      this.checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
      this.checkBox_MatDat.TabIndex = 295;
      this.checkBox_MatDat.UseVisualStyleBackColor = false;
      // 
      // CreateDrahtLitze
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(369, 404);
      this.ControlBox = false;
      this.Controls.Add(this.checkBox_MatDat);
      this.Controls.Add(this.btn_Material);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.radio_R);
      this.Controls.Add(this.radio_L);
      this.Controls.Add(this.fld_e3);
      this.Controls.Add(this.fld_e2);
      this.Controls.Add(this.fld_e1);
      this.Controls.Add(this.fld_e0);
      this.Controls.Add(this.txt_unit_d);
      this.Controls.Add(this.label24);
      this.Controls.Add(this.fld_d3);
      this.Controls.Add(this.fld_d2);
      this.Controls.Add(this.fld_d1);
      this.Controls.Add(this.fld_d0);
      this.Controls.Add(this.label23);
      this.Controls.Add(this.label22);
      this.Controls.Add(this.fld_n3);
      this.Controls.Add(this.label21);
      this.Controls.Add(this.label20);
      this.Controls.Add(this.fld_n0);
      this.Controls.Add(this.txt_SL);
      this.Controls.Add(this.fld_SL);
      this.Controls.Add(this.label17);
      this.Controls.Add(this.label16);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.fld_n2);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.fld_n1);
      this.Controls.Add(this.fld_z2);
      this.Controls.Add(this.fld_y2);
      this.Controls.Add(this.fld_x2);
      this.Controls.Add(this.label5);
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
      this.Name = "CreateDrahtLitze";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " Create Strand of Wire";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.DrahtLitze_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Order matters: setting SelectedIndex raises SelectedIndexChanged, which renders the fields
    /// before setupAllVariables has copied the CDL_ values. The explicit calls below then render
    /// the display again with the copied values.
    /// </summary>
    private void DrahtLitze_Load(object sender, EventArgs e)
    {

      unitsystem = Model.unitSystem_model_Text;
      dlgUnitSystem = Model.Pref_userUnitSystem;

      cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

      setupAllVariables();
      setupAllUnits();
      setupAllText();

      // In transfer mode the axis points and the material cannot be edited; only lay length,
      // direction, counts and diameters stay open.
      if (theMode == Mode.TRANSFER_MODE)
      {
        btn_Material.Enabled = false;
        fld_x1.Enabled = false;
        fld_y1.Enabled = false;
        fld_z1.Enabled = false;
        fld_x2.Enabled = false;
        fld_y2.Enabled = false;
        fld_z2.Enabled = false;
        checkBox_MatDat.Visible = false;
      }
    }

    /// <summary>
    /// Starts with left lay and default material values. CDL_SR then overrides the direction, and
    /// setupAllText sets the radio buttons again from SR. The material indicator starts unchecked,
    /// shown in salmon.
    /// </summary>
    private void setupAllVariables()
    {
      radio_L.Checked = true;
      radio_R.Checked = false;
      SR = 1;
      ro = 7.8;
      Emodul = 2.12;
      G = 0.8;

      SL = CDL_SL;
      SR = CDL_SR;
      n0 = CDL_n0;
      n1 = CDL_n1;
      n2 = CDL_n2;
      n3 = CDL_n3;
      wd0 = CDL_d0;
      wd1 = CDL_d1;
      wd2 = CDL_d2;
      wd3 = CDL_d3;
      e0 = CDL_e0;
      e1 = CDL_e1;
      e2 = CDL_e2;
      e3 = CDL_e3;
      pt1 = CDL_p1;
      pt2 = CDL_p2;

      checkBox_MatDat.Checked = false;
    }

    /// <summary>
    /// Changes only the unit labels, not the values. Cases 1 and 2 both use centimetres, and any
    /// other index leaves the labels as they were.
    /// </summary>
    private void setupAllUnits()
    {

      switch (dlgUnitSystem)
      {
        case 0:
          txt_unit_x.Text = "[m]";
          txt_unit_y.Text = "[m]";
          txt_unit_z.Text = "[m]";
          txt_unit_d.Text = "[m]";
          txt_SL.Text = "[m]";
          break;
        case 1:
          txt_unit_x.Text = "[cm]";
          txt_unit_y.Text = "[cm]";
          txt_unit_z.Text = "[cm]";
          txt_unit_d.Text = "[cm]";
          txt_SL.Text = "[cm]";
          break;
        case 2:
          txt_unit_x.Text = "[cm]";
          txt_unit_y.Text = "[cm]";
          txt_unit_z.Text = "[cm]";
          txt_unit_d.Text = "[cm]";
          txt_SL.Text = "[cm]";
          break;
      }
    }

    /// <summary>
    /// Converts from calculation units to display units; the input handlers call SysFactor with the
    /// first two arguments swapped to go back. The float cast shortens the displayed digits. Counts
    /// are shown unscaled.
    /// </summary>
    private void setupAllText()
    {

      double factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);


      fld_x1.Text = ((float)(pt1.x * factor)).ToString();
      fld_y1.Text = ((float)(pt1.y * factor)).ToString();
      fld_z1.Text = ((float)(pt1.z * factor)).ToString();

      fld_x2.Text = ((float)(pt2.x * factor)).ToString();
      fld_y2.Text = ((float)(pt2.y * factor)).ToString();
      fld_z2.Text = ((float)(pt2.z * factor)).ToString();

      fld_n0.Text = n0.ToString();
      fld_n1.Text = n1.ToString();
      fld_n2.Text = n2.ToString();
      fld_n3.Text = n3.ToString();

      fld_d0.Text = ((float)(wd0 * factor)).ToString();
      fld_d1.Text = ((float)(wd1 * factor)).ToString();
      fld_d2.Text = ((float)(wd2 * factor)).ToString();
      fld_d3.Text = ((float)(wd3 * factor)).ToString();

      fld_e0.Text = e0.ToString();
      fld_e1.Text = e1.ToString();
      fld_e2.Text = e2.ToString();
      fld_e3.Text = e3.ToString();

      fld_SL.Text = ((float)(SL * factor)).ToString();

      // SR equal to 1 selects Left; every other value selects Right.
      if (SR == 1)
      {
        radio_L.Checked = true;
        radio_R.Checked = false;
      }
      else
      {
        radio_L.Checked = false;
        radio_R.Checked = true;
      }
    }

    /// <summary>
    /// Renders every field again from the private fields. Lengths typed so far survive because
    /// their Leave handlers already stored them. Counts, element numbers and lay direction have no
    /// such handler, so they revert to their loaded values.
    /// </summary>
    private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
    {
      dlgUnitSystem = cbo_UnitSystem.SelectedIndex;

      setupAllUnits();
      setupAllText();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Closes without writing the CDL_ fields or creating anything.
      this.Close();
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Points, lay length and diameters are zeroed first, so an empty or unparsable field counts
      // as zero instead of keeping an earlier value.
      pt1.x = 0.0;
      pt1.y = 0.0;
      pt1.z = 0.0;
      pt1.inUse = true;
      pt2.x = 0.0;
      pt2.y = 0.0;
      pt2.z = 0.0;
      pt2.inUse = true;

      SL = 0.0;
      wd0 = 0.0;
      wd1 = 0.0;
      wd2 = 0.0;
      wd3 = 0.0;

      // The n_Wire and en_Wire values start at 0 for the same reason.
      double dwert, L, Z, angl_L0, angl_L1;
      int iwert, n_Wire0 = 0, n_Wire1 = 0, n_Wire2 = 0, n_Wire3 = 0, en_Wire0 = 0, en_Wire1 = 0, en_Wire2 = 0, en_Wire3 = 0;


      if (double.TryParse(fld_x1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        // Display units are converted to calculation units, the reverse of setupAllText.
        pt1.x = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_y1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt1.y = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_z1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt1.z = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }

      if (double.TryParse(fld_x2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.x = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_y2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.y = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_z2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.z = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }

      if (double.TryParse(fld_SL.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        SL = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }

      // Counts are taken unscaled.
      if (int.TryParse(fld_n0.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        n_Wire0 = iwert;
      }
      if (int.TryParse(fld_n1.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        n_Wire1 = iwert;
      }
      if (int.TryParse(fld_n2.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        n_Wire2 = iwert;
      }
      if (int.TryParse(fld_n3.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        n_Wire3 = iwert;
      }

      if (int.TryParse(fld_e0.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        en_Wire0 = iwert;
      }
      if (int.TryParse(fld_e1.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        en_Wire1 = iwert;
      }
      if (int.TryParse(fld_e2.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        en_Wire2 = iwert;
      }
      if (int.TryParse(fld_e3.Text, out iwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        en_Wire3 = iwert;
      }

      if (double.TryParse(fld_d0.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd0 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_d1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd1 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_d2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd2 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
      if (double.TryParse(fld_d3.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd3 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }



      // Encodes the direction as setupAllText expects it: Left gives 1, Right gives -1.
      if (radio_L.Checked)
      {
        SR = 1;
      }
      else
      {
        SR = -1;
      }

      // Returns lay data, counts and diameters only; CDL_p1 and CDL_p2 are not written back.
      if (theMode == Mode.TRANSFER_MODE)
      {
        CDL_SL = SL;
        CDL_SR = SR;
        CDL_n0 = n_Wire0;
        CDL_n1 = n_Wire1;
        CDL_n2 = n_Wire2;
        CDL_n3 = n_Wire3;
        CDL_d0 = wd0;
        CDL_d1 = wd1;
        CDL_d2 = wd2;
        CDL_d3 = wd3;
        CDL_e0 = en_Wire0;
        CDL_e1 = en_Wire1;
        CDL_e2 = en_Wire2;
        CDL_e3 = en_Wire3;
      }
      else if (theMode == Mode.CREATE_MODE)
      {
        // Create

        int lm = Model.lastMicrobe;

        // Axis length between the two points, in calculation units.
        L = Model.calc3D.Distance_Point_Point(pt1, pt2);
        // Number of lay turns over the axis length. A lay length of zero gives no turn count, so
        // the dialog stays open and the lay length field gets the focus.
        if (SL == 0.0) { fld_SL.Focus(); return; }
        // Example: L = 0.5 and SL = 0.1 give Z = 5 lay turns along the axis.
        Z = (L / SL);  // Windungen

        // Element count of the central wire, truncated toward zero. Z = 5 with en_Wire0 = 4 gives
        // 20; Z = 2.5 with en_Wire0 = 3 gives 7.
        iwert = (int)(Z * en_Wire0);

        // The central wire is a straight line along the axis with diameter wd0.
        Draht.CreateDrahtLine(pt1, pt2, iwert, wd0, ro, Emodul, G, iActC1, iActC2);

        // The zero check runs after the central wire is created, so a missing central diameter
        // only affects the level spacing. Example: wd0 = 2 and wd1 = 1 give a level-1 value of 3
        // passed to CreateWireHelix.
        if (wd0 == 0.0) wd0 = wd1;
        dwert = wd0 + wd1;

        // Wire level 1


        for (int i = 1; i <= n_Wire1; i++)
        {
          // Evenly spaced start angles beginning at 0. With n_Wire1 = 6 they are 0, 60°, 120° and
          // so on; with a count of zero or less the loop does not run, so the division is never
          // used.
          angl_L0 = (i - 1) * 2.0 * Math.PI / n_Wire1;

          CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, dwert, en_Wire1, wd1, angl_L0, ro, Emodul, G, iActC1, iActC2);
        }
        // Wire level 2

        if (n_Wire2 == n_Wire1)
        {
          // Used when both levels have the same wire count. Example: wd0 = 2 and wd1 = wd2 = 1
          // give √8 + √3 ≈ 4.56.
          dwert = Math.Sqrt((wd0 * wd0) + (2 * wd0 * wd1)) + Math.Sqrt((wd2 * wd2) + (2 * wd1 * wd2));
        }
        else
        {
          // Otherwise the level-1 value grows by one level-1 and one level-2 diameter; with the
          // numbers above, 3 + 1 + 1 = 5.
          dwert = dwert + wd1 + wd2;
        }

        for (int i = 1; i <= n_Wire2; i++)
        {
          // Offset by half a step, so with n_Wire2 = 6 the angles are 30°, 90° and so on. This
          // places level-2 wires between level-1 angles when the counts match.
          angl_L1 = (i - 0.5) * 2 * Math.PI / n_Wire2;

          CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, dwert, en_Wire2, wd2, angl_L1, ro, Emodul, G, iActC1, iActC2);

        }

        // Objects with indices after lm up to lmN receive the new group number and the filament
        // settings below.
        int lmN = Model.lastMicrobe;

        Model.lastMicrobeGroupNr_S1++;

        for (int i = lm + 1; i <= lmN; i++)
        {
          Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;

          Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
          Model.objM[i].iActMethod = iActMethodIdx;
          Model.objM[i].iActMode = (interactionMode)iActModeIdx;
          Model.objM[i].matRefNr = matIndex;        // Material from list
        }
      }

      // Runs in both modes with the current lastMicrobeGroupNr_S1; in TRANSFER_MODE that number
      // was not incremented here.
      Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr_S1, 2);
      this.Close();
    }

    /// <summary>
    /// Stores the value in calculation units as soon as the field loses focus, so a later
    /// unit-system switch renders it again correctly. An unparsable entry keeps the previous value.
    /// </summary>
    private void fld_x1_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_x1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt1.x = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for y of point 1.
    /// </summary>
    private void fld_y1_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_y1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt1.y = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for z of point 1.
    /// </summary>
    private void fld_z1_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_z1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt1.z = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }

    }

    /// <summary>
    /// Same conversion for x of point 2.
    /// </summary>
    private void fld_x2_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_x2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.x = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for y of point 2.
    /// </summary>
    private void fld_y2_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_y2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.y = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for z of point 2.
    /// </summary>
    private void fld_z2_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_z2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        pt2.z = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for the central wire diameter.
    /// </summary>
    private void fld_d0_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_d0.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd0 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for the level-1 diameter.
    /// </summary>
    private void fld_d1_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_d1.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd1 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for the level-2 diameter.
    /// </summary>
    private void fld_d2_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_d2.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd2 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for the level-3 diameter.
    /// </summary>
    private void fld_d3_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_d3.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        wd3 = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Same conversion for the lay length.
    /// </summary>
    private void fld_SL_Leave(object sender, EventArgs e)
    {
      double dwert;
      if (double.TryParse(fld_SL.Text, out dwert))   // u.a. Darstellung evtl. "," als Trennzeichen, daher die TryParse Abfrage
      {
        SL = dwert * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
      }
    }

    /// <summary>
    /// Passes the current material values by reference, then reads the results back from the
    /// dialog's properties after ShowDialog returns, whichever way the dialog was closed.
    /// </summary>
    private void btn_MaterialData_Click(object sender, EventArgs e)
    {
      EditFilamentProperties editFilamentProperties = new EditFilamentProperties(ref ro, ref Emodul, ref G, ref iActC1, ref iActC2, ref iActModeIdx, ref iActMethodIdx, ref matIndex, ref colorIdx);
      editFilamentProperties.ShowDialog();

      ro = editFilamentProperties.density;
      Emodul = editFilamentProperties.Emodul;
      G = editFilamentProperties.Gmodul;
      iActC1 = editFilamentProperties.iActConst_C1;
      iActC2 = editFilamentProperties.iActConst_C2;
      iActModeIdx = editFilamentProperties.iActMode;
      iActMethodIdx = editFilamentProperties.iActMethod;
      matIndex = editFilamentProperties.matIndex;
      colorIdx = editFilamentProperties.colorIdx;

      // The indicator turns aquamarine only when density, both moduli and iActC1 are all positive;
      // iActC2 is not checked.
      if (ro > 0 && Emodul > 0 && G > 0 && iActC1 > 0)
        checkBox_MatDat.Checked = true;
      else
        checkBox_MatDat.Checked = false;
    }
  }
}
