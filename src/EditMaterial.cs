/*
 * Edits a material's density, Young's modulus and shear modulus, a preset material index, a color
 * index and a reduction factor between 0 and 1. A constructor copies the incoming values into the
 * public M_ fields. On Load, the unit labels, the combo boxes and then the text fields are filled
 * in that order. Combo changes and field exits write into the same M_ fields, and most of them
 * redisplay the text. Stored values stay in Model.calcSystem units; SystemFactor.SysFactor
 * converts them to the dialog's unit system for display and back on entry. OK rereads every field,
 * sets DialogResult.OK and leaves the results in the M_ fields.
 */
namespace sonar 
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;


   /// <summary>
   /// Form for editing material data. The M_ fields hold the working values in calculation-system
   /// units; they start from the constructor arguments, which are only read.
   /// </summary>
   public class EditMaterial : Form
   {
      /// <summary>
      /// Unit system used for display: 0, 1 or 2, matching the unit-system combo and the cases in
      /// setupAllUnits. It starts at 0 and takes Model.Pref_userUnitSystem in setupAllCombo; a
      /// value outside 0..2 leaves the unit labels as they were.
      /// </summary>
      private int dlgUnitSystem;
      public double M_density;
      public double M_Emodul;
      public double M_Gmodul;
      /// <summary>
      /// The color and material indices are stored as doubles and cast back to int when used as
      /// combo positions; a value of 0 or less selects the first entry.
      /// </summary>
      public double M_colorIdx;
      public double M_matIdx;
      public double M_strength;
      public double M_strengthSpecific;
      public double M_strainLimit;
      /// <summary>
      /// Reduction factor, accepted only in the range (0, 1]. The first constructor starts it at
      /// 1.0 and the second at -1.0.
      /// </summary>
      public double M_reductionFac;
      /// <summary>
      /// Set from the radio buttons in btn_OK_Click; it keeps its previous value when no button is
      /// checked.
      /// </summary>
      public Mode M_objectMode;
      private int objNr;

      public EditMaterial( ref double ro,  ref double E,  ref double G,
                           ref int  cIdx, ref int mIdx)
      {
        // The controls have to exist before the Enabled flags below can be set on them.
        InitializeComponent();   //Erforderlich für die Windows Form-Designerunterstützung

        M_density  = ro;
        M_Emodul   = E;
        M_Gmodul   = G;
        M_colorIdx = cIdx;
        M_matIdx   = mIdx;
        M_strength = 0.0;
        M_strengthSpecific = 0.0;
        M_strainLimit = 0.0;
        // With the designer's field text "1", setupAllFields finds a valid factor and writes this
        // 1.0 back, so the field still shows "1".
        M_reductionFac = 1.0;

        // A zero modulus disables its field. If mIdx is 0 or less, G = 0 and E = 2.1 still become
        // G = 0.7 through the Load-time SetMaterialData(0), and OK reads that value back from the
        // disabled field.
        if (M_Gmodul == 0.0) fld_Gmodul.Enabled = false;
        if (M_Emodul == 0.0) fld_Emodul.Enabled = false;
      } // constructor EditMaterial


      public EditMaterial
             (ref double ro, ref double E, ref double G, ref int cIdx, ref int mIdx,
              ref double strength, ref double strengthSpecific, ref double strainLimit)
      {
        InitializeComponent();   //Erforderlich für die Windows Form-Designerunterstützung

        M_density  = ro;
        M_Emodul   = E;
        M_Gmodul   = G;
        M_colorIdx = cIdx;
        M_matIdx   = mIdx;
        M_reductionFac = -1.0;   // reduction factor is not yet set !!, except links !!

        // All radio buttons start cleared, so unless one is checked later, OK keeps this mode.
        M_objectMode = Mode.MICROBE_SELECTED;
        this.radio_selected.Checked = false;
        this.radio_group.Checked = false;
        this.radio_supergroup.Checked = false;
        this.radio_all.Checked = false;

        objNr = Model.selectedObj;
        // Links are scanned from 1 through Model.lastLink inclusive. The first link with the
        // selected object at either end supplies strength, specific strength and critical strain;
        // with no such link, those three stay 0.0.
        for (int k=1; k <= Model.lastLink; ++k)
        {
           int obj1 = Model.objK[k].obj1;
           int obj2 = Model.objK[k].obj2;

           if (obj1 == objNr || obj2 == objNr)
           {
              M_strength = Model.objK[k].strength;
              M_strengthSpecific = Model.objK[k].strengthSpecific;
              M_strainLimit = Model.objK[k].criticalStrain;
              break;
           }
        }

        if (M_Gmodul == 0.0) fld_Gmodul.Enabled = false;
        if (M_Emodul == 0.0) fld_Emodul.Enabled = false;

        // This prompt does not parse as a number, so setupAllFields leaves it alone, and OK keeps
        // the -1.0 factor unless a valid one is entered.
        fld_factor.Text = "...enter factor";
      } // constructor EditMaterial


      // ------------------------
      private void EditMaterial_Load(object sender, System.EventArgs e)
      {
        // Order matters: setupAllCombo sets dlgUnitSystem and selects the material preset, which
        // can overwrite density and moduli, and setupAllFields then shows the final values.
        this.setupAllUnits();
        this.setupAllCombo();
        this.setupAllFields();
      }


      /// <summary>
      /// Changes only label text for dlgUnitSystem; the stored values are untouched.
      /// </summary>
      private void setupAllUnits()
      {
        switch (dlgUnitSystem)
        {
          case 0:         //[im]
                 txt_density.Text = "[kg/m3]" ;
                 txt_Emodul.Text  = "[N/m2]" ;
                 txt_Gmodul.Text  = "[N/m2]" ;
                 break;

          case 1:      //[cms]
                 txt_density.Text = "[g/cm3]" ;
                 txt_Emodul.Text  = "[g/cm µs2]" ;
                 txt_Gmodul.Text  = "[g/cm µs2]" ;
                 break;

          case 2:      //[cms]
                 txt_density.Text = "[g/cm3]" ;
                 txt_Emodul.Text  = "[g/cm s2]" ;
                 txt_Gmodul.Text  = "[g/cm s2]" ;
                 break;
        }
      } // setupAllUnits


      private void setupAllCombo()
      {
        // The code reads entries 0 to 2 of the Model array, so it must hold at least three labels.
        this.unitSystem = Model.unitSystem_model_Text;  //[unit system]
 
        this.cbo_UnitSystem.Items.Add(this.unitSystem[0]);
        this.cbo_UnitSystem.Items.Add(this.unitSystem[1]);
        this.cbo_UnitSystem.Items.Add(this.unitSystem[2]);

        // Selecting 0 fires the unit-system handler, which sets dlgUnitSystem to 0 and redisplays.
        // The next selection fires it again only if the preference differs from 0.
        cbo_UnitSystem.SelectedIndex = 0;
        this.dlgUnitSystem = Model.Pref_userUnitSystem;
        this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;


        //[material]
        for (int k=0; k<Model.lastStdMaterialTextItem; ++k)
        {
           this.cbo_Material.Items.Add(Model.standardMaterial_Text[k]);
        }

        // A preset index above 0 fires cbo_Material_SelectedIndexChanged, and SetMaterialData then
        // replaces the constructor's density and moduli with the preset values. The index must be
        // below Model.lastStdMaterialTextItem, or the combo rejects it.
        if (M_matIdx > 0.0)
        {
           this.cbo_Material.SelectedIndex = (int) M_matIdx;
        }
        else
        {
           // This selection also runs SetMaterialData(0). That keeps density and E, and replaces G
           // with E/3 only when G is zero.
           this.cbo_Material.SelectedIndex = 0;     // other
        }


        //[color]
        for (int k=0; k < Model.lastStdColorTextItem; ++k)
        {
           this.cbo_color.Items.Add(Model.standardColor_Text[k]);
        }

        if (M_colorIdx > 0.0)
        {
           // The stored index is used directly as the combo position.
           this.cbo_color.SelectedIndex = (int) M_colorIdx;        //  user defined color
        }
        else
        {
           this.cbo_color.SelectedIndex = 0;   // white
        }
      } // setupAllCombo


      private void setupAllFields()
      {
        //[ro]
        double ssf = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 13);
        // The factor converts from Model.calcSystem to the dialog's unit system; the float cast
        // keeps the text to single-precision digits.
        this.fld_density.Text = ((float) (this.M_density*ssf)).ToString();

        //[E,G]
        ssf = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 16);
        // E and G share one conversion factor.
        this.fld_Emodul.Text  = ((float) (this.M_Emodul*ssf)).ToString();
        this.fld_Gmodul.Text  = ((float) (this.M_Gmodul*ssf)).ToString();

        //[geaometry]
        ssf = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 0);

        //[material]
        ssf = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 18);

        //[reduction factor]
        double factor;
        // Only a field that already holds a valid factor in (0, 1] is rewritten with
        // M_reductionFac; other text, such as the second constructor's prompt, stays.
        if (
            Double.TryParse(this.fld_factor.Text, out factor) &&
            factor > 0.0 && factor <= 1.0 )
        {
            this.fld_factor.Text = ((float) M_reductionFac).ToString();
        }
      } // setupAllFields


      private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
      {
        // Switching units converts nothing that is stored; only the labels and the displayed
        // numbers change.
        this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;  //[unit system]
        this.setupAllUnits();
        this.setupAllFields();
      }


      private void cbo_Material_SelectedIndexChanged(object sender, System.EventArgs e)
      {
        // Any preset change, including back to entry 0, reloads the values and redisplays every
        // field.
        M_matIdx = this.cbo_Material.SelectedIndex;
        this.SetMaterialData((int) M_matIdx);
        this.setupAllFields();
      }


      private void cbo_color_SelectedIndexChanged(object sender, System.EventArgs e)
      {
        // Only the index is kept. The color combo is created disabled, so its selection comes from
        // setupAllCombo.
        M_colorIdx = this.cbo_color.SelectedIndex;
      }


      //-------------------------
      private void SetMaterialData(int matIdx)
      {
        // G is cleared first for every index except 0, so that presets without a shear modulus fall
        // through to the E/3 rule below. For example, case 3 has E = 1.052, which gives G ≈ 0.3507.
        if (matIdx != 0) this.M_Gmodul = 0.0;

        // Cases 12, 18 and 19 set no E, so they keep the previous E and derive G = E/3 from it. An
        // index above 21 keeps density and E and sets G to E/3, while index 0 only fills a zero G.
        switch (matIdx)
        {
          case 1 : M_density = 7.8;
                   M_Emodul  = 2.12;
                   M_Gmodul  = 0.8;
                   break;
          case 2 : M_density = 2.7;
                   M_Emodul  = 0.77;
                   M_Gmodul  = 0.27;
                   break;
          case 3 : M_density = 4.5;
                   M_Emodul  = 1.052;
                   break;
          case 4 : M_density = 8.3;
                   M_Emodul  = 1.04;
                   break;
          case 5 : M_density = 8.8;
                   M_Emodul  = 1.16;
                   break;
          case 6 : M_density = 8.9;
                   M_Emodul  = 1.20;
                   M_Gmodul  = 0.40;
                   break;
          case 7 : M_density = 11.34;
                   M_Emodul  = 0.17;
                   M_Gmodul  = 0.06;
                   break;
          case 8 : M_density = 7.29;
                   M_Emodul  = 0.55;
                   break;
          case 9 : M_density = 7.14;
                   M_Emodul  = 0.94;
                   break;
          case 10 : M_density = 8.86;
                    M_Emodul  = 1.97;
                    break;
          case 11 : M_density = 1.74;
                    M_Emodul  = 0.4515;
                    break;
          case 12 : M_density = 8.90;
                    break;
          case 13 : M_density = 1.06;
                    M_Emodul  = 0.03;
                    break;
          case 14 : M_density = 2.15;
                    M_Emodul  = 0.006;
                    break;
          case 15 : M_density = 1.05;
                    M_Emodul  = 0.033;
                    break;
          case 16 : M_density = 1.75;
                    M_Emodul  = 0.11;
                    break;
          case 17 : M_density = 1.7;
                    M_Emodul  = 0.125;
                    break;
          case 18 : M_density = 0.7;
                    break;
          case 19 : M_density = 2.4;
                    break;
          case 20 : M_density = 2.5;
                    M_Emodul  = 0.76;
                    M_Gmodul  = 0.33;
                    break;
          case 21 : M_density = 3.15;
                    M_Emodul  = 4.0;
                    break;
        }

        // Example for case 4: G was cleared and E = 1.04, so G becomes about 0.3467.
        if (M_Gmodul == 0)  M_Gmodul = M_Emodul/3.0;
      } // SetMaterialData


      private void cbo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
      {
        // Swatch colors are indexed by item position. Items below Model.lastStdColorTextItem index
        // into this table, so that count must not exceed its 26 entries.
        Color[] c =
          { Color.FromArgb(255,255,255,255),
            Color.FromArgb(255,255,255,255),
            Color.FromArgb(255,187,187,187),
            Color.FromArgb(255,222,222,222),
            Color.FromArgb(255,255,153,102),
            Color.FromArgb(255,255,204,102),
            Color.FromArgb(255,255,204,153),
            Color.FromArgb(255,255,255,204),
            Color.FromArgb(255,204,153,102),
            Color.FromArgb(255,204,255,255),
            Color.FromArgb(255,255,0,0),
            Color.FromArgb(255,153,51,204),
            Color.FromArgb(255,0,102,255),
            Color.FromArgb(255,0,204,255),
            Color.FromArgb(255,0,255,0),
            Color.FromArgb(255,255,255,0),
            Color.FromArgb(255,255,153,204),
            Color.FromArgb(255,153,51,0),
            Color.FromArgb(255,255,255,255),
            Color.FromArgb(255,239,239,239),
            Color.FromArgb(255,222,222,222),
            Color.FromArgb(255,188,188,188),
            Color.FromArgb(255,154,154,154),
            Color.FromArgb(255,119,119,119),
            Color.FromArgb(255,85,85,85),
            Color.FromArgb(255,0,0,0)
          };

        System.Drawing.Brush brush = new System.Drawing.SolidBrush(e.ForeColor);
        System.Drawing.Graphics graphics = e.Graphics;

        e.DrawBackground();
        if (e.Index < Model.lastStdColorTextItem)
        {
          // The swatch is drawn one pixel in and two pixels down, its size taken from the item
          // height, and the text starts one item height to the right. With an item height of 15,
          // the swatch is 14 by 11 and the text starts at X + 15.
          graphics.FillRectangle( new System.Drawing.SolidBrush(
                                      c[e.Index]),
                                      e.Bounds.X + 1,
                                      e.Bounds.Y + 2,
                                      e.Bounds.Height - 1,
                                      e.Bounds.Height - 4);
          graphics.DrawString(
                                      Model.standardColor_Text[e.Index],
                                      e.Font,
                                      brush,
                                      (float)(e.Bounds.X + e.Bounds.Height),
                                      (float)e.Bounds.Y);
        }
      } // cbo_Color_DrawItem


      private void fld_density_Leave(object sender, System.EventArgs e)
      {
        double ssf = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 13);
        // The factor arguments are reversed from setupAllFields, so the typed value goes from
        // dialog units back to calculation units. double.Parse throws if the text is not a number.
        this.M_density = ssf * double.Parse(this.fld_density.Text);
        // Editing a value marks the material as entry 0. If the index actually changes, the
        // material handler runs SetMaterialData(0), which sets a zero G to E/3 and redisplays all
        // fields.
        this.cbo_Material.SelectedIndex = 0;
      }

      private void fld_Emodul_Leave(object sender, System.EventArgs e)
      {
        double ssf = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 16);
        // Same conversion as for density, using the modulus factor.
        this.M_Emodul = ssf * double.Parse(this.fld_Emodul.Text);
        this.cbo_Material.SelectedIndex = 0;
      }

      private void fld_Gmodul_Leave(object sender, System.EventArgs e)
      {
        double ssf = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 16);
        // Editing G also resets the preset to entry 0. If that index changes, SetMaterialData(0)
        // keeps a nonzero G as entered and turns an entered 0 into E/3.
        this.M_Gmodul = ssf * double.Parse(this.fld_Gmodul.Text);
        this.cbo_Material.SelectedIndex = 0;
      }


      private void fld_factor_Leave(object sender, System.EventArgs e)
      {
        // Accepts only 0 < factor <= 1. Anything else, such as 0, 1.5 or text, shows an error and
        // resets both the field and M_reductionFac to 1.0.
        bool ok = false;
        double factor;

        if (
            Double.TryParse(this.fld_factor.Text, out factor) &&
            factor > 0.0 && factor <= 1.0 )
        {
            this.M_reductionFac = factor;
            ok = true;
        }

        if (!ok)
        {
            MessageBox.Show(
                "please enter a number in the range " +
                "[>0.0 ... 1.0]" +
                "\n" + "(default value = 1.0)",
                "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.M_reductionFac = 1.0;
            this.fld_factor.Text = this.M_reductionFac.ToString();
        }
      }


      private void btn_Cancel_Click(object sender, System.EventArgs e)
      {
         // Closes without setting DialogResult. Leave handlers and combo changes may already have
         // altered the M_ fields.
         this.Close();
      }


      private void btn_OK_Click(object sender, System.EventArgs e)
      {
        //[ro,E,G]
        double ssf;
        double factor;
        bool ok = true;

        // All three fields are reread here regardless of the Leave handlers, converting from
        // dialog units back to Model.calcSystem.
        ssf = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 13);
        M_density = ssf * double.Parse(this.fld_density.Text);

        ssf = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 16);
        M_Emodul = ssf * double.Parse(this.fld_Emodul.Text);
        M_Gmodul = ssf * double.Parse(this.fld_Gmodul.Text);

        // With every radio button cleared, M_objectMode keeps its earlier value, for example
        // MICROBE_SELECTED from the second constructor.
        if (this.radio_selected.Checked)
        {
          this.M_objectMode = Mode.MICROBE_SELECTED;
        }
        else if (this.radio_group.Checked)
        {
          this.M_objectMode = Mode.MICROBE_GROUP;
        }
        else if (this.radio_supergroup.Checked)
        {
          this.M_objectMode = Mode.MICROBE_SUPERGROUP;
        }
        else if (this.radio_all.Checked)
        {
          this.M_objectMode = Mode.MICROBE_ALL;
        }


        //[reduction factor]
        if (
            Double.TryParse(this.fld_factor.Text, out factor) &&
            factor > 0.0 && factor <= 1.0 )
        {
            // An invalid factor leaves M_reductionFac unchanged; it stays at -1.0 from the second
            // constructor if no factor was ever accepted.
            M_reductionFac = factor;
        }


        if (ok)
        {
          // DialogResult.OK marks confirmation; Cancel closes without setting it.
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
      } // btn_OK_Click


      /// <summary>
      /// Disposes the designer component container when it is present, then the form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      }

      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox cbo_UnitSystem;
      public string[] unitSystem = new string[3];
      private System.Windows.Forms.ComboBox cbo_Material;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox fld_density;
      private System.Windows.Forms.TextBox fld_Emodul;
      private System.Windows.Forms.TextBox fld_Gmodul;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.ComboBox cbo_color;
      private System.Windows.Forms.Button btn_OK;
      private System.Windows.Forms.Button btn_Cancel;
      private System.Windows.Forms.Label txt_density;
      private System.Windows.Forms.Label txt_Emodul;
      private System.Windows.Forms.Label txt_Gmodul;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.RadioButton radio_supergroup;
      private System.Windows.Forms.RadioButton radio_group;
      private System.Windows.Forms.RadioButton radio_selected;
      private System.Windows.Forms.RadioButton radio_all;
      private System.Windows.Forms.Label label10;
      /// <summary>
      /// Created disabled, inside a disabled group, with the text "1"; fld_factor_Leave validates
      /// what is typed here.
      /// </summary>
      private System.Windows.Forms.TextBox fld_factor;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.Label label13;

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         this.label1 = new System.Windows.Forms.Label();
         this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
         this.cbo_Material = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this.fld_density = new System.Windows.Forms.TextBox();
         this.fld_Emodul = new System.Windows.Forms.TextBox();
         this.fld_Gmodul = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.cbo_color = new System.Windows.Forms.ComboBox();
         this.btn_OK = new System.Windows.Forms.Button();
         this.btn_Cancel = new System.Windows.Forms.Button();
         this.txt_density = new System.Windows.Forms.Label();
         this.txt_Emodul = new System.Windows.Forms.Label();
         this.txt_Gmodul = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.radio_all = new System.Windows.Forms.RadioButton();
         this.radio_supergroup = new System.Windows.Forms.RadioButton();
         this.radio_group = new System.Windows.Forms.RadioButton();
         this.radio_selected = new System.Windows.Forms.RadioButton();
         this.label10 = new System.Windows.Forms.Label();
         this.fld_factor = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label12 = new System.Windows.Forms.Label();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.label13 = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(23, 92);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(85, 13);
         this.label1.TabIndex = 167;
         this.label1.Text = "use unit system :";
         // 
         // cbo_UnitSystem
         // 
         this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbo_UnitSystem.DropDownWidth = 170;
         this.cbo_UnitSystem.FormattingEnabled = true;
         this.cbo_UnitSystem.Location = new System.Drawing.Point(114, 89);
         this.cbo_UnitSystem.Name = "cbo_UnitSystem";
         this.cbo_UnitSystem.Size = new System.Drawing.Size(191, 21);
         this.cbo_UnitSystem.TabIndex = 166;
         this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
         // 
         // cbo_Material
         // 
         this.cbo_Material.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbo_Material.FormattingEnabled = true;
         this.cbo_Material.Location = new System.Drawing.Point(114, 131);
         this.cbo_Material.Name = "cbo_Material";
         this.cbo_Material.Size = new System.Drawing.Size(191, 21);
         this.cbo_Material.TabIndex = 168;
         this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.cbo_Material_SelectedIndexChanged);
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(23, 134);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(86, 13);
         this.label2.TabIndex = 169;
         this.label2.Text = "Material .............";
         // 
         // fld_density
         // 
         this.fld_density.Location = new System.Drawing.Point(100, 23);
         this.fld_density.Name = "fld_density";
         this.fld_density.Size = new System.Drawing.Size(96, 20);
         this.fld_density.TabIndex = 170;
         this.fld_density.Leave += new System.EventHandler(this.fld_density_Leave);
         // 
         // fld_Emodul
         // 
         this.fld_Emodul.Location = new System.Drawing.Point(100, 49);
         this.fld_Emodul.Name = "fld_Emodul";
         this.fld_Emodul.Size = new System.Drawing.Size(96, 20);
         this.fld_Emodul.TabIndex = 171;
         this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
         // 
         // fld_Gmodul
         // 
         this.fld_Gmodul.Location = new System.Drawing.Point(100, 75);
         this.fld_Gmodul.Name = "fld_Gmodul";
         this.fld_Gmodul.Size = new System.Drawing.Size(96, 20);
         this.fld_Gmodul.TabIndex = 172;
         this.fld_Gmodul.Leave += new System.EventHandler(this.fld_Gmodul_Leave);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(9, 26);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(82, 13);
         this.label3.TabIndex = 174;
         this.label3.Text = "density .............";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(9, 52);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(78, 13);
         this.label4.TabIndex = 175;
         this.label4.Text = "young modulus";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(9, 78);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(75, 13);
         this.label5.TabIndex = 176;
         this.label5.Text = "shear modulus";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Enabled = false;
         this.label6.Location = new System.Drawing.Point(25, 162);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(81, 13);
         this.label6.TabIndex = 177;
         this.label6.Text = "color ................";
         // 
         // cbo_color
         // 
         this.cbo_color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.cbo_color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbo_color.Enabled = false;
         this.cbo_color.FormattingEnabled = true;
         this.cbo_color.IntegralHeight = false;
         this.cbo_color.Location = new System.Drawing.Point(114, 159);
         this.cbo_color.Name = "cbo_color";
         this.cbo_color.Size = new System.Drawing.Size(191, 21);
         this.cbo_color.TabIndex = 178;
         this.cbo_color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_Color_DrawItem);
         this.cbo_color.SelectedIndexChanged += new System.EventHandler(this.cbo_color_SelectedIndexChanged);
         // 
         // btn_OK
         // 
         this.btn_OK.Location = new System.Drawing.Point(223, 554);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new System.Drawing.Size(82, 24);
         this.btn_OK.TabIndex = 179;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
         // 
         // btn_Cancel
         // 
         this.btn_Cancel.Location = new System.Drawing.Point(114, 554);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new System.Drawing.Size(103, 23);
         this.btn_Cancel.TabIndex = 180;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
         // 
         // txt_density
         // 
         this.txt_density.AutoSize = true;
         this.txt_density.Location = new System.Drawing.Point(199, 26);
         this.txt_density.Name = "txt_density";
         this.txt_density.Size = new System.Drawing.Size(44, 13);
         this.txt_density.TabIndex = 181;
         this.txt_density.Text = "[kg/m3]";
         // 
         // txt_Emodul
         // 
         this.txt_Emodul.AutoSize = true;
         this.txt_Emodul.Location = new System.Drawing.Point(199, 52);
         this.txt_Emodul.Name = "txt_Emodul";
         this.txt_Emodul.Size = new System.Drawing.Size(40, 13);
         this.txt_Emodul.TabIndex = 182;
         this.txt_Emodul.Text = "[N/m2]";
         // 
         // txt_Gmodul
         // 
         this.txt_Gmodul.AutoSize = true;
         this.txt_Gmodul.Location = new System.Drawing.Point(199, 78);
         this.txt_Gmodul.Name = "txt_Gmodul";
         this.txt_Gmodul.Size = new System.Drawing.Size(40, 13);
         this.txt_Gmodul.TabIndex = 183;
         this.txt_Gmodul.Text = "[N/m2]";
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.txt_Gmodul);
         this.groupBox1.Controls.Add(this.txt_Emodul);
         this.groupBox1.Controls.Add(this.txt_density);
         this.groupBox1.Controls.Add(this.label5);
         this.groupBox1.Controls.Add(this.label4);
         this.groupBox1.Controls.Add(this.fld_Gmodul);
         this.groupBox1.Controls.Add(this.label3);
         this.groupBox1.Controls.Add(this.fld_Emodul);
         this.groupBox1.Controls.Add(this.fld_density);
         this.groupBox1.Location = new System.Drawing.Point(16, 200);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(289, 109);
         this.groupBox1.TabIndex = 184;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "physical properties";
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.radio_all);
         this.groupBox2.Controls.Add(this.radio_supergroup);
         this.groupBox2.Controls.Add(this.radio_group);
         this.groupBox2.Controls.Add(this.radio_selected);
         this.groupBox2.Enabled = false;
         this.groupBox2.Location = new System.Drawing.Point(15, 431);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(290, 104);
         this.groupBox2.TabIndex = 185;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "append properties to...";
         // 
         // radio_all
         // 
         this.radio_all.AutoSize = true;
         this.radio_all.Enabled = false;
         this.radio_all.Location = new System.Drawing.Point(98, 73);
         this.radio_all.Name = "radio_all";
         this.radio_all.Size = new System.Drawing.Size(72, 17);
         this.radio_all.TabIndex = 3;
         this.radio_all.TabStop = true;
         this.radio_all.Text = "all objects";
         this.radio_all.UseVisualStyleBackColor = true;
         // 
         // radio_supergroup
         // 
         this.radio_supergroup.AutoSize = true;
         this.radio_supergroup.Enabled = false;
         this.radio_supergroup.Location = new System.Drawing.Point(98, 56);
         this.radio_supergroup.Name = "radio_supergroup";
         this.radio_supergroup.Size = new System.Drawing.Size(110, 17);
         this.radio_supergroup.TabIndex = 2;
         this.radio_supergroup.TabStop = true;
         this.radio_supergroup.Text = "object supergroup";
         this.radio_supergroup.UseVisualStyleBackColor = true;
         // 
         // radio_group
         // 
         this.radio_group.AutoSize = true;
         this.radio_group.Enabled = false;
         this.radio_group.Location = new System.Drawing.Point(98, 39);
         this.radio_group.Name = "radio_group";
         this.radio_group.Size = new System.Drawing.Size(84, 17);
         this.radio_group.TabIndex = 1;
         this.radio_group.TabStop = true;
         this.radio_group.Text = "object group";
         this.radio_group.UseVisualStyleBackColor = true;
         // 
         // radio_selected
         // 
         this.radio_selected.AutoSize = true;
         this.radio_selected.Enabled = false;
         this.radio_selected.Location = new System.Drawing.Point(98, 22);
         this.radio_selected.Name = "radio_selected";
         this.radio_selected.Size = new System.Drawing.Size(97, 17);
         this.radio_selected.TabIndex = 0;
         this.radio_selected.TabStop = true;
         this.radio_selected.Text = "selected object";
         this.radio_selected.UseVisualStyleBackColor = true;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Enabled = false;
         this.label10.Location = new System.Drawing.Point(8, 26);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(81, 13);
         this.label10.TabIndex = 186;
         this.label10.Text = "reduction factor";
         // 
         // fld_factor
         // 
         this.fld_factor.Enabled = false;
         this.fld_factor.Location = new System.Drawing.Point(101, 23);
         this.fld_factor.Name = "fld_factor";
         this.fld_factor.Size = new System.Drawing.Size(96, 20);
         this.fld_factor.TabIndex = 187;
         this.fld_factor.Text = "1";
         this.fld_factor.Leave += new System.EventHandler(this.fld_factor_Leave);
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Enabled = false;
         this.label11.Location = new System.Drawing.Point(200, 26);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(58, 13);
         this.label11.TabIndex = 188;
         this.label11.Text = "[0.0 ... 1.0]";
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Enabled = false;
         this.label12.Location = new System.Drawing.Point(8, 55);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(275, 39);
         this.label12.TabIndex = 189;
         this.label12.Text = "in case of multiple Links in a cross-section the reduction- \r\nfactor must be set" +
    " to  (1/(number of Links))\r\ne.g.: 4 Links in cross-section -> reduction factor" +
    " = 0.25";
         // 
         // groupBox3
         // 
         this.groupBox3.Controls.Add(this.label12);
         this.groupBox3.Controls.Add(this.label11);
         this.groupBox3.Controls.Add(this.fld_factor);
         this.groupBox3.Controls.Add(this.label10);
         this.groupBox3.Enabled = false;
         this.groupBox3.Location = new System.Drawing.Point(15, 315);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Size = new System.Drawing.Size(290, 110);
         this.groupBox3.TabIndex = 190;
         this.groupBox3.TabStop = false;
         this.groupBox3.Text = "multiple links";
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(21, 10);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(285, 39);
         this.label13.TabIndex = 191;
         this.label13.Text = "Purpose : this Dialog is appropriate to change some of  the \r\nmaterial properties" +
    " as shown in this dialog.\r\n\r\n";
         // 
         // EditMaterial
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(326, 595);
         this.ControlBox = false;
         this.Controls.Add(this.label13);
         this.Controls.Add(this.groupBox3);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.Controls.Add(this.cbo_color);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.cbo_Material);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.cbo_UnitSystem);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditMaterial";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = " Edit Material";
         this.TopMost = true;
         this.Load += new System.EventHandler(this.EditMaterial_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      } // InitializeComponent

   } // EditMaterial

} // sonar
