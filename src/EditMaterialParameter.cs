/*
 * Lets the user view and overwrite one of 32 stored parameter sets in Model.modelParam.matParam,
 * and can also apply the chosen set to the links of the selected object's group or supergroup. On
 * load, the combo box is filled with the set numbers and opens on a set; each change of selection
 * copies that set's nine values into the text boxes. OK passes the nine texts, the set index and a
 * mode taken from the radio buttons to SetMaterialParameter. That method parses all nine values
 * before it stores any, raises Model.lastMaterialParamIdx when needed and, for mode 1 or 2, calls
 * setMaterialParameters. The form closes only when SetMaterialParameter returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the parameter sets of the stress/strain functions (modelParam.matParam, 32 sets of
   /// A..F and n1..n3). A set can be given to the links of the selected object's material group or
   /// super material group (Microbe.setMaterialParameters).
   /// </summary>
   public class EditMaterialParameter : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private ComboBox combo_paramSet;
      private TextBox fld_A;
      private Label lbl_A;
      private TextBox fld_B;
      private Label lbl_B;
      private TextBox fld_C;
      private Label lbl_C;
      private TextBox fld_D;
      private Label lbl_D;
      private TextBox fld_E;
      private Label lbl_E;
      private TextBox fld_F;
      private Label lbl_F;
      private TextBox fld_n1;
      private Label lbl_n1;
      private TextBox fld_n2;
      private Label lbl_n2;
      private TextBox fld_n3;
      private Label lbl_n3;
      private GroupBox groupBox1;
      private RadioButton radio_noAssignment;
      private RadioButton radio_group;
      private RadioButton radio_supergroup;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>number of parameter sets in modelParam.matParam</summary>
      private const int maxParamSets = 32;

      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent(){
         this.label20 = new Label();
         this.label1 = new Label();
         this.combo_paramSet = new ComboBox();
         this.fld_A = new TextBox();
         this.lbl_A = new Label();
         this.fld_B = new TextBox();
         this.lbl_B = new Label();
         this.fld_C = new TextBox();
         this.lbl_C = new Label();
         this.fld_D = new TextBox();
         this.lbl_D = new Label();
         this.fld_E = new TextBox();
         this.lbl_E = new Label();
         this.fld_F = new TextBox();
         this.lbl_F = new Label();
         this.fld_n1 = new TextBox();
         this.lbl_n1 = new Label();
         this.fld_n2 = new TextBox();
         this.lbl_n2 = new Label();
         this.fld_n3 = new TextBox();
         this.lbl_n3 = new Label();
         this.groupBox1 = new GroupBox();
         this.radio_noAssignment = new RadioButton();
         this.radio_group = new RadioButton();
         this.radio_supergroup = new RadioButton();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(400, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : parameters A ... F and n1 ... n3 of a stress/strain function;\n"
                           + "the set can be given to the links of a material group";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 69);
         this.label1.Name = "label1";
         this.label1.Size = new Size(100, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "parameter set ........";
         // combo_paramSet
         this.combo_paramSet.DropDownStyle = ComboBoxStyle.DropDownList;
         this.combo_paramSet.FormattingEnabled = true;
         this.combo_paramSet.Location = new Point(170, 66);
         this.combo_paramSet.Name = "combo_paramSet";
         this.combo_paramSet.Size = new Size(90, 21);
         this.combo_paramSet.TabIndex = 2;
         this.combo_paramSet.SelectedIndexChanged += new EventHandler(this.combo_paramSet_SelectedIndexChanged);
         // lbl_A
         this.lbl_A.AutoSize = true;
         this.lbl_A.Location = new Point(20, 113);
         this.lbl_A.Name = "lbl_A";
         this.lbl_A.Size = new Size(25, 13);
         this.lbl_A.TabIndex = 3;
         this.lbl_A.Text = "A";
         // fld_A
         this.fld_A.Location = new Point(50, 110);
         this.fld_A.Name = "fld_A";
         this.fld_A.Size = new Size(90, 20);
         this.fld_A.TabIndex = 4;
         // lbl_B
         this.lbl_B.AutoSize = true;
         this.lbl_B.Location = new Point(20, 139);
         this.lbl_B.Name = "lbl_B";
         this.lbl_B.Size = new Size(25, 13);
         this.lbl_B.TabIndex = 5;
         this.lbl_B.Text = "B";
         // fld_B
         this.fld_B.Location = new Point(50, 136);
         this.fld_B.Name = "fld_B";
         this.fld_B.Size = new Size(90, 20);
         this.fld_B.TabIndex = 6;
         // lbl_C
         this.lbl_C.AutoSize = true;
         this.lbl_C.Location = new Point(20, 165);
         this.lbl_C.Name = "lbl_C";
         this.lbl_C.Size = new Size(25, 13);
         this.lbl_C.TabIndex = 7;
         this.lbl_C.Text = "C";
         // fld_C
         this.fld_C.Location = new Point(50, 162);
         this.fld_C.Name = "fld_C";
         this.fld_C.Size = new Size(90, 20);
         this.fld_C.TabIndex = 8;
         // lbl_D
         this.lbl_D.AutoSize = true;
         this.lbl_D.Location = new Point(170, 113);
         this.lbl_D.Name = "lbl_D";
         this.lbl_D.Size = new Size(25, 13);
         this.lbl_D.TabIndex = 9;
         this.lbl_D.Text = "D";
         // fld_D
         this.fld_D.Location = new Point(200, 110);
         this.fld_D.Name = "fld_D";
         this.fld_D.Size = new Size(90, 20);
         this.fld_D.TabIndex = 10;
         // lbl_E
         this.lbl_E.AutoSize = true;
         this.lbl_E.Location = new Point(170, 139);
         this.lbl_E.Name = "lbl_E";
         this.lbl_E.Size = new Size(25, 13);
         this.lbl_E.TabIndex = 11;
         this.lbl_E.Text = "E";
         // fld_E
         this.fld_E.Location = new Point(200, 136);
         this.fld_E.Name = "fld_E";
         this.fld_E.Size = new Size(90, 20);
         this.fld_E.TabIndex = 12;
         // lbl_F
         this.lbl_F.AutoSize = true;
         this.lbl_F.Location = new Point(170, 165);
         this.lbl_F.Name = "lbl_F";
         this.lbl_F.Size = new Size(25, 13);
         this.lbl_F.TabIndex = 13;
         this.lbl_F.Text = "F";
         // fld_F
         this.fld_F.Location = new Point(200, 162);
         this.fld_F.Name = "fld_F";
         this.fld_F.Size = new Size(90, 20);
         this.fld_F.TabIndex = 14;
         // lbl_n1
         this.lbl_n1.AutoSize = true;
         this.lbl_n1.Location = new Point(320, 113);
         this.lbl_n1.Name = "lbl_n1";
         this.lbl_n1.Size = new Size(25, 13);
         this.lbl_n1.TabIndex = 15;
         this.lbl_n1.Text = "n1";
         // fld_n1
         this.fld_n1.Location = new Point(350, 110);
         this.fld_n1.Name = "fld_n1";
         this.fld_n1.Size = new Size(90, 20);
         this.fld_n1.TabIndex = 16;
         // lbl_n2
         this.lbl_n2.AutoSize = true;
         this.lbl_n2.Location = new Point(320, 139);
         this.lbl_n2.Name = "lbl_n2";
         this.lbl_n2.Size = new Size(25, 13);
         this.lbl_n2.TabIndex = 17;
         this.lbl_n2.Text = "n2";
         // fld_n2
         this.fld_n2.Location = new Point(350, 136);
         this.fld_n2.Name = "fld_n2";
         this.fld_n2.Size = new Size(90, 20);
         this.fld_n2.TabIndex = 18;
         // lbl_n3
         this.lbl_n3.AutoSize = true;
         this.lbl_n3.Location = new Point(320, 165);
         this.lbl_n3.Name = "lbl_n3";
         this.lbl_n3.Size = new Size(25, 13);
         this.lbl_n3.TabIndex = 19;
         this.lbl_n3.Text = "n3";
         // fld_n3
         this.fld_n3.Location = new Point(350, 162);
         this.fld_n3.Name = "fld_n3";
         this.fld_n3.Size = new Size(90, 20);
         this.fld_n3.TabIndex = 20;
         // radio_noAssignment
         this.radio_noAssignment.AutoSize = true;
         this.radio_noAssignment.Location = new Point(11, 19);
         this.radio_noAssignment.Name = "radio_noAssignment";
         this.radio_noAssignment.Size = new Size(120, 17);
         this.radio_noAssignment.TabIndex = 0;
         this.radio_noAssignment.TabStop = true;
         this.radio_noAssignment.Text = "parameters only";
         this.radio_noAssignment.UseVisualStyleBackColor = true;
         // radio_group
         this.radio_group.AutoSize = true;
         this.radio_group.Location = new Point(11, 42);
         this.radio_group.Name = "radio_group";
         this.radio_group.Size = new Size(260, 17);
         this.radio_group.TabIndex = 1;
         this.radio_group.TabStop = true;
         this.radio_group.Text = "and for the links of the selected object's group";
         this.radio_group.UseVisualStyleBackColor = true;
         // radio_supergroup
         this.radio_supergroup.AutoSize = true;
         this.radio_supergroup.Location = new Point(11, 65);
         this.radio_supergroup.Name = "radio_supergroup";
         this.radio_supergroup.Size = new Size(260, 17);
         this.radio_supergroup.TabIndex = 2;
         this.radio_supergroup.TabStop = true;
         this.radio_supergroup.Text = "and for the links of the selected object's supergroup";
         this.radio_supergroup.UseVisualStyleBackColor = true;
         // groupBox1
         this.groupBox1.Controls.Add(this.radio_noAssignment);
         this.groupBox1.Controls.Add(this.radio_group);
         this.groupBox1.Controls.Add(this.radio_supergroup);
         this.groupBox1.Location = new Point(20, 196);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new Size(420, 92);
         this.groupBox1.TabIndex = 30;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Use";
         // btn_Cancel
         this.btn_Cancel.Location = new Point(246, 302);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 31;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(346, 302);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 32;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditMaterialParameter
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(462, 340);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.combo_paramSet);
         this.Controls.Add(this.lbl_A);
         this.Controls.Add(this.fld_A);
         this.Controls.Add(this.lbl_B);
         this.Controls.Add(this.fld_B);
         this.Controls.Add(this.lbl_C);
         this.Controls.Add(this.fld_C);
         this.Controls.Add(this.lbl_D);
         this.Controls.Add(this.fld_D);
         this.Controls.Add(this.lbl_E);
         this.Controls.Add(this.fld_E);
         this.Controls.Add(this.lbl_F);
         this.Controls.Add(this.fld_F);
         this.Controls.Add(this.lbl_n1);
         this.Controls.Add(this.fld_n1);
         this.Controls.Add(this.lbl_n2);
         this.Controls.Add(this.fld_n2);
         this.Controls.Add(this.lbl_n3);
         this.Controls.Add(this.fld_n3);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditMaterialParameter";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Stress/Strain Function - Material Parameters";
         this.Load += new EventHandler(this.EditMaterialParameter_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditMaterialParameter(){
         InitializeComponent();
      }

      private void EditMaterialParameter_Load(object sender, System.EventArgs e){
         // Items are added in index order, so the combo's SelectedIndex equals the matParam index
         // it shows.
         for (int i = 0; i < maxParamSets; i++){
            combo_paramSet.Items.Add(i.ToString());
         }
         radio_noAssignment.Checked = true;
         // A group can only be chosen through a selected object that has one.
         radio_group.Enabled = Model.selectedObj > 0 && Model.objM[Model.selectedObj].objGroupNr > 0;
         // The selectedObj > 0 test runs first, so objM is read here only when an object is
         // selected.
         radio_supergroup.Enabled = Model.selectedObj > 0 && Model.objM[Model.selectedObj].objGroupNr_S1 > 0;
         // The next unused set is offered, or the last one when all are in use.
         combo_paramSet.SelectedIndex = Math.Min(Model.lastMaterialParamIdx + 1, maxParamSets - 1);
      }

      private void combo_paramSet_SelectedIndexChanged(object sender, System.EventArgs e){
         int idx = combo_paramSet.SelectedIndex;
         // SelectedIndex is -1 when nothing is selected; returning avoids reading matParam[-1].
         if (idx < 0){
            return;
         }
         // ToString here and double.TryParse in SetMaterialParameter both use the current culture,
         // so the decimal separator shown is the one accepted back.
         fld_A.Text = Model.modelParam.matParam[idx].A.ToString();
         fld_B.Text = Model.modelParam.matParam[idx].B.ToString();
         fld_C.Text = Model.modelParam.matParam[idx].C.ToString();
         fld_D.Text = Model.modelParam.matParam[idx].D.ToString();
         fld_E.Text = Model.modelParam.matParam[idx].E.ToString();
         fld_F.Text = Model.modelParam.matParam[idx].F.ToString();
         fld_n1.Text = Model.modelParam.matParam[idx].n1.ToString();
         fld_n2.Text = Model.modelParam.matParam[idx].n2.ToString();
         fld_n3.Text = Model.modelParam.matParam[idx].n3.ToString();
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // The radio buttons share one group box, so at most one is checked; for example,
         // supergroup checked gives mode 2.
         int mode = 0;
         if (radio_group.Checked){
            mode = 1;
         }
         if (radio_supergroup.Checked){
            mode = 2;
         }
         // The texts must stay in the same order as fieldName inside SetMaterialParameter, because
         // values[i] is parsed as fieldName[i].
         if (SetMaterialParameter(combo_paramSet.SelectedIndex,
                                  new string[] { fld_A.Text, fld_B.Text, fld_C.Text, fld_D.Text, fld_E.Text, fld_F.Text, fld_n1.Text, fld_n2.Text, fld_n3.Text },
                                  mode)){
            // On false the dialog stays open and keeps the entered texts.
            Close();
         }
      }

      /// <summary>
      /// OK logic: stores the nine values (A, B, C, D, E, F, n1, n2, n3) in parameter set idx. Mode
      /// 1 or 2 then gives the set to the links of the selected object's group or supergroup. A
      /// value that is not a number is refused with a message and nothing is stored.
      /// </summary>
      public bool SetMaterialParameter(int idx, string[] values, int mode){
         string[] fieldName = { "A", "B", "C", "D", "E", "F", "n1", "n2", "n3" };
         double[] v = new double[fieldName.Length];
         // An index outside 0..31, such as -1 when nothing is selected, returns false without a
         // message.
         if (idx < 0 || idx >= maxParamSets){
            return false;
         }
         // All nine are parsed before any is stored, so a bad entry in n2 leaves the whole set
         // unchanged.
         for (int i = 0; i < fieldName.Length; i++){
            if (!double.TryParse(values[i], out v[i])){
               MessageBox.Show("wrong input in field '" + fieldName[i] + "'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return false;
            }
         }
         Model.modelParam.matParam[idx].A = v[0];
         Model.modelParam.matParam[idx].B = v[1];
         Model.modelParam.matParam[idx].C = v[2];
         Model.modelParam.matParam[idx].D = v[3];
         Model.modelParam.matParam[idx].E = v[4];
         Model.modelParam.matParam[idx].F = v[5];
         Model.modelParam.matParam[idx].n1 = v[6];
         Model.modelParam.matParam[idx].n2 = v[7];
         Model.modelParam.matParam[idx].n3 = v[8];
         // The value only grows: storing set 3 after set 7 leaves it at 7, so the next Load offers
         // set 8.
         if (idx > Model.lastMaterialParamIdx){
            Model.lastMaterialParamIdx = idx;
         }
         // With mode 1 or 2 and no selected object, the values are still stored and true is
         // returned.
         if (mode > 0 && Model.selectedObj > 0){
            Model.objM[0].setMaterialParameters(mode, Model.selectedObj, 0, idx);
         }
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
