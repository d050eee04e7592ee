/*
 * Provides a dialog that creates, browses and edits point curves imported from text files, and the
 * same class also serves as the record type stored in Model.ptCurveExt. Model.ptCurveExt[0] is the
 * working record: putDataIntoZeroRecord loads a stored curve into it, the field, combo, checkbox
 * and radio handlers edit it, and getDataFromZeroRecord writes it back on OK or after a confirmed
 * save. A file load puts the raw text into fld_pList, doImportData parses it into record 0, and
 * setupListData and drawGraphic then show record 0 as a numbered table and a line graph. The
 * static pointCurveExtNr holds the number of the curve on screen. The static macro import uses the
 * same record 0 and appends a record without showing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Records in Model.ptCurveExt are full instances of this form built with the default
	/// constructor, so each record also creates all of its controls; only the public fields below
	/// are used as curve data.
	/// </summary>
	public class PointCurve_External : System.Windows.Forms.Form
	{
  /// <summary>
  /// Counts curve slots including the working slot 0, so btn_New_Click allows at most 15 stored
  /// curves, numbered 1 to 15.
  /// </summary>
  public const int maxCurveExt       = 16;
  /// <summary>
  /// Point capacity of one curve; it matches the length of pt and of theLines, and the copy loops
  /// walk all of these slots and not only the used ones.
  /// </summary>
  public const int maxCurvePointExt  = 4096;

  /// <summary>
  /// These codes are the third argument of SystemFactor.SysFactor and choose which quantity's
  /// factor it returns; xVarIdx 0 selects time, 1 to 3 select length, and yVarIdx 0 to 5 select the
  /// entries below in the order of the cbo_varY list.
  /// </summary>
  private const int identVar_force        = 0;
  private const int identVar_acceleration = 1;
  private const int identVar_velocity     = 2;
  private const int identVar_posLength    = 3;
  private const int identVar_damperMoment = 4;
  private const int identVar_angVelocity  = 6;
  private const int identVar_angle        = 7;
  private const int identVar_time         = 22;

  /// <summary>
  /// Designer container that Dispose releases; it can be null when the designer added no
  /// components.
  /// </summary>
  private System.ComponentModel.IContainer components;

  private System.Windows.Forms.Label label15;
  private System.Windows.Forms.Label label14;
  private System.Windows.Forms.Label fld_rangeUnit_R;
  private System.Windows.Forms.Label label12;
  private System.Windows.Forms.TextBox fld_range2;
  private System.Windows.Forms.ComboBox cbo_varY;
  private System.Windows.Forms.ComboBox cbo_varX;
  private System.Windows.Forms.TextBox fld_range1;
  private System.Windows.Forms.Label label11;
  private System.Windows.Forms.Label fld_rangeUnit_L;
  private System.Windows.Forms.Label label18;
  private System.Windows.Forms.Label label16;
  private System.Windows.Forms.Label label17;
  private System.Windows.Forms.TextBox fld_pList;
  private System.Windows.Forms.GroupBox groupBox5;
  private System.Windows.Forms.TextBox fld_vecZ;
  private System.Windows.Forms.TextBox fld_vecY;
  private System.Windows.Forms.TextBox fld_vecX;
  private System.Windows.Forms.ComboBox cbo_unitSystem;
  private System.Windows.Forms.PictureBox pictureBox1;
  private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label5;
  private System.Windows.Forms.Button btn_New;
  private System.Windows.Forms.TextBox fld_oNr;
  private System.Windows.Forms.Label label4;
  private System.Windows.Forms.CheckBox checkBox_activated;
  private System.Windows.Forms.TextBox fld_curveNr;
  private System.Windows.Forms.Button btn_last;
  private System.Windows.Forms.Label fld_headerVarY;
  private System.Windows.Forms.GroupBox groupBox1;
  private System.Windows.Forms.Button btn_next;
  private System.Windows.Forms.Button btn_prev;
  private System.Windows.Forms.Button btn_first;
  private System.Windows.Forms.RadioButton radio_supergroup;
  private System.Windows.Forms.RadioButton radio_group;
  private System.Windows.Forms.TextBox fld_sNr;
  private System.Windows.Forms.Button btn_Cancel;
  private System.Windows.Forms.RadioButton radio_obj;
  private System.Windows.Forms.Label fld_headerNr;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Label fld_headerVarX;
  private System.Windows.Forms.GroupBox groupBox2;
  private System.Windows.Forms.TextBox fld_gNr;
  private System.Windows.Forms.Label label2;
  private System.Windows.Forms.Label label3;
  private System.Windows.Forms.Button btn_ok;
  private System.Windows.Forms.Label label8;
  private System.Windows.Forms.Button btn_LoadData;
  private System.Windows.Forms.Label label9;
  private System.Windows.Forms.RadioButton radio_stop;
  private System.Windows.Forms.RadioButton radio_repeat;
  private System.Windows.Forms.Label label10;
  private System.Windows.Forms.TextBox fld_msg;
  private System.Windows.Forms.Label label7;
  private System.Windows.Forms.TextBox fld_name;
  private System.Windows.Forms.Button btn_Reload;
  private System.Windows.Forms.Label label13;

    /// <summary>
    /// Releases the designer components only on an explicit dispose, then lets the base form
    /// release its controls.
    /// </summary>
    protected override void Dispose( bool disposing )
    {if( disposing )
       {if(components != null)
          {components.Dispose();}
       }

     base.Dispose( disposing );
    }

    /// <summary>
    /// Builds and places all controls and wires their events. Text fields commit to record 0 on
    /// Leave, so a typed value counts only once focus leaves the field. The combo handlers also
    /// fire when code sets SelectedIndex, and the Paint handler of pictureBox1 redraws the graph.
    /// </summary>
    private void InitializeComponent()
    {this.label15 = new System.Windows.Forms.Label();
     this.label14 = new System.Windows.Forms.Label();
     this.fld_rangeUnit_R = new System.Windows.Forms.Label();
     this.label12 = new System.Windows.Forms.Label();
     this.fld_range2 = new System.Windows.Forms.TextBox();
     this.cbo_varY = new System.Windows.Forms.ComboBox();
     this.cbo_varX = new System.Windows.Forms.ComboBox();
     this.fld_range1 = new System.Windows.Forms.TextBox();
     this.label11 = new System.Windows.Forms.Label();
     this.fld_rangeUnit_L = new System.Windows.Forms.Label();
     this.label18 = new System.Windows.Forms.Label();
     this.label16 = new System.Windows.Forms.Label();
     this.label17 = new System.Windows.Forms.Label();
     this.fld_pList = new System.Windows.Forms.TextBox();
     this.groupBox5 = new System.Windows.Forms.GroupBox();
     this.fld_vecZ = new System.Windows.Forms.TextBox();
     this.fld_vecY = new System.Windows.Forms.TextBox();
     this.fld_vecX = new System.Windows.Forms.TextBox();
     this.cbo_unitSystem = new System.Windows.Forms.ComboBox();
     this.label6 = new System.Windows.Forms.Label();
     this.label5 = new System.Windows.Forms.Label();
     this.btn_New = new System.Windows.Forms.Button();
     this.fld_oNr = new System.Windows.Forms.TextBox();
     this.label4 = new System.Windows.Forms.Label();
     this.checkBox_activated = new System.Windows.Forms.CheckBox();
     this.fld_curveNr = new System.Windows.Forms.TextBox();
     this.btn_last = new System.Windows.Forms.Button();
     this.fld_headerVarY = new System.Windows.Forms.Label();
     this.groupBox1 = new System.Windows.Forms.GroupBox();
     this.btn_Reload = new System.Windows.Forms.Button();
     this.label7 = new System.Windows.Forms.Label();
     this.fld_name = new System.Windows.Forms.TextBox();
     this.btn_next = new System.Windows.Forms.Button();
     this.btn_prev = new System.Windows.Forms.Button();
     this.btn_first = new System.Windows.Forms.Button();
     this.radio_supergroup = new System.Windows.Forms.RadioButton();
     this.radio_group = new System.Windows.Forms.RadioButton();
     this.fld_sNr = new System.Windows.Forms.TextBox();
     this.btn_Cancel = new System.Windows.Forms.Button();
     this.radio_obj = new System.Windows.Forms.RadioButton();
     this.fld_headerNr = new System.Windows.Forms.Label();
     this.label1 = new System.Windows.Forms.Label();
     this.fld_headerVarX = new System.Windows.Forms.Label();
     this.groupBox2 = new System.Windows.Forms.GroupBox();
     this.fld_gNr = new System.Windows.Forms.TextBox();
     this.label2 = new System.Windows.Forms.Label();
     this.label3 = new System.Windows.Forms.Label();
     this.btn_ok = new System.Windows.Forms.Button();
     this.pictureBox1 = new System.Windows.Forms.PictureBox();
     this.label8 = new System.Windows.Forms.Label();
     this.btn_LoadData = new System.Windows.Forms.Button();
     this.label9 = new System.Windows.Forms.Label();
     this.radio_stop = new System.Windows.Forms.RadioButton();
     this.radio_repeat = new System.Windows.Forms.RadioButton();
     this.label10 = new System.Windows.Forms.Label();
     this.fld_msg = new System.Windows.Forms.TextBox();
     this.label13 = new System.Windows.Forms.Label();
     this.groupBox5.SuspendLayout();
     this.groupBox1.SuspendLayout();
     this.groupBox2.SuspendLayout();
     ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
     this.SuspendLayout();
     // 
     // label15
     // 
     this.label15.AutoSize = true;
     this.label15.Location = new System.Drawing.Point(159, 572);
     this.label15.Name = "label15";
     this.label15.Size = new System.Drawing.Size(12, 13);
     this.label15.TabIndex = 7;
     this.label15.Text = "y";
     // 
     // label14
     // 
     this.label14.AutoSize = true;
     this.label14.Location = new System.Drawing.Point(159, 546);
     this.label14.Name = "label14";
     this.label14.Size = new System.Drawing.Size(12, 13);
     this.label14.TabIndex = 6;
     this.label14.Text = "x";
     // 
     // fld_rangeUnit_R
     // 
     this.fld_rangeUnit_R.Location = new System.Drawing.Point(256, 397);
     this.fld_rangeUnit_R.Name = "fld_rangeUnit_R";
     this.fld_rangeUnit_R.RightToLeft = System.Windows.Forms.RightToLeft.No;
     this.fld_rangeUnit_R.Size = new System.Drawing.Size(60, 13);
     this.fld_rangeUnit_R.TabIndex = 41;
     this.fld_rangeUnit_R.Text = "[s]";
     this.fld_rangeUnit_R.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
     // 
     // label12
     // 
     this.label12.AutoSize = true;
     this.label12.Location = new System.Drawing.Point(100, 376);
     this.label12.Name = "label12";
     this.label12.Size = new System.Drawing.Size(136, 13);
     this.label12.TabIndex = 36;
     this.label12.Text = "<-- Show Data in Range -->";
     // 
     // fld_range2
     // 
     this.fld_range2.Location = new System.Drawing.Point(238, 373);
     this.fld_range2.Name = "fld_range2";
     this.fld_range2.Size = new System.Drawing.Size(75, 20);
     this.fld_range2.TabIndex = 35;
     this.fld_range2.Leave += new System.EventHandler(this.fld_range2_Leave);
     // 
     // cbo_varY
     // 
     this.cbo_varY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
     this.cbo_varY.FormattingEnabled = true;
     this.cbo_varY.Location = new System.Drawing.Point(177, 569);
     this.cbo_varY.Name = "cbo_varY";
     this.cbo_varY.Size = new System.Drawing.Size(136, 21);
     this.cbo_varY.TabIndex = 2;
     this.cbo_varY.SelectedIndexChanged += new System.EventHandler(this.cbo_varY_SelectedIndexChanged);
     // 
     // cbo_varX
     // 
     this.cbo_varX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
     this.cbo_varX.FormattingEnabled = true;
     this.cbo_varX.Location = new System.Drawing.Point(177, 543);
     this.cbo_varX.Name = "cbo_varX";
     this.cbo_varX.Size = new System.Drawing.Size(136, 21);
     this.cbo_varX.TabIndex = 1;
     this.cbo_varX.SelectedIndexChanged += new System.EventHandler(this.cbo_varX_SelectedIndexChanged);
     // 
     // fld_range1
     // 
     this.fld_range1.Location = new System.Drawing.Point(23, 373);
     this.fld_range1.Name = "fld_range1";
     this.fld_range1.Size = new System.Drawing.Size(75, 20);
     this.fld_range1.TabIndex = 34;
     this.fld_range1.Leave += new System.EventHandler(this.fld_range1_Leave);
     // 
     // label11
     // 
     this.label11.AutoSize = true;
     this.label11.Location = new System.Drawing.Point(344, 25);
     this.label11.Name = "label11";
     this.label11.Size = new System.Drawing.Size(111, 13);
     this.label11.TabIndex = 33;
     this.label11.Text = "Unit System ...............";
     // 
     // fld_rangeUnit_L
     // 
     this.fld_rangeUnit_L.AutoSize = true;
     this.fld_rangeUnit_L.Location = new System.Drawing.Point(20, 397);
     this.fld_rangeUnit_L.Name = "fld_rangeUnit_L";
     this.fld_rangeUnit_L.Size = new System.Drawing.Size(18, 13);
     this.fld_rangeUnit_L.TabIndex = 40;
     this.fld_rangeUnit_L.Text = "[s]";
     this.fld_rangeUnit_L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
     // 
     // label18
     // 
     this.label18.AutoSize = true;
     this.label18.Location = new System.Drawing.Point(227, 22);
     this.label18.Name = "label18";
     this.label18.Size = new System.Drawing.Size(12, 13);
     this.label18.TabIndex = 5;
     this.label18.Text = "z";
     // 
     // label16
     // 
     this.label16.AutoSize = true;
     this.label16.Location = new System.Drawing.Point(59, 22);
     this.label16.Name = "label16";
     this.label16.Size = new System.Drawing.Size(12, 13);
     this.label16.TabIndex = 3;
     this.label16.Text = "x";
     // 
     // label17
     // 
     this.label17.AutoSize = true;
     this.label17.Location = new System.Drawing.Point(142, 22);
     this.label17.Name = "label17";
     this.label17.Size = new System.Drawing.Size(12, 13);
     this.label17.TabIndex = 4;
     this.label17.Text = "y";
     // 
     // fld_pList
     // 
     this.fld_pList.BackColor = System.Drawing.SystemColors.ControlLightLight;
     this.fld_pList.Cursor = System.Windows.Forms.Cursors.Arrow;
     this.fld_pList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.fld_pList.Location = new System.Drawing.Point(339, 455);
     this.fld_pList.MaxLength = 0;
     this.fld_pList.Multiline = true;
     this.fld_pList.Name = "fld_pList";
     this.fld_pList.ReadOnly = true;
     this.fld_pList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
     this.fld_pList.Size = new System.Drawing.Size(318, 161);
     this.fld_pList.TabIndex = 36;
     this.fld_pList.WordWrap = false;
     // 
     // groupBox5
     // 
     this.groupBox5.Controls.Add(this.label18);
     this.groupBox5.Controls.Add(this.label17);
     this.groupBox5.Controls.Add(this.label16);
     this.groupBox5.Controls.Add(this.fld_vecZ);
     this.groupBox5.Controls.Add(this.fld_vecY);
     this.groupBox5.Controls.Add(this.fld_vecX);
     this.groupBox5.Location = new System.Drawing.Point(341, 336);
     this.groupBox5.Name = "groupBox5";
     this.groupBox5.Size = new System.Drawing.Size(316, 74);
     this.groupBox5.TabIndex = 38;
     this.groupBox5.TabStop = false;
     this.groupBox5.Text = "Direction of Action (Direction Vector)";
     // 
     // fld_vecZ
     // 
     this.fld_vecZ.Location = new System.Drawing.Point(210, 37);
     this.fld_vecZ.Name = "fld_vecZ";
     this.fld_vecZ.Size = new System.Drawing.Size(86, 20);
     this.fld_vecZ.TabIndex = 2;
     this.fld_vecZ.Leave += new System.EventHandler(this.fld_vecZ_Leave);
     // 
     // fld_vecY
     // 
     this.fld_vecY.Location = new System.Drawing.Point(116, 37);
     this.fld_vecY.Name = "fld_vecY";
     this.fld_vecY.Size = new System.Drawing.Size(86, 20);
     this.fld_vecY.TabIndex = 1;
     this.fld_vecY.Leave += new System.EventHandler(this.fld_vecY_Leave);
     // 
     // fld_vecX
     // 
     this.fld_vecX.Location = new System.Drawing.Point(22, 37);
     this.fld_vecX.Name = "fld_vecX";
     this.fld_vecX.Size = new System.Drawing.Size(86, 20);
     this.fld_vecX.TabIndex = 0;
     this.fld_vecX.Leave += new System.EventHandler(this.fld_vecX_Leave);
     // 
     // cbo_unitSystem
     // 
     this.cbo_unitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
     this.cbo_unitSystem.FormattingEnabled = true;
     this.cbo_unitSystem.Location = new System.Drawing.Point(458, 22);
     this.cbo_unitSystem.Name = "cbo_unitSystem";
     this.cbo_unitSystem.Size = new System.Drawing.Size(179, 21);
     this.cbo_unitSystem.TabIndex = 32;
     this.cbo_unitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
     // 
     // label6
     // 
     this.label6.AutoSize = true;
     this.label6.Location = new System.Drawing.Point(21, 109);
     this.label6.Name = "label6";
     this.label6.Size = new System.Drawing.Size(90, 13);
     this.label6.TabIndex = 8;
     this.label6.Text = "activate curve ....";
     // 
     // label5
     // 
     this.label5.AutoSize = true;
     this.label5.Location = new System.Drawing.Point(21, 55);
     this.label5.Name = "label5";
     this.label5.Size = new System.Drawing.Size(92, 13);
     this.label5.TabIndex = 7;
     this.label5.Text = "select curve ........";
     // 
     // btn_New
     // 
     this.btn_New.Location = new System.Drawing.Point(116, 21);
     this.btn_New.Name = "btn_New";
     this.btn_New.Size = new System.Drawing.Size(49, 24);
     this.btn_New.TabIndex = 0;
     this.btn_New.Text = "New";
     this.btn_New.UseVisualStyleBackColor = true;
     this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
     // 
     // fld_oNr
     // 
     this.fld_oNr.Location = new System.Drawing.Point(119, 22);
     this.fld_oNr.Name = "fld_oNr";
     this.fld_oNr.Size = new System.Drawing.Size(85, 20);
     this.fld_oNr.TabIndex = 5;
     // 
     // label4
     // 
     this.label4.AutoSize = true;
     this.label4.Location = new System.Drawing.Point(21, 27);
     this.label4.Name = "label4";
     this.label4.Size = new System.Drawing.Size(91, 13);
     this.label4.TabIndex = 6;
     this.label4.Text = "create curve .......";
     // 
     // checkBox_activated
     // 
     this.checkBox_activated.AutoSize = true;
     this.checkBox_activated.Location = new System.Drawing.Point(118, 108);
     this.checkBox_activated.Name = "checkBox_activated";
     this.checkBox_activated.Size = new System.Drawing.Size(70, 17);
     this.checkBox_activated.TabIndex = 5;
     this.checkBox_activated.Text = "activated";
     this.checkBox_activated.UseVisualStyleBackColor = true;
     this.checkBox_activated.CheckedChanged += new System.EventHandler(this.checkBox_activated_CheckedChanged);
     // 
     // fld_curveNr
     // 
     this.fld_curveNr.Location = new System.Drawing.Point(169, 52);
     this.fld_curveNr.Name = "fld_curveNr";
     this.fld_curveNr.Size = new System.Drawing.Size(74, 20);
     this.fld_curveNr.TabIndex = 4;
     this.fld_curveNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
     // 
     // btn_last
     // 
     this.btn_last.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.btn_last.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
     this.btn_last.Location = new System.Drawing.Point(271, 50);
     this.btn_last.Name = "btn_last";
     this.btn_last.Size = new System.Drawing.Size(24, 24);
     this.btn_last.TabIndex = 3;
     this.btn_last.Text = "»";
     this.btn_last.UseVisualStyleBackColor = true;
     this.btn_last.Click += new System.EventHandler(this.btn_last_Click);
     // 
     // fld_headerVarY
     // 
     this.fld_headerVarY.AutoSize = true;
     this.fld_headerVarY.Location = new System.Drawing.Point(482, 439);
     this.fld_headerVarY.Name = "fld_headerVarY";
     this.fld_headerVarY.Size = new System.Drawing.Size(32, 13);
     this.fld_headerVarY.TabIndex = 30;
     this.fld_headerVarY.Text = "Var.2";
     // 
     // groupBox1
     // 
     this.groupBox1.Controls.Add(this.btn_Reload);
     this.groupBox1.Controls.Add(this.label7);
     this.groupBox1.Controls.Add(this.btn_New);
     this.groupBox1.Controls.Add(this.label6);
     this.groupBox1.Controls.Add(this.fld_name);
     this.groupBox1.Controls.Add(this.label5);
     this.groupBox1.Controls.Add(this.label4);
     this.groupBox1.Controls.Add(this.checkBox_activated);
     this.groupBox1.Controls.Add(this.fld_curveNr);
     this.groupBox1.Controls.Add(this.btn_last);
     this.groupBox1.Controls.Add(this.btn_next);
     this.groupBox1.Controls.Add(this.btn_prev);
     this.groupBox1.Controls.Add(this.btn_first);
     this.groupBox1.Location = new System.Drawing.Point(339, 61);
     this.groupBox1.Name = "groupBox1";
     this.groupBox1.Size = new System.Drawing.Size(318, 138);
     this.groupBox1.TabIndex = 23;
     this.groupBox1.TabStop = false;
     this.groupBox1.Text = "Curve Nr. :";
     // 
     // btn_Reload
     // 
     this.btn_Reload.Location = new System.Drawing.Point(169, 21);
     this.btn_Reload.Name = "btn_Reload";
     this.btn_Reload.Size = new System.Drawing.Size(126, 24);
     this.btn_Reload.TabIndex = 11;
     this.btn_Reload.Text = "Activate Reload";
     this.btn_Reload.UseVisualStyleBackColor = true;
     this.btn_Reload.Click += new System.EventHandler(this.btn_Reload_Click);
     // 
     // label7
     // 
     this.label7.AutoSize = true;
     this.label7.Location = new System.Drawing.Point(21, 84);
     this.label7.Name = "label7";
     this.label7.Size = new System.Drawing.Size(93, 13);
     this.label7.TabIndex = 10;
     this.label7.Text = "name ...................";
     // 
     // fld_name
     // 
     this.fld_name.Location = new System.Drawing.Point(116, 81);
     this.fld_name.Name = "fld_name";
     this.fld_name.Size = new System.Drawing.Size(180, 20);
     this.fld_name.TabIndex = 9;
     this.fld_name.Leave += new System.EventHandler(this.fld_name_Leave);
     // 
     // btn_next
     // 
     this.btn_next.Location = new System.Drawing.Point(246, 50);
     this.btn_next.Name = "btn_next";
     this.btn_next.Size = new System.Drawing.Size(24, 24);
     this.btn_next.TabIndex = 2;
     this.btn_next.Text = ">";
     this.btn_next.UseVisualStyleBackColor = true;
     this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
     // 
     // btn_prev
     // 
     this.btn_prev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.btn_prev.Location = new System.Drawing.Point(141, 50);
     this.btn_prev.Name = "btn_prev";
     this.btn_prev.Size = new System.Drawing.Size(24, 24);
     this.btn_prev.TabIndex = 1;
     this.btn_prev.Text = "<";
     this.btn_prev.UseVisualStyleBackColor = true;
     this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
     // 
     // btn_first
     // 
     this.btn_first.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.btn_first.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
     this.btn_first.Location = new System.Drawing.Point(116, 50);
     this.btn_first.Name = "btn_first";
     this.btn_first.Size = new System.Drawing.Size(24, 24);
     this.btn_first.TabIndex = 0;
     this.btn_first.Text = "«";
     this.btn_first.UseVisualStyleBackColor = true;
     this.btn_first.Click += new System.EventHandler(this.btn_first_Click);
     // 
     // radio_supergroup
     // 
     this.radio_supergroup.AutoSize = true;
     this.radio_supergroup.Location = new System.Drawing.Point(216, 73);
     this.radio_supergroup.Name = "radio_supergroup";
     this.radio_supergroup.Size = new System.Drawing.Size(14, 13);
     this.radio_supergroup.TabIndex = 2;
     this.radio_supergroup.TabStop = true;
     this.radio_supergroup.UseVisualStyleBackColor = true;
     this.radio_supergroup.Click += new System.EventHandler(this.radio_supergroup_Click);
     // 
     // radio_group
     // 
     this.radio_group.AutoSize = true;
     this.radio_group.Location = new System.Drawing.Point(216, 49);
     this.radio_group.Name = "radio_group";
     this.radio_group.Size = new System.Drawing.Size(14, 13);
     this.radio_group.TabIndex = 1;
     this.radio_group.TabStop = true;
     this.radio_group.UseVisualStyleBackColor = true;
     this.radio_group.Click += new System.EventHandler(this.radio_group_Click);
     // 
     // fld_sNr
     // 
     this.fld_sNr.Location = new System.Drawing.Point(119, 70);
     this.fld_sNr.Name = "fld_sNr";
     this.fld_sNr.Size = new System.Drawing.Size(85, 20);
     this.fld_sNr.TabIndex = 9;
     // 
     // btn_Cancel
     // 
     this.btn_Cancel.Location = new System.Drawing.Point(484, 630);
     this.btn_Cancel.Name = "btn_Cancel";
     this.btn_Cancel.Size = new System.Drawing.Size(90, 24);
     this.btn_Cancel.TabIndex = 27;
     this.btn_Cancel.Text = "Cancel";
     this.btn_Cancel.UseVisualStyleBackColor = true;
     this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
     // 
     // radio_obj
     // 
     this.radio_obj.AutoSize = true;
     this.radio_obj.Location = new System.Drawing.Point(216, 25);
     this.radio_obj.Name = "radio_obj";
     this.radio_obj.Size = new System.Drawing.Size(14, 13);
     this.radio_obj.TabIndex = 0;
     this.radio_obj.TabStop = true;
     this.radio_obj.UseVisualStyleBackColor = true;
     this.radio_obj.Click += new System.EventHandler(this.radio_obj_Click);
     // 
     // fld_headerNr
     // 
     this.fld_headerNr.AutoSize = true;
     this.fld_headerNr.Location = new System.Drawing.Point(340, 439);
     this.fld_headerNr.Name = "fld_headerNr";
     this.fld_headerNr.Size = new System.Drawing.Size(21, 13);
     this.fld_headerNr.TabIndex = 28;
     this.fld_headerNr.Text = "Nr.";
     // 
     // label1
     // 
     this.label1.AutoSize = true;
     this.label1.Location = new System.Drawing.Point(21, 25);
     this.label1.Name = "label1";
     this.label1.Size = new System.Drawing.Size(94, 13);
     this.label1.TabIndex = 4;
     this.label1.Text = "Object Nr. ............";
     // 
     // fld_headerVarX
     // 
     this.fld_headerVarX.AutoSize = true;
     this.fld_headerVarX.Location = new System.Drawing.Point(382, 439);
     this.fld_headerVarX.Name = "fld_headerVarX";
     this.fld_headerVarX.Size = new System.Drawing.Size(32, 13);
     this.fld_headerVarX.TabIndex = 29;
     this.fld_headerVarX.Text = "Var.1";
     // 
     // groupBox2
     // 
     this.groupBox2.Controls.Add(this.radio_supergroup);
     this.groupBox2.Controls.Add(this.fld_oNr);
     this.groupBox2.Controls.Add(this.radio_group);
     this.groupBox2.Controls.Add(this.fld_sNr);
     this.groupBox2.Controls.Add(this.radio_obj);
     this.groupBox2.Controls.Add(this.label1);
     this.groupBox2.Controls.Add(this.fld_gNr);
     this.groupBox2.Controls.Add(this.label2);
     this.groupBox2.Controls.Add(this.label3);
     this.groupBox2.Location = new System.Drawing.Point(339, 217);
     this.groupBox2.Name = "groupBox2";
     this.groupBox2.Size = new System.Drawing.Size(318, 100);
     this.groupBox2.TabIndex = 24;
     this.groupBox2.TabStop = false;
     this.groupBox2.Text = "Apply to :";
     // 
     // fld_gNr
     // 
     this.fld_gNr.Location = new System.Drawing.Point(119, 46);
     this.fld_gNr.Name = "fld_gNr";
     this.fld_gNr.Size = new System.Drawing.Size(85, 20);
     this.fld_gNr.TabIndex = 8;
     // 
     // label2
     // 
     this.label2.AutoSize = true;
     this.label2.Location = new System.Drawing.Point(21, 49);
     this.label2.Name = "label2";
     this.label2.Size = new System.Drawing.Size(92, 13);
     this.label2.TabIndex = 6;
     this.label2.Text = "Group Nr. ............";
     // 
     // label3
     // 
     this.label3.AutoSize = true;
     this.label3.Location = new System.Drawing.Point(21, 73);
     this.label3.Name = "label3";
     this.label3.Size = new System.Drawing.Size(91, 13);
     this.label3.TabIndex = 7;
     this.label3.Text = "Supergroup Nr. ...";
     // 
     // btn_ok
     // 
     this.btn_ok.Location = new System.Drawing.Point(580, 630);
     this.btn_ok.Name = "btn_ok";
     this.btn_ok.Size = new System.Drawing.Size(57, 24);
     this.btn_ok.TabIndex = 25;
     this.btn_ok.Text = "OK";
     this.btn_ok.UseVisualStyleBackColor = true;
     this.btn_ok.Click += new System.EventHandler(this.btn_OK_Click);
     // 
     // pictureBox1
     // 
     this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
     this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
     this.pictureBox1.Location = new System.Drawing.Point(23, 82);
     this.pictureBox1.Name = "pictureBox1";
     this.pictureBox1.Size = new System.Drawing.Size(290, 285);
     this.pictureBox1.TabIndex = 31;
     this.pictureBox1.TabStop = false;
     // 
     // label8
     // 
     this.label8.AutoSize = true;
     this.label8.Location = new System.Drawing.Point(23, 546);
     this.label8.Name = "label8";
     this.label8.Size = new System.Drawing.Size(132, 13);
     this.label8.TabIndex = 42;
     this.label8.Text = "Curve Variables ................";
     // 
     // btn_LoadData
     // 
     this.btn_LoadData.Location = new System.Drawing.Point(177, 455);
     this.btn_LoadData.Name = "btn_LoadData";
     this.btn_LoadData.Size = new System.Drawing.Size(136, 24);
     this.btn_LoadData.TabIndex = 43;
     this.btn_LoadData.Text = "Load Data (Textfile) ...";
     this.btn_LoadData.UseVisualStyleBackColor = true;
     this.btn_LoadData.Click += new System.EventHandler(this.btn_LoadData_Click);
     // 
     // label9
     // 
     this.label9.AutoSize = true;
     this.label9.Location = new System.Drawing.Point(23, 594);
     this.label9.Name = "label9";
     this.label9.Size = new System.Drawing.Size(140, 26);
     this.label9.TabIndex = 44;
     this.label9.Text = "when reaching the end\r\nof the Curve then ................";
     // 
     // radio_stop
     // 
     this.radio_stop.AutoSize = true;
     this.radio_stop.Location = new System.Drawing.Point(177, 626);
     this.radio_stop.Name = "radio_stop";
     this.radio_stop.Size = new System.Drawing.Size(94, 17);
     this.radio_stop.TabIndex = 45;
     this.radio_stop.TabStop = true;
     this.radio_stop.Text = "stop simulation";
     this.radio_stop.UseVisualStyleBackColor = true;
     // 
     // radio_repeat
     // 
     this.radio_repeat.AutoSize = true;
     this.radio_repeat.Location = new System.Drawing.Point(177, 608);
     this.radio_repeat.Name = "radio_repeat";
     this.radio_repeat.Size = new System.Drawing.Size(110, 17);
     this.radio_repeat.TabIndex = 46;
     this.radio_repeat.TabStop = true;
     this.radio_repeat.Text = "repeat periodically";
     this.radio_repeat.UseVisualStyleBackColor = true;
     // 
     // label10
     // 
     this.label10.AutoSize = true;
     this.label10.Location = new System.Drawing.Point(23, 461);
     this.label10.Name = "label10";
     this.label10.Size = new System.Drawing.Size(131, 13);
     this.label10.TabIndex = 47;
     this.label10.Text = "External Data ...................";
     // 
     // fld_msg
     // 
     this.fld_msg.BackColor = System.Drawing.SystemColors.Control;
     this.fld_msg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
     this.fld_msg.Enabled = false;
     this.fld_msg.Location = new System.Drawing.Point(23, 485);
     this.fld_msg.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
     this.fld_msg.Multiline = true;
     this.fld_msg.Name = "fld_msg";
     this.fld_msg.ReadOnly = true;
     this.fld_msg.Size = new System.Drawing.Size(290, 52);
     this.fld_msg.TabIndex = 48;
     // 
     // label13
     // 
     this.label13.AutoSize = true;
     this.label13.Location = new System.Drawing.Point(21, 12);
     this.label13.Name = "label13";
     this.label13.Size = new System.Drawing.Size(278, 65);
     this.label13.TabIndex = 49;
     this.label13.Text = "Guide :\r\n1. press Btn. <New> or <Activate Reload> to start loading\r\n2. press Butt" +
    "on <Load Data (Textfile)...> to load the Data\r\n3. set associated Unit System and" +
    " Curve Variables (x, y) \r\n4. press <ok>";
     // 
     // PointCurve_External
     // 
     this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
     this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
     this.ClientSize = new System.Drawing.Size(680, 672);
     this.ControlBox = false;
     this.Controls.Add(this.label13);
     this.Controls.Add(this.fld_msg);
     this.Controls.Add(this.label10);
     this.Controls.Add(this.radio_repeat);
     this.Controls.Add(this.radio_stop);
     this.Controls.Add(this.label9);
     this.Controls.Add(this.btn_LoadData);
     this.Controls.Add(this.label8);
     this.Controls.Add(this.label15);
     this.Controls.Add(this.fld_rangeUnit_R);
     this.Controls.Add(this.cbo_varX);
     this.Controls.Add(this.cbo_varY);
     this.Controls.Add(this.label12);
     this.Controls.Add(this.label14);
     this.Controls.Add(this.fld_range2);
     this.Controls.Add(this.fld_range1);
     this.Controls.Add(this.label11);
     this.Controls.Add(this.fld_rangeUnit_L);
     this.Controls.Add(this.fld_pList);
     this.Controls.Add(this.groupBox5);
     this.Controls.Add(this.cbo_unitSystem);
     this.Controls.Add(this.pictureBox1);
     this.Controls.Add(this.fld_headerVarY);
     this.Controls.Add(this.groupBox1);
     this.Controls.Add(this.btn_Cancel);
     this.Controls.Add(this.fld_headerNr);
     this.Controls.Add(this.fld_headerVarX);
     this.Controls.Add(this.groupBox2);
     this.Controls.Add(this.btn_ok);
     this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
     this.Name = "PointCurve_External";
     this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
     this.Text = "External Point Curve";
     this.Load += new System.EventHandler(this.PointCurve_External_Load);
     this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
     this.groupBox5.ResumeLayout(false);
     this.groupBox5.PerformLayout();
     this.groupBox1.ResumeLayout(false);
     this.groupBox1.PerformLayout();
     this.groupBox2.ResumeLayout(false);
     this.groupBox2.PerformLayout();
     ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
     this.ResumeLayout(false);
     this.PerformLayout();

    }

      public int refObj;               //ref. objectNumber
      public int apply;                //0=apply none, 1=apply single, 2=apply group, 3=apply supergroup
      public int xVarIdx;              //index of x-values
      public int yVarIdx;              //index of y-values
      /// <summary>
      /// Set to -1 when the curve has no points; every loop over the data runs from 0 to lastPoint
      /// inclusive.
      /// </summary>
      public int lastPoint;            //index for last point (usual lastIdx+1 = numberOfPoints)
      public string name = "";         //name of curve
      /// <summary>
      /// Only indices 0..lastPoint hold curve data. The rest stay zero after Reset_theLines or
      /// initPointCurveExt, but are still copied by putDataIntoZeroRecord and
      /// getDataFromZeroRecord.
      /// </summary>
      public ext2D[] pt = new ext2D[4096];//array of points, max. number of points is maxCurvePointExt
      /// <summary>
      /// Serves both as the graph's x window in drawGraphic and as the stored range; for a saved
      /// curve it is in Model.calcSystem units, and setupFields converts it for display.
      /// </summary>
      public double range_L;           //left endpoint of range (x_Values)
      public double range_R;           //right endpoint of range (x_Values)
      public ext3D direction = new ext3D();//direction vector
      public bool inUse;               //flag if curve is used at all (0=no data, 1=data)
      public bool activated;           //flag if curve has been activated for use at all
      public bool selected;            //is selected
      public int mode;                 //values for <mode> are: 0 = stop simulation if end of endValue is reached; 
                                       //                       1 = repeat periodically
      public Matrix3D refPosition = new Matrix3D();//holds the reference position (model position) of object when starting the movement

    /// <summary>
    /// Replaced in setupCombos by Model.unitSystem_model_Text, whose first three entries fill
    /// cbo_unitSystem in the same order as the dlgUnitSystem codes.
    /// </summary>
    private string[] unitsystem = new string[3];
    /// <summary>
    /// 0 means no stored curve is shown. Because the field is static, both constructors and
    /// doImportData_Macro overwrite it, and any new instance made with the default constructor
    /// resets it to 0.
    /// </summary>
    static int pointCurveExtNr = 0;
    private int dlgUnitSystem = 0;   //0 = SI, 1 = CGS, microseconds, 2 = CGS, seconds
    private double xp = 0;
    private double yp = 0;

    /// <summary>
    /// Stays false until Load has set up the controls, so setupListData and WriteList do nothing
    /// while the setup code fires combo events.
    /// </summary>
    private bool initComplete = false;
    /// <summary>
    /// Set by the variable combos, the range and vector fields and the activation checkbox; the
    /// navigation buttons ask about saving only when it is set, and Load and each navigation step
    /// clear it.
    /// </summary>
    private bool saveFlag = false;
    /// <summary>
    /// When true, record 0 holds raw values in dialog units: display and import use factor 1, and
    /// getDataFromZeroRecord applies the dialog-to-calcSystem factors. When false, record 0 already
    /// holds calcSystem values and only the display is converted.
    /// </summary>
    private bool newPointCurve;
    /// <summary>
    /// Set by btn_Reload_Click; it makes btn_LoadData_Click skip setupDlgItems(0), so the controls
    /// keep the settings of the curve being reloaded.
    /// </summary>
    private bool reloadActivated;
    /// <summary>
    /// One display line per point slot, starting as empty strings; setupListData fills it and
    /// WriteList pushes it into fld_pList.
    /// </summary>
    private string[] theLines = Array.ConvertAll(new string[4096], s => "");

    /// <summary>
    /// Used both for a new curve and for every record added to Model.ptCurveExt; it disables
    /// Reload, because no stored curve is open.
    /// </summary>
    public PointCurve_External()
    {
        InitializeComponent();

        pointCurveExtNr = 0;
        newPointCurve = true;
        this.btn_Reload.Enabled = false;
        reloadActivated = false;
    }

    /// <summary>
    /// Opens the stored curve cNr. The variable combos stay disabled until a file is loaded,
    /// because LoadCurveFile and doImportData are what enable them.
    /// </summary>
    public PointCurve_External(int cNr)
    {
        InitializeComponent();

        pointCurveExtNr = cNr;
        btn_New.Enabled = false;
        newPointCurve = false;
        cbo_varX.Enabled = false;
        cbo_varY.Enabled = false;
    }

    /// <summary>
    /// The order matters: the combos must be filled before setupDlgItems sets their SelectedIndex,
    /// initComplete must be true before the list can be built, and saveFlag is cleared last because
    /// the SelectedIndex and Checked assignments fire handlers that set it.
    /// </summary>
    private void PointCurve_External_Load(System.Object sender, System.EventArgs e)
    {
        setupCombos();
        activateDlgItems();
        setupFields();
        initComplete = true;
        setupListData();
        WriteList();

        saveFlag = false;
    }

    /// <summary>
    /// A stored curve is copied into record 0 and shown. Otherwise, including a new curve that
    /// already has a number, the controls are disabled and record 0 is emptied.
    /// </summary>
    private void activateDlgItems()
    {
      xp = 0;
      yp = 0;

      if(pointCurveExtNr > 0 && !newPointCurve)
 	      {
 	       putDataIntoZeroRecord(pointCurveExtNr);
 	       setupDlgItems(pointCurveExtNr);
 	      }
      else
 	      {setupNoData();
 	       Model.ptCurveExt[0].lastPoint = -1;
 	       Model.ptCurveExt[0].name = "";
        Model.ptCurveExt[0].refPosition.Reset();
 	      }
    }

    /// <summary>
    /// Copies curve curveNr into record 0 field by field. The direction is divided by its length
    /// from the origin, so (0, -2, 0) arrives as (0, -1, 0).
    /// </summary>
    private void putDataIntoZeroRecord(int curveNr)
    {int i;
     double norm;

     ext3D nullVec = new ext3D();
     nullVec.x = 0;
     nullVec.y = 0;
     nullVec.z = 0;
     nullVec.inUse = true;

     Model.ptCurveExt[0].refObj = Model.ptCurveExt[curveNr].refObj;
     Model.ptCurveExt[0].apply = Model.ptCurveExt[curveNr].apply;
     Model.ptCurveExt[0].xVarIdx = Model.ptCurveExt[curveNr].xVarIdx;
     Model.ptCurveExt[0].yVarIdx = Model.ptCurveExt[curveNr].yVarIdx;
     for(i=0;i<maxCurvePointExt;i++)
         {Model.ptCurveExt[0].pt[i].x = Model.ptCurveExt[curveNr].pt[i].x;
          Model.ptCurveExt[0].pt[i].y = Model.ptCurveExt[curveNr].pt[i].y;
         }
     Model.ptCurveExt[0].lastPoint = Model.ptCurveExt[curveNr].lastPoint;
     Model.ptCurveExt[0].name = Model.ptCurveExt[curveNr].name;
     norm = Model.calc3D.VectorLength(nullVec, Model.ptCurveExt[curveNr].direction);
     Model.ptCurveExt[0].direction.x = Model.ptCurveExt[curveNr].direction.x/norm;
     Model.ptCurveExt[0].direction.y = Model.ptCurveExt[curveNr].direction.y/norm;
     Model.ptCurveExt[0].direction.z = Model.ptCurveExt[curveNr].direction.z/norm;
     Model.ptCurveExt[0].range_L = Model.ptCurveExt[curveNr].range_L;
     Model.ptCurveExt[0].range_R = Model.ptCurveExt[curveNr].range_R;
     Model.ptCurveExt[0].inUse = Model.ptCurveExt[curveNr].inUse;
     Model.ptCurveExt[0].activated = Model.ptCurveExt[curveNr].activated;
     Model.ptCurveExt[0].selected = Model.ptCurveExt[curveNr].selected;
     Model.ptCurveExt[0].mode = Model.ptCurveExt[curveNr].mode;
     Model.ptCurveExt[0].refPosition.CopyCoeffFrom(Model.ptCurveExt[curveNr].refPosition);
     Model.ptCurveExt[0].name = Model.ptCurveExt[curveNr].name;
    }

    /// <summary>
    /// This writes record 0 back to curveNr. For a new curve, x and the range are converted with the
    /// x factor and y with the y factor, from the dialog unit system into Model.calcSystem.
    /// </summary>
    private void getDataFromZeroRecord(int curveNr)
    {int i;
     double norm, factorX, factorY;

     ext3D nullVec = new ext3D();
     nullVec.x = 0;
     nullVec.y = 0;
     nullVec.z = 0;
     nullVec.inUse = true;

     // The mode comes from the radio buttons and replaces whatever record 0 held, including the
     // mode 1 set by a file load.
     if(radio_repeat.Checked == true)
       {Model.ptCurveExt[0].mode = 1;}
     else
       {Model.ptCurveExt[0].mode = 0;}

     Model.ptCurveExt[curveNr].refObj = Model.ptCurveExt[0].refObj;
     Model.ptCurveExt[curveNr].apply = Model.ptCurveExt[0].apply;
     Model.ptCurveExt[curveNr].xVarIdx = Model.ptCurveExt[0].xVarIdx;
     Model.ptCurveExt[curveNr].yVarIdx = Model.ptCurveExt[0].yVarIdx;
     // With newPointCurve true and xVarIdx 0, each x value and both range ends are multiplied by
     // the time factor from dlgUnitSystem to Model.calcSystem, and each y value by the factor
     // chosen for yVarIdx.
     factorX = factorY = 0;

     switch(Model.ptCurveExt[0].xVarIdx)
      {
       case 0: factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_time);       break;
       case 1:
       case 2:
       case 3: factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);  break;
      }

     switch(Model.ptCurveExt[0].yVarIdx)
      {
       case 0: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_force);      break;
       case 1: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_acceleration);break;
       case 2: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_velocity);    break;
       case 3: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_damperMoment);break;
       case 4: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_angVelocity); break;
       case 5: factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_angle);       break;
      }

     // A stored curve already holds its data in calcSystem units in record 0.
     if(newPointCurve == false) {factorX = 1; factorY = 1;}

     // Walks all maxCurvePointExt slots, so the slots past lastPoint are scaled and copied as
     // well.
     for(i=0;i<maxCurvePointExt;i++)
          {Model.ptCurveExt[curveNr].pt[i].x = factorX*Model.ptCurveExt[0].pt[i].x;
           Model.ptCurveExt[curveNr].pt[i].y = factorY*Model.ptCurveExt[0].pt[i].y;
         }
     Model.ptCurveExt[curveNr].lastPoint = Model.ptCurveExt[0].lastPoint;
     Model.ptCurveExt[curveNr].name = Model.ptCurveExt[0].name;
     // The direction is normalised again on write-back, so the raw values typed into the vector
     // fields are stored as a unit vector.
     norm = Model.calc3D.VectorLength(nullVec, Model.ptCurveExt[0].direction);
     Model.ptCurveExt[curveNr].direction.x = Model.ptCurveExt[0].direction.x/norm;
     Model.ptCurveExt[curveNr].direction.y = Model.ptCurveExt[0].direction.y/norm;
     Model.ptCurveExt[curveNr].direction.z = Model.ptCurveExt[0].direction.z/norm;
     Model.ptCurveExt[curveNr].range_L = factorX*Model.ptCurveExt[0].range_L;
     Model.ptCurveExt[curveNr].range_R = factorX*Model.ptCurveExt[0].range_R;
     Model.ptCurveExt[curveNr].inUse = Model.ptCurveExt[0].inUse;
     Model.ptCurveExt[curveNr].activated = Model.ptCurveExt[0].activated;
     Model.ptCurveExt[curveNr].selected = Model.ptCurveExt[0].selected;
     Model.ptCurveExt[curveNr].mode = Model.ptCurveExt[0].mode;
     Model.ptCurveExt[curveNr].refPosition.CopyCoeffFrom(Model.ptCurveExt[0].refPosition);
     Model.ptCurveExt[curveNr].name = Model.ptCurveExt[0].name;
    }

    /// <summary>
    /// Fills the controls from curve cNr and its reference object. The group and supergroup radios
    /// are enabled only when the object has a group number above 0, and the navigation buttons are
    /// disabled for cNr 0, which is how btn_LoadData_Click calls it after an import.
    /// </summary>
    private void setupDlgItems(int cNr)
    {int oNr, gNr, sNr;
     double factor = 1;

     oNr = Model.ptCurveExt[cNr].refObj;
     gNr = Model.objM[oNr].objGroupNr;
     sNr = Model.objM[oNr].objGroupNr_S1;

     // The name comes from record 0 and not from cNr; for a stored curve the two are equal after
     // putDataIntoZeroRecord.
     fld_name.Text = Model.ptCurveExt[0].name;

     fld_range1.Enabled = true;
     fld_range2.Enabled = true;
     fld_vecX.Enabled = true;
     fld_vecY.Enabled = true;
     fld_vecZ.Enabled = true;
     fld_pList.Enabled = true;
     this.cbo_unitSystem.Enabled = true;

     this.radio_obj.Enabled = true;
     this.radio_group.Enabled = false;
     this.radio_supergroup.Enabled = false;

     if(gNr > 0){this.radio_group.Enabled = true;}
     if(sNr > 0){this.radio_supergroup.Enabled = true;}
     this.checkBox_activated.Enabled = true;
     this.btn_prev.Enabled = true;
     this.btn_next.Enabled = true;
     this.btn_first.Enabled = true;
     this.btn_last.Enabled = true;
     this.btn_ok.Enabled = true;
     this.btn_LoadData.Enabled = false;

     if(cNr <= 0)
       {
        this.btn_first.Enabled = false;
        this.btn_prev.Enabled = false;
        this.btn_next.Enabled = false;
        this.btn_last.Enabled = false;
       }

     fld_oNr.Text = oNr.ToString();
     fld_gNr.Text = gNr.ToString();
     fld_sNr.Text = sNr.ToString();
     fld_curveNr.Text = pointCurveExtNr.ToString();
     // Setting Checked and SelectedIndex here can fire their change handlers, which write into
     // record 0 and set saveFlag; Load and the navigation buttons clear saveFlag afterwards.
     checkBox_activated.Checked = Model.ptCurveExt[cNr].activated;
     // An apply value of 0 or 1 selects the object radio, 2 the group and 3 the supergroup; any
     // other value leaves the radios as they are.
     if(Model.ptCurveExt[cNr].apply <= 1)
        {radio_obj.Checked = true;}
     else
        {if(Model.ptCurveExt[cNr].apply == 2)
            {radio_group.Checked = true;}
         else
            {if(Model.ptCurveExt[cNr].apply == 3)
                {radio_supergroup.Checked = true;}
            }
        }
      fld_vecX.Text = Model.ptCurveExt[cNr].direction.x.ToString();
      fld_vecY.Text = Model.ptCurveExt[cNr].direction.y.ToString();
      fld_vecZ.Text = Model.ptCurveExt[cNr].direction.z.ToString();
      cbo_varX.SelectedIndex = Model.ptCurveExt[cNr].xVarIdx;
      cbo_varY.SelectedIndex = Model.ptCurveExt[cNr].yVarIdx;

     // For a stored curve the range is converted from Model.calcSystem into the dialog's unit
     // system for display; a new curve shows its range unchanged.
     switch(Model.ptCurveExt[0].xVarIdx)
      {
       case 0: factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_time);       break;
       case 1:
       case 2:
       case 3: factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_posLength);  break;
      }
     if(newPointCurve == true) {factor = 1;}

     fld_range1.Text = (factor*Model.ptCurveExt[cNr].range_L).ToString();
     fld_range2.Text = (factor*Model.ptCurveExt[cNr].range_R).ToString();
     radio_repeat.Enabled = true;
     radio_stop.Enabled = true;
     if(Model.ptCurveExt[cNr].mode == 1)
       {radio_repeat.Checked = true;}
     else
       {radio_stop.Checked = true;}
    }

    /// <summary>
    /// Disables every data control so that only New, Reload and Cancel can act, and moves focus to
    /// New.
    /// </summary>
    private void setupNoData()
    {
     fld_oNr.Enabled = false;
     fld_gNr.Enabled = false;
     fld_sNr.Enabled = false;
     fld_curveNr.Enabled = false;
     fld_range1.Enabled = false;
     fld_range2.Enabled = false;
     fld_vecX.Enabled = false;
     fld_vecY.Enabled = false;
     fld_vecZ.Enabled = false;
     fld_pList.Enabled = false;
     this.cbo_varX.Enabled = false;
     this.cbo_varY.Enabled = false;
     this. cbo_unitSystem.Enabled = false;

     this.radio_obj.Enabled = false;
     this.radio_group.Enabled = false;
     this.radio_supergroup.Enabled = false;
     this.checkBox_activated.Enabled = false;
     this.radio_repeat.Enabled = false;
     this.radio_stop.Enabled = false;
     this.btn_LoadData.Enabled = false;

     this.btn_prev.Enabled = false;
     this.btn_next.Enabled = false;
     this.btn_first.Enabled = false;
     this.btn_last.Enabled = false;
     this.btn_ok.Enabled = false;
     this.btn_New.Focus();
    }

    /// <summary>
    /// The order of the items defines the index values that every switch on xVarIdx and yVarIdx
    /// relies on. Setting the unit-system index here fires cbo_UnitSystem_SelectedIndexChanged
    /// before initComplete is true.
    /// </summary>
    private void setupCombos()
    {
     unitsystem = Model.unitSystem_model_Text;
     this.cbo_unitSystem.Items.Add(unitsystem[0]);			   //SI units
     this.cbo_unitSystem.Items.Add(unitsystem[1]); 			   //CGS units (based on microseconds)
     this.cbo_unitSystem.Items.Add(unitsystem[2]);			   //CGS units (based on seconds)
     dlgUnitSystem = Model.Pref_userUnitSystem;
     this.cbo_unitSystem.SelectedIndex = dlgUnitSystem;

     this.cbo_varX.Items.Add("Time");
     this.cbo_varX.Items.Add("Position.x");
     this.cbo_varX.Items.Add("Position.y");
     this.cbo_varX.Items.Add("Position.z");
     this.cbo_varY.Items.Add("Force");
     this.cbo_varY.Items.Add("Acceleration");
     this.cbo_varY.Items.Add("Velocity");
     this.cbo_varY.Items.Add("Moment of Force");
     this.cbo_varY.Items.Add("Angular Velocity");
     this.cbo_varY.Items.Add("Angle");
    }

    /// <summary>
    /// Shows record 0's range in the two range fields, converted into dialog units unless the curve
    /// is new.
    /// </summary>
    private void setupFields()
    {double factor=0;

     switch(Model.ptCurveExt[0].xVarIdx)
      {
       case 0: factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_time);       break;
       case 1:
       case 2:
       case 3: factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_posLength);  break;
      }
     if(newPointCurve == true) {factor = 1;}

     fld_range1.Text = (factor*Model.ptCurveExt[0].range_L).ToString();
     fld_range2.Text = (factor*Model.ptCurveExt[0].range_R).ToString();
    }

    /// <summary>
    /// Builds the display table from record 0, converting from calcSystem into dialog units unless
    /// the curve is new. It does nothing before Load finishes or when there are no points.
    /// </summary>
    private void setupListData()
    {int i, lastI;
     string headTailer = "              ";
     string lineHead, xValue, yValue;
     double factorX = 0;
     double factorY = 0;

     if(initComplete == true && (Model.ptCurveExt[0].lastPoint)>=0)
     {
      lineHead = xValue = yValue = "";

      switch(Model.ptCurveExt[0].xVarIdx)
      {
       case 0: factorX = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_time);       break;
       case 1:
       case 2:
       case 3: factorX = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_posLength);  break;
      }

      switch(Model.ptCurveExt[0].yVarIdx)
      {
       case 0: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_force);      break;
       case 1: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_acceleration);break;
       case 2: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_velocity);    break;
       case 3: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_damperMoment);break;
       case 4: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_angVelocity); break;
       case 5: factorY = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, identVar_angle);       break;
      }

     if(newPointCurve == true){factorX = 1; factorY = 1;}

      lastI = Model.ptCurveExt[0].lastPoint;
       if(lastI >= 0)
         {
          for(i=0;i<=lastI;i++)
           {
            // Each line is a 6-character number column followed by two 14-character value columns;
            // point 0 with x = 0.5 and y = 3 gives "1", "0.5" and "3", each padded with spaces.
            // Longer values are cut to 14 characters.
            lineHead = (((i+1).ToString() + headTailer).Substring(0, 6));
            xValue = ((float)(Model.ptCurveExt[0].pt[i].x*factorX)).ToString() + headTailer;  xValue = xValue.Substring(0, 14);
            yValue = ((float)(Model.ptCurveExt[0].pt[i].y*factorY)).ToString() + headTailer;  yValue = yValue.Substring(0, 14);
       	    theLines[i] = lineHead + xValue + yValue;
           }
         // The unused tail of theLines is set to a NUL string, so WriteList does not show lines
         // left from an earlier, longer curve.
         for(i=(lastI+1);i<maxCurvePointExt;i++)   //clear rest of datafield
          {theLines[i] = "\0";
          }
         WriteList();
         this.Invalidate(true);
        }
      }
    }

    /// <summary>
    /// When a curve number is already set, the user is asked whether to save it: Yes writes it
    /// back, No discards it, and Cancel stops. Then record 0 is reset and the file load is enabled.
    /// </summary>
    private void btn_New_Click(System.Object sender, System.EventArgs e)
    {System.Windows.Forms.DialogResult result;
     bool dataInputOK = false;

     if(pointCurveExtNr > 0)
       {
     	result = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", System.Windows.Forms.MessageBoxButtons.YesNoCancel,			                                                                                               System.Windows.Forms.MessageBoxIcon.Question);
         if(result == System.Windows.Forms.DialogResult.Yes)
           {getDataFromZeroRecord(pointCurveExtNr);
           }
      	 if(result != System.Windows.Forms.DialogResult.Cancel) {dataInputOK = true;}
       }
     else
       {dataInputOK = true;}

     if(dataInputOK)
     {
      // With maxCurveExt 16, the refusal starts once Model.lastPointCurveExt reaches 15.
      if(Model.lastPointCurveExt >= maxCurveExt-1)
        {System.Windows.Forms.MessageBox.Show("a max. number of " + (maxCurveExt-1).ToString() + " point-curves can be allocated.",                                                                               "sonar",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
         return;
        }

      // The number points one past the last stored curve; that record is added to Model.ptCurveExt
      // only in btn_OK_Click.
      pointCurveExtNr = Model.lastPointCurveExt + 1;
      initPointCurveExt(0);
      newPointCurve = true;

      Reset_theLines();
      setupListData();
      WriteList();

      btn_New.Enabled = false;
      btn_LoadData.Enabled = true;
      btn_Reload.Enabled = false;
     }
    }

    /// <summary>
    /// After confirmation, the current curve is treated as new again: record 0's points and the
    /// list are cleared, and loading a file is enabled. The curve number and the other settings in
    /// record 0 stay as they are.
    /// </summary>
    private void btn_Reload_Click(object sender, EventArgs e)
    {System.Windows.Forms.DialogResult result;
     	result = System.Windows.Forms.MessageBox.Show("do you really want to reload this external point curve?", "sonar", System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                         System.Windows.Forms.MessageBoxIcon.Question);
        if(result == System.Windows.Forms.DialogResult.OK)
           {reloadActivated = true;
           }
      	 else{return;
           }


     newPointCurve = true;

      Reset_theLines();
      setupListData();
      WriteList();

      btn_New.Enabled = false;
      btn_LoadData.Enabled = true;
      btn_Reload.Enabled = false;
    }

    /// <summary>
    /// Resets record cNr to defaults: the selected object, apply to a single object, time against
    /// force, no points, a direction of (0, -1, 0) and a range of 0 to 1e6. It is called only with
    /// 0 here, so the default name ends in 0.
    /// </summary>
    private void initPointCurveExt(int cNr)
    {int i;

      Model.ptCurveExt[cNr].refObj = Model.selectedObj;
      Model.ptCurveExt[cNr].apply = 1;
      Model.ptCurveExt[cNr].xVarIdx = 0;
      Model.ptCurveExt[cNr].yVarIdx = 0;
      for(i=0;i<maxCurvePointExt;i++)
          {Model.ptCurveExt[cNr].pt[i].x = 0;
           Model.ptCurveExt[cNr].pt[i].y = 0;
          }
      Model.ptCurveExt[cNr].lastPoint = -1;
      Model.ptCurveExt[cNr].name = "ext._point_curve_" + cNr;
      Model.ptCurveExt[cNr].direction.x = 0;
      Model.ptCurveExt[cNr].direction.y = -1;
      Model.ptCurveExt[cNr].direction.z = 0;
      Model.ptCurveExt[cNr].range_L = 0;
      Model.ptCurveExt[cNr].range_R = 1e+06;
      Model.ptCurveExt[cNr].inUse = true;
      Model.ptCurveExt[cNr].activated = false;
    }

    /// <summary>
    /// Changes only how record 0 is shown: the header units, the list values and the range fields
    /// are rebuilt for the new unit system, while the stored values stay unchanged.
    /// </summary>
    private void cbo_UnitSystem_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
     dlgUnitSystem = this.cbo_unitSystem.SelectedIndex;
     WriteListHeader();
     setupListData();
     setupFields();
    }

    /// <summary>
    /// Only the index is stored; the values already in record 0 are not rescaled, and conversion
    /// uses the new index at the next display or write-back.
    /// </summary>
    private void cbo_varX_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
     Model.ptCurveExt[0].xVarIdx = this.cbo_varX.SelectedIndex;
     WriteListHeader();
     saveFlag = true;
    }

    private void cbo_varY_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
     Model.ptCurveExt[0].yVarIdx = this.cbo_varY.SelectedIndex;
     WriteListHeader();
     saveFlag = true;
    }

    private void btn_Cancel_Click(System.Object sender, System.EventArgs e)
    {
     Close();
    }

    /// <summary>
    /// A new curve number beyond the list gets a fresh record first. The number is read back after
    /// the Add because the default constructor resets the static pointCurveExtNr to 0.
    /// </summary>
    private void btn_OK_Click(System.Object sender, System.EventArgs e)
    {
     if(pointCurveExtNr > Model.lastPointCurveExt)
     	{Model.ptCurveExt.Add(new PointCurve_External());
         Model.lastPointCurveExt = Model.ptCurveExt.Count - 1;
         pointCurveExtNr = Model.lastPointCurveExt;
         if(ObjectTool.Active == true)
         	{ObjectTool.treeView1_AddPointCurveExtByIndex(pointCurveExtNr);}
        }

     getDataFromZeroRecord(pointCurveExtNr);
     Close();
    }

    /// <summary>
    /// Builds the column and range labels from the variable indices and dlgUnitSystem: 0 gives SI
    /// units, 1 gives CGS units with microseconds and 2 gives CGS units with seconds. The left
    /// range label repeats the variable name and the right one shows only the unit.
    /// </summary>
    private void WriteListHeader()
    {string energyDim = "", lengthDim = "";
     string varXText = "", varYText = "";

     switch(Model.ptCurveExt[0].xVarIdx)
      {
       case 0: varXText = "Time ";
               switch(dlgUnitSystem)
                 {
                  case 0: lengthDim = "[s]";
                          break;
                  case 1: lengthDim = "[" + '\u00b5' + "s]";
                          break;
                  case 2: lengthDim = "[s]";
                          break;
                 }
               break;
       case 1: varXText = "Position.x ";
               switch(dlgUnitSystem)
                 {
                  case 0: lengthDim = "[m]";
                          break;
                  case 1: lengthDim = "[cm]";
                          break;
                  case 2: lengthDim = "[cm]";
                          break;
                 }
               break;
       case 2: varXText = "Position.y ";
               switch(dlgUnitSystem)
                 {
                  case 0: lengthDim = "[m]";
                          break;
                  case 1: lengthDim = "[cm]";
                          break;
                  case 2: lengthDim = "[cm]";
                          break;
                 }
               break;
       case 3: varXText = "Position.z ";
               switch(dlgUnitSystem)
                 {
                  case 0: lengthDim = "[m]";
                          break;
                  case 1: lengthDim = "[cm]";
                          break;
                  case 2: lengthDim = "[cm]";
                          break;
                 }
               break;
      }

     fld_headerVarX.Text = "x=" + varXText + lengthDim;
     fld_rangeUnit_L.Text = varXText + lengthDim;
     fld_rangeUnit_R.Text = lengthDim;

     switch(Model.ptCurveExt[0].yVarIdx)
      {
       case 0: varYText = "Force ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[N]";
                          break;
                  // The "2" after the time unit is the plain-text exponent for squared.
                  case 1: energyDim = "[g cm/" + '\u00b5' + "s" + "2]";
                          break;
                  case 2: energyDim = "[g cm/s" + "2]";
                          break;
                 }
               break;
       case 1: varYText = "Acceleration ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[m/s" + "2]";
                          break;
                  case 1: energyDim = "[cm/" + '\u00b5' + "s" + "2]";
                          break;
                  case 2: energyDim = "[cm/s" + "2]";
                          break;
                 }
               break;
       case 2: varYText = "Velocity ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[m/s]";
                          break;
                  case 1: energyDim = "[cm/" + '\u00b5' + "s]";
                          break;
                  case 2: energyDim = "[cm/s]";
                          break;
                 }
               break;
       case 3: varYText = "Moment of Force ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[Nm]";
                          break;
                  case 1: energyDim = "[g cm" + "2/" + '\u00b5' + "s" + "2]";
                          break;
                  case 2: energyDim = "[g cm" + "2/" + "s" + "2]";
                          break;
                 }
               break;
       case 4: varYText = "Angular Velocity ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[rad/s]";
                          break;
                  case 1: energyDim = "[rad/" + '\u00b5' + "s]";
                          break;
                  case 2: energyDim = "[rad/s]";
                          break;
                 }
               break;
       case 5: varYText = "Angle ";
               switch(dlgUnitSystem)
                 {
                  case 0: energyDim = "[rad]";
                          break;
                  case 1: energyDim = "[rad]";
                          break;
                  case 2: energyDim = "[rad]";
                          break;
                 }
               break;
      }

     fld_headerVarY.Text = "y=" + varYText + energyDim;
    }

    /// <summary>
    /// Replaces the whole content of fld_pList with theLines, so any text typed into or loaded into
    /// the box is overwritten.
    /// </summary>
    private void WriteList()
    {if(!initComplete) return;
     fld_pList.Lines = theLines;
    }

    /// <summary>
    /// The name is stored only in record 0 and reaches the stored curve through
    /// getDataFromZeroRecord.
    /// </summary>
    private void fld_name_Leave(System.Object sender, System.EventArgs e)
    {
     Model.ptCurveExt[0].name = this.fld_name.Text.ToString();
    }

    /// <summary>
    /// For a stored curve, the typed value is converted from dialog units into Model.calcSystem; a
    /// new curve stores it raw. Text that does not parse leaves the range unchanged, and the
    /// repaint redraws the graph in the new window.
    /// </summary>
    private void fld_range1_Leave(System.Object sender, System.EventArgs e)
    {double value, factor = 0;

     value = 0;
     if(newPointCurve == false)
       {
        switch(Model.ptCurveExt[0].xVarIdx)
        {
         case 0: factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_time);       break;
         case 1:
         case 2:
         case 3: factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);  break;
        }
        if(double.TryParse(fld_range1.Text, out value) == true)
            {Model.ptCurveExt[0].range_L = factor * value;}
       }
     else
       {if(double.TryParse(fld_range1.Text, out value) == true)
            {Model.ptCurveExt[0].range_L = value;}
       }

     saveFlag = true;
     this.Invalidate(true);
     this.Refresh();
    }

    /// <summary>
    /// Works like fld_range1_Leave, but for the right end of the range.
    /// </summary>
    private void fld_range2_Leave(System.Object sender, System.EventArgs e)
    {double value, factor = 0;

     value = 0;
     if(newPointCurve == false)
       {switch(Model.ptCurveExt[0].xVarIdx)
        {
         case 0: factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_time);       break;
         case 1:
         case 2:
         case 3: factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);  break;
        }
        if(double.TryParse(fld_range2.Text, out value) == true)
            {Model.ptCurveExt[0].range_R = factor * value;}
       }
     else
       {if(double.TryParse(fld_range2.Text, out value) == true)
            {Model.ptCurveExt[0].range_R = value;}
       }

     saveFlag = true;
     this.Invalidate(true);
     this.Refresh();
    }

    /// <summary>
    /// Stores the raw component; the direction is normalised only when it is written back to a
    /// stored curve.
    /// </summary>
    private void fld_vecX_Leave(System.Object sender, System.EventArgs e)
    {double value = 0;

     if(double.TryParse(fld_vecX.Text, out value) == true)
         {Model.ptCurveExt[0].direction.x = value;}

     saveFlag = true;
    }
    private void fld_vecY_Leave(System.Object sender, System.EventArgs e)
    {double value = 0;

     if(double.TryParse(fld_vecY.Text, out value) == true)
         {Model.ptCurveExt[0].direction.y = value;}

     saveFlag = true;
    }
    private void fld_vecZ_Leave(System.Object sender, System.EventArgs e)
    {double value = 0;

     if(double.TryParse(fld_vecZ.Text, out value) == true)
   	     {Model.ptCurveExt[0].direction.z = value;}

     saveFlag = true;
    }

    private void pictureBox1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
    {
     drawGraphic();
    }

    /// <summary>
    /// Draws record 0 as a polyline on a fresh Graphics from pictureBox1, with y = 0 on a grey
    /// centre line. Values are drawn in record 0's own units, which match its range.
    /// </summary>
    private void drawGraphic()
    {int i, xDim, yDim;
     int yMin1;
     int x0S=0;
     int y0=0, dy=0;
     int x0=0, dx=0;
     Pen grayPen = new Pen(Color.FromArgb(255,176,176,176), 1);    //lightgray
     Graphics g = pictureBox1.CreateGraphics();

     Rectangle bounds;
     double factor;
     double scaleX, scaleY, amplitude;

      grayPen.Width = 1;
      bounds = pictureBox1.Bounds;

     xDim = bounds.Width;
      yDim = pictureBox1.Bounds.Height;

      yMin1 = yDim/2;

      g.DrawLine(grayPen, 0, yDim/2, xDim, yDim/2);

      factor = Model.ptCurveExt[0].range_R - Model.ptCurveExt[0].range_L;

      // x maps linearly from range_L to the left edge: with a width of 290 and a range of 0 to 10,
      // scaleX is 29, so x = 4 lands on pixel 116.
      scaleX = (xDim-x0S)/factor;
      amplitude = PointCurveExt_CalcAmplitude();
      // The largest |y| spans 45% of the height: with a height of 285 and an amplitude of 10,
      // scaleY is 12.825, and y = 10 is drawn at 142 - 128.25, truncated to 13. With fewer than
      // two points, scaleY falls back to 1.
      if(Math.Abs(amplitude)>0) {scaleY = ((45e-2)*yDim)/amplitude;}
      else                     {scaleY = 1;}

      if(Model.ptCurveExt[0].lastPoint >= 0)
      {
      for(i=0;i<=Model.ptCurveExt[0].lastPoint;i++)
          {
           if(i==0)
             {x0 = x0S + (int)(scaleX*(Model.ptCurveExt[0].pt[i].x - Model.ptCurveExt[0].range_L));
              y0 = (int)(yMin1 - scaleY*Model.ptCurveExt[0].pt[i].y);
             }
           else{dx = x0S + (int)(scaleX*(Model.ptCurveExt[0].pt[i].x - Model.ptCurveExt[0].range_L));
                dy = (int)(yMin1 - scaleY*Model.ptCurveExt[0].pt[i].y);
                g.DrawLine(grayPen, x0, y0, dx, dy);

                x0 = dx;
                y0 = dy;
               }
          }
      }
    }

    /// <summary>
    /// Returns the largest absolute y over points 0..lastPoint, or 0 when there are fewer than two
    /// points.
    /// </summary>
    private double PointCurveExt_CalcAmplitude()
    {int i;
     double ampl;

      if(Model.ptCurveExt[0].lastPoint < 1)
        {return(0.0);}

      ampl = Math.Abs(Model.ptCurveExt[0].pt[0].y);

      for(i=1;i<=Model.ptCurveExt[0].lastPoint;i++)
          {if(Math.Abs(Model.ptCurveExt[0].pt[i].y) > ampl)
              {ampl = Math.Abs(Model.ptCurveExt[0].pt[i].y);}
          }

      return(ampl);
    }

    /// <summary>
    /// Needs at least three points. It takes the smallest and largest x and widens the range by 10%
    /// of the span on each side, so x values from 2 to 12 give a range of 1 to 13, and it then
    /// refreshes the range fields.
    /// </summary>
    private void PointCurve_CalcRange()
    {int i;
     double range_L, range_R;

      if(Model.ptCurveExt[0].lastPoint > 1)
      {
     	range_L = range_R = Model.ptCurveExt[0].pt[0].x;

 	      for(i=1;i<=Model.ptCurveExt[0].lastPoint;i++)
          {
            if(Model.ptCurveExt[0].pt[i].x < range_L) {range_L = Model.ptCurveExt[0].pt[i].x;}
            if(Model.ptCurveExt[0].pt[i].x > range_R) {range_R = Model.ptCurveExt[0].pt[i].x;}
          }

     	Model.ptCurveExt[0].range_L = range_L - 0.1*(range_R-range_L);
     	Model.ptCurveExt[0].range_R = range_R + 0.1*(range_R-range_L);
     	setupFields();
      }
    }
//==============================================================
    private void btn_prev_Click(System.Object sender, System.EventArgs e)
    {
 	 System.Windows.Forms.DialogResult result;
     bool dataInputOK = false;

	// Stops at curve 1, because 0 is the working record. With unsaved changes, Yes writes back, No
	// discards and Cancel stays on the current curve.
	if(pointCurveExtNr <= 1)
       {
        Model.Beep();          //== no more dataRecord-1  
       }
     else        
       {
      	 if(saveFlag)
     	   {
        	result = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar",
                                                           System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                                           System.Windows.Forms.MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes)
              {getDataFromZeroRecord(pointCurveExtNr);
              }
      	    if(result != System.Windows.Forms.DialogResult.Cancel) 
              {dataInputOK = true; saveFlag = false;}
           }
      	 else{dataInputOK = true;}
        }

     if(dataInputOK)      
       {
        // The steps after the change of number clear record 0 and the list, copy the chosen curve
        // into record 0, and rebuild the fields and the list for it.
        pointCurveExtNr--;
        Reset_theLines();
        activateDlgItems();
        setupFields();
        setupListData();
        initComplete = true;
        setupListData();
        WriteList();

        saveFlag = false;
       }
    }

    /// <summary>
    /// Beeps at the last stored curve; otherwise it asks about unsaved changes like btn_prev_Click
    /// and moves one curve forward.
    /// </summary>
    private void btn_next_Click(System.Object sender, System.EventArgs e)
    {
   	  System.Windows.Forms.DialogResult result;
      bool dataInputOK = false;

	  if(pointCurveExtNr >= Model.lastPointCurveExt)
        {Model.Beep();          //== no more dataRecord
        }
      else
        {
     	 if(saveFlag)
     	   {
        	result = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar",
                                                           System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                                           System.Windows.Forms.MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes)
              {getDataFromZeroRecord(pointCurveExtNr);
              }
      	    if(result != System.Windows.Forms.DialogResult.Cancel) 
              {dataInputOK = true; saveFlag = false;}
           }
         else{dataInputOK = true;}
        }

      if(dataInputOK)
        {
          pointCurveExtNr++;
          Reset_theLines();     //else: old Data can be shown
          activateDlgItems();
          setupFields();
          setupListData();
          initComplete = true;
          setupListData();
          WriteList();

          saveFlag = false;
        }
    }

    /// <summary>
    /// Jumps to curve 1 after the same save prompt; it does nothing but beep when already at curve
    /// 1 or below.
    /// </summary>
    private void btn_first_Click(System.Object sender, System.EventArgs e)
    {
 	 System.Windows.Forms.DialogResult result;
     bool dataInputOK = false;

 	 if(pointCurveExtNr <= 1)
       {
        Model.Beep();          //== no more dataRecord-1
       }
     else        
       {
      	 if(saveFlag)
           {
            result = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar",
                                                           System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                                           System.Windows.Forms.MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes)
              {getDataFromZeroRecord(pointCurveExtNr);
              }
      	    if(result != System.Windows.Forms.DialogResult.Cancel) 
              {dataInputOK = true; saveFlag = false;}
           }
      	 else{dataInputOK = true;}
        }
        
     if(dataInputOK)
        {
         pointCurveExtNr = 1;
         Reset_theLines();
         activateDlgItems();
         setupFields();
         setupListData();
         initComplete = true;
         setupListData();
         WriteList();

         saveFlag = false;
        }
    }

    /// <summary>
    /// Jumps to the last stored curve after the same save prompt; it beeps when already there.
    /// </summary>
    private void btn_last_Click(System.Object sender, System.EventArgs e)
    {
 	 System.Windows.Forms.DialogResult result;
     bool dataInputOK = false;

	 if(pointCurveExtNr >= Model.lastPointCurveExt)
       {
        Model.Beep();          //== no more dataRecord
       }
     else        
       {
      	 if(saveFlag)
     	   {
        	result = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar",
                                                           System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                                           System.Windows.Forms.MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes)
              {getDataFromZeroRecord(pointCurveExtNr);
              }
      	    if(result != System.Windows.Forms.DialogResult.Cancel) 
              {dataInputOK = true; saveFlag = false;}
           }
      	 else{dataInputOK = true;}
        }

     if(dataInputOK)
        {
         pointCurveExtNr = Model.lastPointCurveExt;
         Reset_theLines();
         activateDlgItems();
         setupFields();
         setupListData();
         initComplete = true;
         setupListData();
         WriteList();

         saveFlag = false;
        }
    }

    /// <summary>
    /// Clears all display lines and all point slots of record 0 and sets lastPoint to -1, so the
    /// following setupListData does nothing and fld_pList ends up empty.
    /// </summary>
    private void Reset_theLines()
    {int i;

     for(i=0;i<4096;i++)
         {theLines[i] = "";
 	      Model.ptCurveExt[0].pt[i].x = 0;
          Model.ptCurveExt[0].pt[i].y = 0;
         }
     Model.ptCurveExt[0].lastPoint = -1;
     setupListData();

     fld_pList.DeselectAll();
	 fld_pList.Text = "";
     WriteList();
    }

    /// <summary>
    /// Changes only record 0; the stored curve gets the flag on write-back.
    /// </summary>
    private void checkBox_activated_CheckedChanged(object sender, EventArgs e)
    {
     if(checkBox_activated.Checked == true)
       {Model.ptCurveExt[0].activated = true;}
     else
       {Model.ptCurveExt[0].activated = false;}

      saveFlag = true;
    }

    /// <summary>
    /// The apply radios write the code straight into record 0: 1 for the object, 2 for its group
    /// and 3 for its supergroup.
    /// </summary>
    private void radio_obj_Click(object sender, EventArgs e)
    {
        Model.ptCurveExt[0].apply = 1;
    }

    private void radio_group_Click(object sender, EventArgs e)
    {
        Model.ptCurveExt[0].apply = 2;
    }

    private void radio_supergroup_Click(object sender, EventArgs e)
    {
        Model.ptCurveExt[0].apply = 3;
    }

    /// <summary>
    /// After a file is chosen, it is read into fld_pList and parsed into record 0, and a successful
    /// import marks the curve activated and repeating. The range is then recomputed from the data
    /// and the graph and list are refreshed. During a reload the other controls are left as they
    /// were.
    /// </summary>
    private void btn_LoadData_Click(object sender, EventArgs e)
    {
     bool result;

      System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

      openFileDialog.InitialDirectory = @"C:\sonar Import";
      openFileDialog.Filter = "textfiles (*.txt)|*.txt|all files (*.*)|*.*";
      openFileDialog.FilterIndex = 1;

      if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
         {
          string fileName = openFileDialog.FileName;

          result = LoadCurveFile(fileName);
          if(result == true)
	          {result = doImportData();
              fld_msg.Text = fileName;
              Model.ptCurveExt[0].activated = true;
              Model.ptCurveExt[0].mode = 1;	//repeat
          	  }
          // setupDlgItems(0) fills the controls from record 0 and disables navigation, since the
          // imported curve has no stored number yet.
          if(!reloadActivated)
             {
   	          PointCurve_CalcRange();
   	          setupDlgItems(0);
   	          pictureBox1.Invalidate(true);
   	          setupListData();
	         }
          else
	         {
   	          PointCurve_CalcRange();
   	          pictureBox1.Invalidate(true);
   	          setupListData();
            }
      }
    }

    /// <summary>
    /// Returns false when the file does not exist; otherwise it puts the whole file text into
    /// fld_pList, where doImportData reads it back, and enables the variable combos.
    /// </summary>
    private bool LoadCurveFile(string fileName)
    {System.IO.StreamReader reader;

     if(Model.fctGeneral.FileExist(fileName) == false)
       {return false;}

     reader = new System.IO.StreamReader(fileName);
     fld_msg.Text = fileName;
     fld_msg.SelectionLength = 0;
     this.fld_pList.Text = reader.ReadToEnd();
     
     reader.Dispose();
     
     this.cbo_varX.Enabled = true;
     this.cbo_varY.Enabled = true;

     return true;
   }

    /// <summary>
    /// Parses the text in fld_pList into Model.pointDataBuffer and then into record 0. Each line is
    /// prefixed with its number, the last two fields of each line are read as x and y, and the
    /// values are scaled only for a stored curve.
    /// </summary>
    private bool doImportData()
    {char[] trenner = {';', ',', ' ', '\t', '\n', '\r'};
     char[] deleter = { '\t', '\n', '\r', ' ' };
     int i, maxIdx, dataCols, ptIdx;
     double factorX, factorY;
     int MAXLINES;
     string[] pLines;
     string[] tempLines;
     string tempString;

	  MAXLINES = maxCurvePointExt;
	  pLines = new string[MAXLINES+2];

	  factorX = factorY = 0;
	  ptIdx = 0;

	  // Strips surrounding blanks and line breaks first, so trailing empty lines do not count
	  // toward the line limit.
	  this.fld_pList.Text = this.fld_pList.Text.TrimEnd(deleter);   // tabs, newline entfernen
	  this.fld_pList.Text = this.fld_pList.Text.TrimStart(deleter);

      pLines = fld_pList.Lines;
      maxIdx = pLines.Length;
      // Fewer than three lines is refused with an error message and returns false, leaving record
      // 0 as it was.
      if(maxIdx < 3)                //no. of components of fld_pList.Lines array
        {System.Windows.Forms.MessageBox.Show("error: missing minimal number of lines in list");
         return false;
        }
      else{
           // A file with 4098 or more lines is cut to its first 4096 lines, after a warning.
           if(maxIdx >= MAXLINES + 2)
             {string headLine;
              headLine = "the file has more points than accepted.\r\n" +
              		     "only the first " + MAXLINES + " points are loaded";
              System.Windows.Forms.MessageBox.Show(headLine, "sonar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
              maxIdx = MAXLINES;
             }
          }

      for(i=1;i<=maxIdx;i++)
         {if(i<10)          {tempString = i.ToString() + "   ";}
         	else if(i<100)  {tempString = i.ToString() + "  ";}
         		 else if(i<1000){tempString = i.ToString() + " ";}
         		      else      {tempString = i.ToString();}
          pLines[i-1] = tempString + " " + pLines[i-1];
         }
      this.fld_pList.Lines = pLines;

      for(i=0;i<maxIdx;i++)
        {tempString = pLines[i];
         tempLines = tempString.Split(trenner);
         dataCols = tempLines.Length;			//TIME - Value - EOL
	        // After the prefix is added, nearly every line passes this count: a one-value line "5"
	        // becomes "1    5", whose last two fields are "" and "5", so it is dropped only by the
	        // parse check.
	        if(dataCols > 2)
         	  {if(ptIdx < Model.maxPointDataBufferIdx)
         		 {double value, valueY;
                  // The last two fields are read as x and y, which ignores the line-number prefix
                  // and any earlier columns. A line whose last two fields do not both parse is
                  // skipped.
                  if(double.TryParse(tempLines[dataCols-1-1], out value) == true &&   //time
                     double.TryParse(tempLines[dataCols-1], out valueY) == true)     //variable
                    {Model.pointDataBuffer[ptIdx].x = value;
                     Model.pointDataBuffer[ptIdx].y = valueY;
                     // Slots from an earlier, longer load are never cleared here, so the transfer
                     // loop also stops at ptIdx.
                     Model.pointDataBuffer[ptIdx].z = 0;
                     Model.pointDataBuffer[ptIdx].inUse = true;
                     ptIdx++;
                    }
                 }
          	  }
          else{pLines[i] = "";
              }
        }
//===========    //transfer the input data to Model.ptCurveExt[0]
     for(i=0;i<maxIdx;i++)
        {if(i >= maxCurvePointExt || i >= ptIdx) {break;}
         // The transfer stops at the first unused or not newly filled buffer slot. lastPoint therefore ends at the
         // last slot copied, or stays unchanged if there is none.
         if(Model.pointDataBuffer[i].inUse == false) {break;}
         switch(Model.ptCurveExt[0].xVarIdx)
             {
              case 0 : factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_time);break;
              case 1 : factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);break;
              case 2 : factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);break;
              case 3 : factorX = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_posLength);break;
             }
         switch(Model.ptCurveExt[0].yVarIdx)
             {        //systemCode, toSystemCode, varIdentCode);
              case 0 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_force);      break;
              case 1 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_acceleration);break;
              case 2 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_velocity);    break;
              case 3 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_damperMoment);break;
              case 4 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_angVelocity); break;
              case 5 : factorY = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, identVar_angle);       break;
             }
         // A new curve keeps the file values in dialog units, because getDataFromZeroRecord
         // converts them on OK.
         if(newPointCurve == true) {factorX = 1; factorY = 1;}
         Model.ptCurveExt[0].pt[i].x = factorX * Model.pointDataBuffer[i].x;
         Model.ptCurveExt[0].pt[i].y = factorY * Model.pointDataBuffer[i].y;
         Model.ptCurveExt[0].lastPoint = i;
        }

     this.cbo_varX.Enabled = true;
     this.cbo_varY.Enabled = true;

     return true;
    }

    /// <summary>
    /// Imports a file without the form: it parses it, converts from unit system 0 into
    /// Model.calcSystem, builds the curve in record 0, then appends a new record, copies record 0
    /// into it and adds it to the object tree when that tool is active.
    /// </summary>
    public static bool doImportData_Macro(int oNr, string fileName, int varX, int varY, double vecX, double vecY, double vecZ, int mode, bool activated)
    {string allLines;
     char[] separator = { '\n' };
     char[] trenner = {';', ',', ' ', '\t', '\n', '\r'};
     int i, maxIdx, dataCols, ptIdx;
     int MAXLINES;
     int unitSystem = 0;
     double value;
     double factorX, factorY;
     double increment;
     string[] pLines;
     string[] tempLines;
     string tempString;

     System.IO.StreamReader reader;

     MAXLINES = maxCurvePointExt;
     pLines = new string[MAXLINES+2];

     if(Model.fctGeneral.FileExist(fileName) == false)
       {return false;}

     factorX = factorY = 0;
     ptIdx = 0;

     reader = new System.IO.StreamReader(fileName);
     allLines = reader.ReadToEnd();
     reader.Dispose();

     // Lines are split on '\n' only, so a trailing '\r' stays on each line and later becomes an
     // empty last field after the split on the separator characters.
     pLines = allLines.Split(separator);

     maxIdx = pLines.Length;
     if(maxIdx < 3)                //no. of components of pLines array
       {System.Windows.Forms.MessageBox.Show("error: missing minimal number of lines in list");
        return false;
       }
     else{
          if(maxIdx >= MAXLINES + 2)
            {string headLine;
             headLine = "the file has more points than accepted.\r\n" +
             		    "only the first " + MAXLINES + " points are loaded";
             System.Windows.Forms.MessageBox.Show(headLine, "sonar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
             maxIdx = MAXLINES;
            }
         }

     for(i=0;i<maxIdx;i++)
        {tempString = pLines[i];
         tempLines = tempString.Split(trenner);
         dataCols = tempLines.Length;    //TIME - Value - EOL
	        // Unlike doImportData, the first two fields are read as x and y, so "0.5;3\r" gives x
	        // = 0.5 and y = 3 and its trailing empty field is ignored.
	        if(dataCols > 1)
         	  {if(ptIdx < Model.maxPointDataBufferIdx)
         		 {if(double.TryParse(tempLines[0], out value) == true)   //time
                    {Model.pointDataBuffer[ptIdx].x = value;}
                  if(double.TryParse(tempLines[1], out value) == true)   //variable
                    {Model.pointDataBuffer[ptIdx].y = value;}
                  Model.pointDataBuffer[ptIdx].z = 0;
                  Model.pointDataBuffer[ptIdx].inUse = true;
                  ptIdx++;
                 }
          	}
        }
//===========       //transfer the input data to Model.ptCurveExt[0]
     for(i=0;i<maxIdx;i++)
        {if(i >= maxCurvePointExt) {break;}
         if(Model.pointDataBuffer[i].inUse == false) {break;}

          // The x and y codes accepted here are the same ones that the switches further down map
          // to xVarIdx 0 to 3 and yVarIdx 0 to 5, so the scaling and the stored index always come
          // from the same code.
          switch(varX)
             {
              case 3247: factorX = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_time);break;
              case 3208: factorX = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_posLength);break;
              case 3209: factorX = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_posLength);break;
              case 3210: factorX = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_posLength);break;
             }
         switch(varY)
             {        //( systemCode, toSystemCode, varIdentCode);
              case 3104: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_force);      break;
              case 3003: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_acceleration);break;
              case 3288: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_velocity);    break;
              case 3169: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_damperMoment);break;
              case 3011: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_angVelocity); break;
              case 3007: factorY = SystemFactor.SysFactor(unitSystem, Model.calcSystem, identVar_angle);       break;
             }
         Model.ptCurveExt[0].pt[i].x = factorX * Model.pointDataBuffer[i].x;
         Model.ptCurveExt[0].pt[i].y = factorY * Model.pointDataBuffer[i].y;
         Model.ptCurveExt[0].lastPoint = i;
        }

     // The number is read after the Add because the default constructor resets the static
     // pointCurveExtNr to 0.
     Model.ptCurveExt.Add(new PointCurve_External());
     Model.lastPointCurveExt = Model.ptCurveExt.Count - 1;
     pointCurveExtNr = Model.lastPointCurveExt;

     // The range is widened by one tenth of the x span on each side: first x = 0 and last x = 5
     // give an increment of 0.5 and a range of -0.5 to 5.5.
     increment = (Model.ptCurveExt[0].pt[Model.ptCurveExt[0].lastPoint].x - Model.ptCurveExt[0].pt[0].x) / 10.0;

     Model.ptCurveExt[pointCurveExtNr].refObj = oNr;
     Model.ptCurveExt[pointCurveExtNr].apply = 1;
     switch(varX)
          {
           case 3247: Model.ptCurveExt[pointCurveExtNr].xVarIdx = 0;break;
           case 3208: Model.ptCurveExt[pointCurveExtNr].xVarIdx = 1;break;
           case 3209: Model.ptCurveExt[pointCurveExtNr].xVarIdx = 2;break;
           case 3210: Model.ptCurveExt[pointCurveExtNr].xVarIdx = 3;break;
          }
     switch(varY)
          {
           case 3104: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 0;break;
           case 3003: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 1;break;
           case 3288: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 2;break;
           case 3169: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 3;break;
           case 3011: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 4;break;
           case 3007: Model.ptCurveExt[pointCurveExtNr].yVarIdx = 5;break;
          }
     Model.ptCurveExt[pointCurveExtNr].lastPoint = Model.ptCurveExt[0].lastPoint;
     Model.ptCurveExt[pointCurveExtNr].name = "point_curve";
     // The direction is divided by its Euclidean length, so (0, 3, 4) is stored as (0, 0.6, 0.8).
     value = Math.Sqrt(vecX*vecX + vecY*vecY + vecZ*vecZ);
     Model.ptCurveExt[pointCurveExtNr].direction.x = vecX/value;
     Model.ptCurveExt[pointCurveExtNr].direction.y = vecY/value;
     Model.ptCurveExt[pointCurveExtNr].direction.z = vecZ/value;
     Model.ptCurveExt[pointCurveExtNr].range_L = Model.ptCurveExt[0].pt[0].x - increment;
     Model.ptCurveExt[pointCurveExtNr].range_R = Model.ptCurveExt[0].pt[Model.ptCurveExt[0].lastPoint].x + increment;
     Model.ptCurveExt[pointCurveExtNr].inUse = true;
     Model.ptCurveExt[pointCurveExtNr].activated = activated;
     Model.ptCurveExt[pointCurveExtNr].selected = false;
     Model.ptCurveExt[pointCurveExtNr].mode = mode;

     // Only points 0..lastPoint are copied, together with their inUse flags.
     for(i=0;i<=Model.ptCurveExt[pointCurveExtNr].lastPoint;i++)
         {
          Model.ptCurveExt[pointCurveExtNr].pt[i].x = Model.ptCurveExt[0].pt[i].x;
          Model.ptCurveExt[pointCurveExtNr].pt[i].y = Model.ptCurveExt[0].pt[i].y;
          Model.ptCurveExt[pointCurveExtNr].pt[i].inUse = Model.ptCurveExt[0].pt[i].inUse;
         }

     if(ObjectTool.Active == true)
       {ObjectTool.treeView1_AddPointCurveExtByIndex(pointCurveExtNr);}

     return true;
    }

    /// <summary>
    /// Counts the records from i1 to i2 inclusive whose inUse flag is false, and returns 0 when i2
    /// &lt; i1; with i1 = 1, i2 = 3 and only record 2 unused, the result is 1.
    /// </summary>
    public int countUnused(int i1, int i2)
    {int i, count=0;

     if(i2 >=i1)   //else count = 0
       {for(i=i1;i<=i2;i++)
           {if(Model.ptCurveExt[i].inUse == false){count++;}
           }
       }

     return count;
    }
	}
}
