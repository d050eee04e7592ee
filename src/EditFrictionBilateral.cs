/*
 * A dialog that edits a friction rule between two objects. The constructor's number sets the mode.
 * A positive number loads the pair and its coefficients from Model.frictRule. Zero takes the two
 * selected objects and the global coefficients, and disables Delete. OK checks both coefficients
 * and passes them with the pair, held in o1 and o2 since load, to CreateNew on Model.frictRule[0].
 * Delete removes the rule, recomputes Model.lastFrictRule and rebuilds the friction part of the
 * object tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the bilateral friction rule of two objects, kept in Model.frictRule. Rule 0 makes a
   /// new rule for the two selected objects; any other number opens that rule.
   /// </summary>
   public class EditFrictionBilateral : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label10;
      private Label label11;
      private Label label12;
      private Label label13;
      private TextBox fld_microbeNr_A;
      private TextBox fld_microbeNr_B;
      private TextBox fld_microbeName_A;
      private TextBox fld_microbeName_B;
      private TextBox fld_mue1;
      private TextBox fld_mue2;
      private TextBox fld_ruleNr;
      private Button btn_Delete;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>
      /// Index of the edited rule in Model.frictRule; 0 for a new rule.
      /// </summary>
      private int frictRuleNr = 0;
      /// <summary>
      /// The two object indices into Model.objM, filled on load and passed to CreateNew by
      /// SetFriction.
      /// </summary>
      private int o1, o2;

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
         this.label10 = new Label();
         this.label11 = new Label();
         this.label12 = new Label();
         this.label13 = new Label();
         this.fld_microbeNr_A = new TextBox();
         this.fld_microbeNr_B = new TextBox();
         this.fld_microbeName_A = new TextBox();
         this.fld_microbeName_B = new TextBox();
         this.fld_mue1 = new TextBox();
         this.fld_mue2 = new TextBox();
         this.fld_ruleNr = new TextBox();
         this.btn_Delete = new Button();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(380, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : friction between two objects by their own coefficients\n"
                           + "(instead of the global friction)";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(170, 54);
         this.label1.Name = "label1";
         this.label1.Size = new Size(47, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Object 1";
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(340, 54);
         this.label2.Name = "label2";
         this.label2.Size = new Size(47, 13);
         this.label2.TabIndex = 2;
         this.label2.Text = "Object 2";
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(17, 76);
         this.label3.Name = "label3";
         this.label3.Size = new Size(94, 13);
         this.label3.TabIndex = 3;
         this.label3.Text = "Object Nr. ............";
         // fld_microbeNr_A
         this.fld_microbeNr_A.Location = new Point(170, 73);
         this.fld_microbeNr_A.Name = "fld_microbeNr_A";
         this.fld_microbeNr_A.ReadOnly = true;
         this.fld_microbeNr_A.Size = new Size(59, 20);
         this.fld_microbeNr_A.TabIndex = 4;
         this.fld_microbeNr_A.TabStop = false;
         // fld_microbeNr_B
         this.fld_microbeNr_B.Location = new Point(340, 73);
         this.fld_microbeNr_B.Name = "fld_microbeNr_B";
         this.fld_microbeNr_B.ReadOnly = true;
         this.fld_microbeNr_B.Size = new Size(59, 20);
         this.fld_microbeNr_B.TabIndex = 5;
         this.fld_microbeNr_B.TabStop = false;
         // label10
         this.label10.AutoSize = true;
         this.label10.Location = new Point(17, 102);
         this.label10.Name = "label10";
         this.label10.Size = new Size(69, 13);
         this.label10.TabIndex = 6;
         this.label10.Text = "Object Name";
         // fld_microbeName_A
         this.fld_microbeName_A.Location = new Point(170, 99);
         this.fld_microbeName_A.Name = "fld_microbeName_A";
         this.fld_microbeName_A.ReadOnly = true;
         this.fld_microbeName_A.Size = new Size(161, 20);
         this.fld_microbeName_A.TabIndex = 7;
         this.fld_microbeName_A.TabStop = false;
         // fld_microbeName_B
         this.fld_microbeName_B.Location = new Point(340, 99);
         this.fld_microbeName_B.Name = "fld_microbeName_B";
         this.fld_microbeName_B.ReadOnly = true;
         this.fld_microbeName_B.Size = new Size(161, 20);
         this.fld_microbeName_B.TabIndex = 8;
         this.fld_microbeName_B.TabStop = false;
         // label11
         this.label11.AutoSize = true;
         this.label11.Location = new Point(17, 137);
         this.label11.Name = "label11";
         this.label11.Size = new Size(140, 13);
         this.label11.TabIndex = 9;
         this.label11.Text = "static friction coefficient (µ0)";
         // fld_mue1
         this.fld_mue1.Location = new Point(170, 134);
         this.fld_mue1.Name = "fld_mue1";
         this.fld_mue1.Size = new Size(100, 20);
         this.fld_mue1.TabIndex = 10;
         // label12
         this.label12.AutoSize = true;
         this.label12.Location = new Point(17, 163);
         this.label12.Name = "label12";
         this.label12.Size = new Size(140, 13);
         this.label12.TabIndex = 11;
         this.label12.Text = "sliding friction coefficient (µ)";
         // fld_mue2
         this.fld_mue2.Location = new Point(170, 160);
         this.fld_mue2.Name = "fld_mue2";
         this.fld_mue2.Size = new Size(100, 20);
         this.fld_mue2.TabIndex = 12;
         // label13
         this.label13.AutoSize = true;
         this.label13.Location = new Point(340, 137);
         this.label13.Name = "label13";
         this.label13.Size = new Size(51, 13);
         this.label13.TabIndex = 13;
         this.label13.Text = "Rule Nr. :";
         // fld_ruleNr
         this.fld_ruleNr.Location = new Point(397, 134);
         this.fld_ruleNr.Name = "fld_ruleNr";
         this.fld_ruleNr.ReadOnly = true;
         this.fld_ruleNr.Size = new Size(104, 20);
         this.fld_ruleNr.TabIndex = 14;
         this.fld_ruleNr.TabStop = false;
         // btn_Delete
         this.btn_Delete.Location = new Point(20, 200);
         this.btn_Delete.Name = "btn_Delete";
         this.btn_Delete.Size = new Size(130, 23);
         this.btn_Delete.TabIndex = 15;
         this.btn_Delete.Text = "Delete Rule";
         this.btn_Delete.UseVisualStyleBackColor = true;
         this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
         // btn_Cancel
         this.btn_Cancel.Location = new Point(307, 200);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 16;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(407, 200);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 17;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditFrictionBilateral
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(519, 238);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.fld_microbeNr_A);
         this.Controls.Add(this.fld_microbeNr_B);
         this.Controls.Add(this.label10);
         this.Controls.Add(this.fld_microbeName_A);
         this.Controls.Add(this.fld_microbeName_B);
         this.Controls.Add(this.label11);
         this.Controls.Add(this.fld_mue1);
         this.Controls.Add(this.label12);
         this.Controls.Add(this.fld_mue2);
         this.Controls.Add(this.label13);
         this.Controls.Add(this.fld_ruleNr);
         this.Controls.Add(this.btn_Delete);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditFrictionBilateral";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Friction Rule (Bilateral)";
         this.Load += new EventHandler(this.EditFrictionBilateral_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditFrictionBilateral(int nr){
         InitializeComponent();
         // Stored before the Load event, which reads it to choose between the existing rule and a
         // new one.
         frictRuleNr = nr;
      }

      private void EditFrictionBilateral_Load(object sender, System.EventArgs e){
         if (frictRuleNr > 0){
            o1 = Model.frictRule[frictRuleNr].obj1;
            o2 = Model.frictRule[frictRuleNr].obj2;
            fld_mue1.Text = Model.frictRule[frictRuleNr].coeff1.ToString();
            fld_mue2.Text = Model.frictRule[frictRuleNr].coeff2.ToString();
            fld_ruleNr.Text = frictRuleNr.ToString();
         }
         else{
            o1 = Model.selectedObj;
            o2 = Model.selectedObj2;
            // A new rule starts from the global coefficients.
            fld_mue1.Text = Model.modelParam.global_friction_static.ToString();
            fld_mue2.Text = Model.modelParam.global_friction_sliding.ToString();
            fld_ruleNr.Text = "(new)";
         }
         fld_microbeNr_A.Text = o1.ToString();
         fld_microbeNr_B.Text = o2.ToString();
         fld_microbeName_A.Text = Model.objM[o1].name;
         fld_microbeName_B.Text = Model.objM[o2].name;
         // A new rule has nothing to delete, so Delete is enabled only for an existing rule.
         btn_Delete.Enabled = frictRuleNr > 0;
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         if (SetFriction(fld_mue1.Text, fld_mue2.Text)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: creates the rule of the two objects, or changes the coefficients of their rule,
      /// through FrictionRule.CreateNew. A coefficient that is not a number, or is negative, is
      /// refused with a message.
      /// </summary>
      public bool SetFriction(string mue1Text, string mue2Text){
         double mue1, mue2;
         // Zero is accepted and only negatives are refused; for example "0" passes, while "-0.1"
         // or "abc" shows the message. A refusal returns before CreateNew, so nothing changes.
         if (!double.TryParse(mue1Text, out mue1) || mue1 < 0.0){
            MessageBox.Show("wrong input in field 'static friction coefficient'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         if (!double.TryParse(mue2Text, out mue2) || mue2 < 0.0){
            MessageBox.Show("wrong input in field 'sliding friction coefficient'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         // false from CreateNew means the existing rule of the pair was changed in place.
         Model.frictRule[0].CreateNew(o1, o2, mue1, mue2, false);
         // The rule is chosen by the pair o1 and o2, not by frictRuleNr, which SetFriction does
         // not read.
         return true;
      }

      private void btn_Delete_Click(object sender, System.EventArgs e){
         // The dialog closes even when nothing was removed, but Delete is disabled for a new rule
         // anyway.
         DeleteFriction();
         Close();
      }

      /// <summary>
      /// Delete logic: removes the edited rule from Model.frictRule, the way CreateNew removes a
      /// replaced rule, and rebuilds the friction rules of the object tree.
      /// </summary>
      public bool DeleteFriction(){
         if (frictRuleNr <= 0){
            return false;
         }
         Model.frictRule.RemoveAt(frictRuleNr);
         // For example, with rules at indices 0 to 3, removing rule 2 leaves Count 3, so
         // lastFrictRule becomes 2.
         Model.lastFrictRule = Model.frictRule.Count - 1;
         // Resetting to 0 makes a second call return false instead of removing whichever rule has
         // moved into that index.
         frictRuleNr = 0;
         ObjectTool.treeView1_setupFrictionRuleStructure();
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
