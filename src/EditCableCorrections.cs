/*
 * Holds the cable correction settings in static fields and lets the user edit them in a fixed
 * dialog. On load, the form copies the stored values into ten text boxes and three check boxes.
 * The defaults button only refills the controls, so nothing is stored until OK. OK collects the
 * texts in a fixed order and passes them to SetCorrections, which checks every entry before
 * storing any of them. A single bad field therefore leaves all stored values unchanged and keeps
 * the dialog open, while Cancel closes it without storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the cable correction factors: h0x for the core wire (level 0), h1x for the first
   /// layer and h2x for the second layer of a strand; a10 and a20 switch the corrections of the
   /// two layers. Start-up (Model.Form1_Load) sets every factor to 1.0 and every switch to false.
   /// </summary>
   public class EditCableCorrections : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label4;
      private Label label5;
      private Label label6;
      private Label label7;
      private TextBox fld_h00;
      private TextBox fld_h01;
      private TextBox fld_h02;
      private TextBox fld_h10;
      private TextBox fld_h11;
      private TextBox fld_h12;
      private TextBox fld_h20;
      private TextBox fld_h21;
      private TextBox fld_h22;
      private TextBox fld_h23;
      private CheckBox checkBox_a10;
      private CheckBox checkBox_a20;
      private CheckBox checkbox_activation;
      private Button btn_Defaults;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>
      /// These fields are static, so the values outlive each dialog instance and are read from here
      /// by any code that uses them; hNk is level N, column "factor k", and only level 2 has a
      /// fourth factor, h23.
      /// </summary>
      public static double cableCorrFactor_h00;
      public static double cableCorrFactor_h01;
      public static double cableCorrFactor_h02;
      public static double cableCorrFactor_h10;
      public static double cableCorrFactor_h11;
      public static double cableCorrFactor_h12;
      public static double cableCorrFactor_h20;
      public static double cableCorrFactor_h21;
      public static double cableCorrFactor_h22;
      public static double cableCorrFactor_h23;
      public static bool cableCorrFactor_a10;
      public static bool cableCorrFactor_a20;
      /// <summary>the corrections are switched on</summary>
      public static bool cableCorrFactor_activated;
      /// <summary>the factors have been set in this dialog since start-up</summary>
      public static bool cableCorrFactor_initialized;

      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent(){
         this.label20 = new Label();
         this.label1 = new Label();
         this.label2 = new Label();
         this.label3 = new Label();
         this.label4 = new Label();
         this.label5 = new Label();
         this.label6 = new Label();
         this.label7 = new Label();
         this.fld_h00 = new TextBox();
         this.fld_h01 = new TextBox();
         this.fld_h02 = new TextBox();
         this.fld_h10 = new TextBox();
         this.fld_h11 = new TextBox();
         this.fld_h12 = new TextBox();
         this.fld_h20 = new TextBox();
         this.fld_h21 = new TextBox();
         this.fld_h22 = new TextBox();
         this.fld_h23 = new TextBox();
         this.checkBox_a10 = new CheckBox();
         this.checkBox_a20 = new CheckBox();
         this.checkbox_activation = new CheckBox();
         this.btn_Defaults = new Button();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(400, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : correction factors for cables built of a core wire and\n"
                           + "up to two layers of helical wires";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(170, 57);
         this.label1.Name = "label1";
         this.label1.Size = new Size(40, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "factor 0";
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(240, 57);
         this.label2.Name = "label2";
         this.label2.Size = new Size(40, 13);
         this.label2.TabIndex = 2;
         this.label2.Text = "factor 1";
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(310, 57);
         this.label3.Name = "label3";
         this.label3.Size = new Size(40, 13);
         this.label3.TabIndex = 3;
         this.label3.Text = "factor 2";
         // label4
         this.label4.AutoSize = true;
         this.label4.Location = new Point(380, 57);
         this.label4.Name = "label4";
         this.label4.Size = new Size(40, 13);
         this.label4.TabIndex = 4;
         this.label4.Text = "factor 3";
         // label5
         this.label5.AutoSize = true;
         this.label5.Location = new Point(17, 79);
         this.label5.Name = "label5";
         this.label5.Size = new Size(110, 13);
         this.label5.TabIndex = 5;
         this.label5.Text = "core wire (level 0)";
         // label6
         this.label6.AutoSize = true;
         this.label6.Location = new Point(17, 109);
         this.label6.Name = "label6";
         this.label6.Size = new Size(110, 13);
         this.label6.TabIndex = 6;
         this.label6.Text = "1st layer (level 1)";
         // label7
         this.label7.AutoSize = true;
         this.label7.Location = new Point(17, 139);
         this.label7.Name = "label7";
         this.label7.Size = new Size(110, 13);
         this.label7.TabIndex = 7;
         this.label7.Text = "2nd layer (level 2)";
         // checkBox_a10
         this.checkBox_a10.AutoSize = true;
         this.checkBox_a10.Location = new Point(130, 108);
         this.checkBox_a10.Name = "checkBox_a10";
         this.checkBox_a10.Size = new Size(15, 14);
         this.checkBox_a10.TabIndex = 8;
         this.checkBox_a10.UseVisualStyleBackColor = true;
         // checkBox_a20
         this.checkBox_a20.AutoSize = true;
         this.checkBox_a20.Location = new Point(130, 138);
         this.checkBox_a20.Name = "checkBox_a20";
         this.checkBox_a20.Size = new Size(15, 14);
         this.checkBox_a20.TabIndex = 9;
         this.checkBox_a20.UseVisualStyleBackColor = true;
         // fld_h00
         this.fld_h00.Location = new Point(170, 76);
         this.fld_h00.Name = "fld_h00";
         this.fld_h00.Size = new Size(64, 20);
         this.fld_h00.TabIndex = 10;
         // fld_h01
         this.fld_h01.Location = new Point(240, 76);
         this.fld_h01.Name = "fld_h01";
         this.fld_h01.Size = new Size(64, 20);
         this.fld_h01.TabIndex = 11;
         // fld_h02
         this.fld_h02.Location = new Point(310, 76);
         this.fld_h02.Name = "fld_h02";
         this.fld_h02.Size = new Size(64, 20);
         this.fld_h02.TabIndex = 12;
         // fld_h10
         this.fld_h10.Location = new Point(170, 106);
         this.fld_h10.Name = "fld_h10";
         this.fld_h10.Size = new Size(64, 20);
         this.fld_h10.TabIndex = 13;
         // fld_h11
         this.fld_h11.Location = new Point(240, 106);
         this.fld_h11.Name = "fld_h11";
         this.fld_h11.Size = new Size(64, 20);
         this.fld_h11.TabIndex = 14;
         // fld_h12
         this.fld_h12.Location = new Point(310, 106);
         this.fld_h12.Name = "fld_h12";
         this.fld_h12.Size = new Size(64, 20);
         this.fld_h12.TabIndex = 15;
         // fld_h20
         this.fld_h20.Location = new Point(170, 136);
         this.fld_h20.Name = "fld_h20";
         this.fld_h20.Size = new Size(64, 20);
         this.fld_h20.TabIndex = 16;
         // fld_h21
         this.fld_h21.Location = new Point(240, 136);
         this.fld_h21.Name = "fld_h21";
         this.fld_h21.Size = new Size(64, 20);
         this.fld_h21.TabIndex = 17;
         // fld_h22
         this.fld_h22.Location = new Point(310, 136);
         this.fld_h22.Name = "fld_h22";
         this.fld_h22.Size = new Size(64, 20);
         this.fld_h22.TabIndex = 18;
         // fld_h23
         this.fld_h23.Location = new Point(380, 136);
         this.fld_h23.Name = "fld_h23";
         this.fld_h23.Size = new Size(64, 20);
         this.fld_h23.TabIndex = 19;
         // checkbox_activation
         this.checkbox_activation.AutoSize = true;
         this.checkbox_activation.Location = new Point(20, 176);
         this.checkbox_activation.Name = "checkbox_activation";
         this.checkbox_activation.Size = new Size(140, 17);
         this.checkbox_activation.TabIndex = 20;
         this.checkbox_activation.Text = "corrections switched on";
         this.checkbox_activation.UseVisualStyleBackColor = true;
         // btn_Defaults
         this.btn_Defaults.Location = new Point(20, 210);
         this.btn_Defaults.Name = "btn_Defaults";
         this.btn_Defaults.Size = new Size(120, 23);
         this.btn_Defaults.TabIndex = 21;
         this.btn_Defaults.Text = "Set Defaults";
         this.btn_Defaults.UseVisualStyleBackColor = true;
         this.btn_Defaults.Click += new EventHandler(this.btn_Defaults_Click);
         // btn_Cancel
         this.btn_Cancel.Location = new Point(250, 210);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 22;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(350, 210);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 23;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditCableCorrections
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(462, 248);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.checkBox_a10);
         this.Controls.Add(this.checkBox_a20);
         this.Controls.Add(this.fld_h00);
         this.Controls.Add(this.fld_h01);
         this.Controls.Add(this.fld_h02);
         this.Controls.Add(this.fld_h10);
         this.Controls.Add(this.fld_h11);
         this.Controls.Add(this.fld_h12);
         this.Controls.Add(this.fld_h20);
         this.Controls.Add(this.fld_h21);
         this.Controls.Add(this.fld_h22);
         this.Controls.Add(this.fld_h23);
         this.Controls.Add(this.checkbox_activation);
         this.Controls.Add(this.btn_Defaults);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditCableCorrections";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Cable Correction Preferences";
         this.Load += new EventHandler(this.EditCableCorrections_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditCableCorrections(){
         InitializeComponent();
      }

      /// <summary>
      /// ToString and the later double.TryParse both use the current culture, so a shown value such
      /// as 1.5 parses back to the same number on OK.
      /// </summary>
      private void EditCableCorrections_Load(object sender, System.EventArgs e){
         fld_h00.Text = cableCorrFactor_h00.ToString();
         fld_h01.Text = cableCorrFactor_h01.ToString();
         fld_h02.Text = cableCorrFactor_h02.ToString();
         fld_h10.Text = cableCorrFactor_h10.ToString();
         fld_h11.Text = cableCorrFactor_h11.ToString();
         fld_h12.Text = cableCorrFactor_h12.ToString();
         fld_h20.Text = cableCorrFactor_h20.ToString();
         fld_h21.Text = cableCorrFactor_h21.ToString();
         fld_h22.Text = cableCorrFactor_h22.ToString();
         fld_h23.Text = cableCorrFactor_h23.ToString();
         checkBox_a10.Checked = cableCorrFactor_a10;
         checkBox_a20.Checked = cableCorrFactor_a20;
         checkbox_activation.Checked = cableCorrFactor_activated;
      }

      /// <summary>
      /// Shows the start-up values: every factor 1.0, both layer switches off.
      /// </summary>
      private void btn_Defaults_Click(object sender, System.EventArgs e){
         // checkbox_activation keeps its current state; only the ten factors and the two layer
         // switches are refilled, and nothing is stored until OK.
         fld_h00.Text = "1";
         fld_h01.Text = "1";
         fld_h02.Text = "1";
         fld_h10.Text = "1";
         fld_h11.Text = "1";
         fld_h12.Text = "1";
         fld_h20.Text = "1";
         fld_h21.Text = "1";
         fld_h22.Text = "1";
         fld_h23.Text = "1";
         checkBox_a10.Checked = false;
         checkBox_a20.Checked = false;
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // The array order must match fieldName in SetCorrections, with index 0 as h00 through
         // index 9 as h23; the dialog closes only when SetCorrections returns true, so a refused
         // entry stays on screen for correction.
         if (SetCorrections(new string[] { fld_h00.Text, fld_h01.Text, fld_h02.Text, fld_h10.Text, fld_h11.Text, fld_h12.Text, fld_h20.Text, fld_h21.Text, fld_h22.Text, fld_h23.Text },
                            checkBox_a10.Checked, checkBox_a20.Checked, checkbox_activation.Checked)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: factors holds the texts of h00, h01, h02, h10, h11, h12, h20, h21, h22, h23 in
      /// this order. A text that is not a number above zero is refused with a message, and then
      /// nothing is stored.
      /// </summary>
      public bool SetCorrections(string[] factors, bool a10, bool a20, bool activated){
         // The loop runs over fieldName.Length, which is ten, so factors must hold at least ten
         // entries or the indexing throws.
         string[] fieldName = { "h00", "h01", "h02", "h10", "h11", "h12", "h20", "h21", "h22", "h23" };
         double[] h = new double[fieldName.Length];
         for (int i = 0; i < fieldName.Length; i++){
            // Parse failure and non-positive values are refused alike, for example "abc", "0" and
            // "-1.5"; "2.5" passes, and the loop stops at the first bad field, naming only that
            // field.
            if (!double.TryParse(factors[i], out h[i]) || h[i] <= 0.0){
               MessageBox.Show("wrong input in field '" + fieldName[i] + "'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return false;
            }
         }
         // Storing starts only after all ten entries have passed, so the static factors never end
         // up partly updated.
         cableCorrFactor_h00 = h[0];
         cableCorrFactor_h01 = h[1];
         cableCorrFactor_h02 = h[2];
         cableCorrFactor_h10 = h[3];
         cableCorrFactor_h11 = h[4];
         cableCorrFactor_h12 = h[5];
         cableCorrFactor_h20 = h[6];
         cableCorrFactor_h21 = h[7];
         cableCorrFactor_h22 = h[8];
         cableCorrFactor_h23 = h[9];
         cableCorrFactor_a10 = a10;
         cableCorrFactor_a20 = a20;
         cableCorrFactor_activated = activated;
         // Marks that values were taken from this dialog, even when they equal the start-up
         // values.
         cableCorrFactor_initialized = true;
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
