/*
 * A fixed dialog that sets, changes or removes the rule deciding whether two objects interact,
 * with rules kept in Model.iActRule and record 0 holding the pair being edited. Load copies an
 * opened rule into record 0, or fills record 0 from the two selected objects in ascending order
 * and looks for an existing rule of that pair. setupAllVariables then shows both objects, their
 * interaction modes, what those modes give without a rule, and the current rule choice. OK passes
 * the radio choice to SetRule, which adds, replaces or removes the rule and rebuilds the rule view
 * in the object tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the bilateral interaction rule of two objects, kept in Model.iActRule. Rule 0 opens
   /// the rule of the two selected objects (a new one if the pair has none); any other number opens
   /// that rule. Record 0 holds the pair while the dialog is open.
   /// </summary>
   public class EditInteractionRule : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label10;
      private Label label12;
      private Label label13;
      private Label label19;
      private TextBox fld_microbeNr_A;
      private TextBox fld_microbeNr_B;
      private TextBox fld_microbeName_A;
      private TextBox fld_microbeName_B;
      private TextBox fld_iActMode_A;
      private TextBox fld_iActMode_B;
      private TextBox fld_displayRule;
      private TextBox fld_ruleNr;
      private GroupBox groupBox1;
      private RadioButton radio_doInteract;
      private RadioButton radio_doNotInteract;
      private RadioButton radio_noRule;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>
      /// Index of the edited rule in Model.iActRule; 0 while the pair has no rule.
      /// </summary>
      private int iActRuleNr = 0;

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
         this.label12 = new Label();
         this.label13 = new Label();
         this.label19 = new Label();
         this.fld_microbeNr_A = new TextBox();
         this.fld_microbeNr_B = new TextBox();
         this.fld_microbeName_A = new TextBox();
         this.fld_microbeName_B = new TextBox();
         this.fld_iActMode_A = new TextBox();
         this.fld_iActMode_B = new TextBox();
         this.fld_displayRule = new TextBox();
         this.fld_ruleNr = new TextBox();
         this.groupBox1 = new GroupBox();
         this.radio_doInteract = new RadioButton();
         this.radio_doNotInteract = new RadioButton();
         this.radio_noRule = new RadioButton();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(380, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : the interaction of two objects is set by a rule, which overrides the\n"
                           + "interaction given by the objects' interaction properties";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(148, 54);
         this.label1.Name = "label1";
         this.label1.Size = new Size(47, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Object 1";
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(318, 54);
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
         this.fld_microbeNr_A.Location = new Point(148, 73);
         this.fld_microbeNr_A.Name = "fld_microbeNr_A";
         this.fld_microbeNr_A.ReadOnly = true;
         this.fld_microbeNr_A.Size = new Size(59, 20);
         this.fld_microbeNr_A.TabIndex = 4;
         this.fld_microbeNr_A.TabStop = false;
         // fld_microbeNr_B
         this.fld_microbeNr_B.Location = new Point(318, 73);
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
         this.fld_microbeName_A.Location = new Point(148, 99);
         this.fld_microbeName_A.Name = "fld_microbeName_A";
         this.fld_microbeName_A.ReadOnly = true;
         this.fld_microbeName_A.Size = new Size(161, 20);
         this.fld_microbeName_A.TabIndex = 7;
         this.fld_microbeName_A.TabStop = false;
         // fld_microbeName_B
         this.fld_microbeName_B.Location = new Point(318, 99);
         this.fld_microbeName_B.Name = "fld_microbeName_B";
         this.fld_microbeName_B.ReadOnly = true;
         this.fld_microbeName_B.Size = new Size(161, 20);
         this.fld_microbeName_B.TabIndex = 8;
         this.fld_microbeName_B.TabStop = false;
         // label12
         this.label12.AutoSize = true;
         this.label12.Location = new Point(17, 128);
         this.label12.Name = "label12";
         this.label12.Size = new Size(133, 13);
         this.label12.TabIndex = 9;
         this.label12.Text = "Object Interaction Property";
         // fld_iActMode_A
         this.fld_iActMode_A.Location = new Point(148, 125);
         this.fld_iActMode_A.Name = "fld_iActMode_A";
         this.fld_iActMode_A.ReadOnly = true;
         this.fld_iActMode_A.Size = new Size(161, 20);
         this.fld_iActMode_A.TabIndex = 10;
         this.fld_iActMode_A.TabStop = false;
         // fld_iActMode_B
         this.fld_iActMode_B.Location = new Point(318, 125);
         this.fld_iActMode_B.Name = "fld_iActMode_B";
         this.fld_iActMode_B.ReadOnly = true;
         this.fld_iActMode_B.Size = new Size(161, 20);
         this.fld_iActMode_B.TabIndex = 11;
         this.fld_iActMode_B.TabStop = false;
         // label19
         this.label19.AutoSize = true;
         this.label19.Location = new Point(17, 160);
         this.label19.Name = "label19";
         this.label19.Size = new Size(125, 13);
         this.label19.TabIndex = 12;
         this.label19.Text = "Interaction by Properties";
         // fld_displayRule
         this.fld_displayRule.Location = new Point(148, 157);
         this.fld_displayRule.Name = "fld_displayRule";
         this.fld_displayRule.ReadOnly = true;
         this.fld_displayRule.Size = new Size(59, 20);
         this.fld_displayRule.TabIndex = 13;
         this.fld_displayRule.TabStop = false;
         // label13
         this.label13.AutoSize = true;
         this.label13.Location = new Point(318, 160);
         this.label13.Name = "label13";
         this.label13.Size = new Size(51, 13);
         this.label13.TabIndex = 14;
         this.label13.Text = "Rule Nr. :";
         // fld_ruleNr
         this.fld_ruleNr.Location = new Point(375, 157);
         this.fld_ruleNr.Name = "fld_ruleNr";
         this.fld_ruleNr.ReadOnly = true;
         this.fld_ruleNr.Size = new Size(104, 20);
         this.fld_ruleNr.TabIndex = 15;
         this.fld_ruleNr.TabStop = false;
         // radio_doInteract
         this.radio_doInteract.AutoSize = true;
         this.radio_doInteract.Location = new Point(11, 22);
         this.radio_doInteract.Name = "radio_doInteract";
         this.radio_doInteract.Size = new Size(83, 17);
         this.radio_doInteract.TabIndex = 17;
         this.radio_doInteract.TabStop = true;
         this.radio_doInteract.Text = "do Interact !";
         this.radio_doInteract.UseVisualStyleBackColor = true;
         // radio_doNotInteract
         this.radio_doNotInteract.AutoSize = true;
         this.radio_doNotInteract.Location = new Point(11, 45);
         this.radio_doNotInteract.Name = "radio_doNotInteract";
         this.radio_doNotInteract.Size = new Size(97, 17);
         this.radio_doNotInteract.TabIndex = 18;
         this.radio_doNotInteract.TabStop = true;
         this.radio_doNotInteract.Text = "do not interact !";
         this.radio_doNotInteract.UseVisualStyleBackColor = true;
         // radio_noRule
         this.radio_noRule.AutoSize = true;
         this.radio_noRule.Location = new Point(11, 68);
         this.radio_noRule.Name = "radio_noRule";
         this.radio_noRule.Size = new Size(215, 17);
         this.radio_noRule.TabIndex = 19;
         this.radio_noRule.TabStop = true;
         this.radio_noRule.Text = "no Rule (the interaction properties decide)";
         this.radio_noRule.UseVisualStyleBackColor = true;
         // groupBox1
         this.groupBox1.Controls.Add(this.radio_doInteract);
         this.groupBox1.Controls.Add(this.radio_doNotInteract);
         this.groupBox1.Controls.Add(this.radio_noRule);
         this.groupBox1.Location = new Point(148, 190);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new Size(331, 96);
         this.groupBox1.TabIndex = 16;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Set Rule";
         // btn_OK
         this.btn_OK.Location = new Point(385, 302);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 21;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // btn_Cancel
         this.btn_Cancel.Location = new Point(285, 302);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 20;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // EditInteractionRule
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(497, 338);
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
         this.Controls.Add(this.label12);
         this.Controls.Add(this.fld_iActMode_A);
         this.Controls.Add(this.fld_iActMode_B);
         this.Controls.Add(this.label19);
         this.Controls.Add(this.fld_displayRule);
         this.Controls.Add(this.label13);
         this.Controls.Add(this.fld_ruleNr);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditInteractionRule";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Interaction Rule (Bilateral)";
         this.Load += new EventHandler(this.EditInteractionRule_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// nr is the rule index, or 0 to work on the selected pair; Load may replace 0 with the index
      /// of the pair's existing rule.
      /// </summary>
      public EditInteractionRule(int nr){
         InitializeComponent();
         iActRuleNr = nr;
      }

      private void EditInteractionRule_Load(object sender, System.EventArgs e){
         //> Mediate iActRule data >
         if (iActRuleNr > 0){
            // Record 0 must hold the pair before setupAllVariables and SetDefaultRule read it.
            Transfer_toZeroRecord();
         }
         else{
            Model.iActRule[0].ClearRecord();
            // The smaller number goes into obj1: selected 7 and 3 give obj1 3 and obj2 7; equal
            // numbers store the same object twice through the else branch.
            if (Model.selectedObj < Model.selectedObj2){
               Model.iActRule[0].obj1 = Model.selectedObj;
               Model.iActRule[0].obj2 = Model.selectedObj2;
            }
            else{
               Model.iActRule[0].obj1 = Model.selectedObj2;
               Model.iActRule[0].obj2 = Model.selectedObj;
            }
            // A pair that has a rule already opens that rule, so it is changed and not doubled.
            iActRuleNr = FindRuleIndex(Model.iActRule[0].obj1, Model.iActRule[0].obj2);
            if (iActRuleNr > 0){
               Transfer_toZeroRecord();
            }
         }
         setupAllVariables();
      }

      /// <summary>
      /// Copies the opened rule's fields into record 0, so display and OK work on the same record
      /// whatever the rule number; the rule itself is not changed until SetRule.
      /// </summary>
      private void Transfer_toZeroRecord(){
         Model.iActRule[0].obj1 = Model.iActRule[iActRuleNr].obj1;
         Model.iActRule[0].obj2 = Model.iActRule[iActRuleNr].obj2;
         Model.iActRule[0].state = Model.iActRule[iActRuleNr].state;
         Model.iActRule[0].inUse = Model.iActRule[iActRuleNr].inUse;
         Model.iActRule[0].selected = Model.iActRule[iActRuleNr].selected;
      }

      /// <summary>
      /// Returns the index of the rule in use for the pair (in either order), or 0.
      /// </summary>
      private int FindRuleIndex(int ma, int mb){
         // Starts at 1 to skip record 0; entries not in use are ignored, and the first match wins.
         for (int i = 1; i <= Model.lastiActRule; i++){
            if (Model.iActRule[i].inUse
                && (Model.iActRule[i].obj1 == ma && Model.iActRule[i].obj2 == mb
                    || Model.iActRule[i].obj1 == mb && Model.iActRule[i].obj2 == ma)){
               return i;
            }
         }
         return 0;
      }

      private void setupAllVariables(){
         int m1 = Model.iActRule[0].obj1;
         int m2 = Model.iActRule[0].obj2;
         fld_microbeNr_A.Text = m1.ToString();
         fld_microbeNr_B.Text = m2.ToString();
         fld_microbeName_A.Text = Model.objM[m1].name;
         fld_microbeName_B.Text = Model.objM[m2].name;
         fld_iActMode_A.Text = Model.objM[m1].iActMode.ToString();
         fld_iActMode_B.Text = Model.objM[m2].iActMode.ToString();
         // SetDefaultRule reads the pair from record 0 as well, so it runs after record 0 is
         // filled.
         SetDefaultRule();
         // An existing rule checks the radio of its state; a pair without a rule starts on "no
         // Rule", so OK with no change leaves the pair without a rule.
         if (iActRuleNr > 0){
            fld_ruleNr.Text = iActRuleNr.ToString();
            if (Model.iActRule[0].state){
               radio_doInteract.Checked = true;
            }
            else{
               radio_doNotInteract.Checked = true;
            }
         }
         else{
            fld_ruleNr.Text = "(new)";
            radio_noRule.Checked = true;
         }
      }

      /// <summary>
      /// Shows what the interaction properties give without a rule: "yes" when one object is
      /// active and the other active or passive, "no" for every other pairing.
      /// </summary>
      private void SetDefaultRule(){
         interactionMode m1 = Model.objM[Model.iActRule[0].obj1].iActMode;
         interactionMode m2 = Model.objM[Model.iActRule[0].obj2].iActMode;
         bool iAct;
         // Order does not matter: ACTIVE with PASSIVE and PASSIVE with ACTIVE both give true,
         // while two PASSIVE objects give false.
         if (m1 == interactionMode.ACTIVE && m2 == interactionMode.ACTIVE){
            iAct = true;
         }
         else if (m1 == interactionMode.ACTIVE && m2 == interactionMode.PASSIVE){
            iAct = true;
         }
         else if (m1 == interactionMode.PASSIVE && m2 == interactionMode.ACTIVE){
            iAct = true;
         }
         else{
            iAct = false;
         }
         if (iAct){
            fld_displayRule.Text = "yes";
         }
         else{
            fld_displayRule.Text = "no";
         }
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // The form closes whatever SetRule returns, so a refused pair gets no second try here.
         Cursor.Current = Cursors.WaitCursor;
         // An unchecked radio_noRule means a rule is wanted, and its state comes from
         // radio_doInteract, so "do not interact" gives state false.
         SetRule(!radio_noRule.Checked, radio_doInteract.Checked);
         Close();
      }

      /// <summary>
      /// OK logic. With setRule the pair in record 0 gets a rule of the given state: a new rule, or
      /// the opposite rule replaced through InteractionRule.CreateNew; an equal rule stays as it is.
      /// Without setRule the pair's rule is removed. Returns false when CreateNew refuses the pair.
      /// </summary>
      public bool SetRule(bool setRule, bool state){
         bool done = true;
         // If the pair has no rule, choosing no rule changes nothing.
         if (!setRule){
            if (iActRuleNr > 0){
               // Removed from the list as CreateNew removes a replaced rule, so a later rule for
               // the pair is not taken for this one.
               Model.iActRule.RemoveAt(iActRuleNr);
               Model.lastiActRule = Model.iActRule.Count - 1;
               iActRuleNr = 0;
            }
         }
         else if (iActRuleNr == 0 || Model.iActRule[iActRuleNr].state != state){
            done = Model.iActRule[0].CreateNew(Model.iActRule[0].obj1, Model.iActRule[0].obj2, state);
            if (done){
               iActRuleNr = Model.lastiActRule;
            }
         }
         // Runs on every path, including a refused CreateNew or an unchanged rule.
         ObjectTool.treeView1_setupiActRuleStructure();
         return done;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
