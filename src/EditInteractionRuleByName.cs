/*
 * Edits the table of name-based interaction rules through a working copy. On load, the rules in
 * use are copied into three parallel lists and the object names into both name combos. Add and
 * Delete change only those lists, then redraw the list box through setupAllVariables, so list-box
 * line j always shows lineRuleNr[j] and lineRule[j]. OK calls SetRules, which deletes the table
 * rules no longer listed, creates the lines added here and rebuilds the rule tree. Cancel only
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the interaction rules between object names, kept in Model.iActRuleByName. Rules
   /// are added to and deleted from the list first; OK writes the list back to the table.
   /// </summary>
   public class EditInteractionRuleByName : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label31;
      private Label label32;
      private ComboBox combo_name1;
      private ComboBox combo_name2;
      private ComboBox combo_iActMode;
      private ListBox listBox_Rules;
      private Button btn_Add;
      private Button btn_Delete;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>
      /// Rule number of each listed line; 0 marks a line added in this dialog.
      /// </summary>
      private List<int> lineRuleNr = new List<int>();
      /// <summary>
      /// The rule of each listed line: the table's record, or a new record for an added line.
      /// </summary>
      private List<InteractionRule_byName> lineRule = new List<InteractionRule_byName>();
      /// <summary>
      /// The rules in use when the dialog opened; those no longer listed are deleted on OK.
      /// </summary>
      private List<int> initialRuleNr = new List<int>();

      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The mode combo's item index is cast straight to iActModeByName in Load and btn_Add_Click,
      /// so its four items must keep the order of those enum values.
      /// </summary>
      private void InitializeComponent(){
         this.label20 = new Label();
         this.label1 = new Label();
         this.label2 = new Label();
         this.label3 = new Label();
         this.label31 = new Label();
         this.label32 = new Label();
         this.combo_name1 = new ComboBox();
         this.combo_name2 = new ComboBox();
         this.combo_iActMode = new ComboBox();
         this.listBox_Rules = new ListBox();
         this.btn_Add = new Button();
         this.btn_Delete = new Button();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(420, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : objects interact by the names they bear; a rule by name sets the\n"
                           + "interaction direction of all objects with these two names";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 57);
         this.label1.Name = "label1";
         this.label1.Size = new Size(80, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Object Name 1";
         // combo_name1
         this.combo_name1.FormattingEnabled = true;
         this.combo_name1.Location = new Point(130, 54);
         this.combo_name1.Name = "combo_name1";
         this.combo_name1.Size = new Size(200, 21);
         this.combo_name1.TabIndex = 2;
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(17, 84);
         this.label2.Name = "label2";
         this.label2.Size = new Size(80, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "Object Name 2";
         // combo_name2
         this.combo_name2.FormattingEnabled = true;
         this.combo_name2.Location = new Point(130, 81);
         this.combo_name2.Name = "combo_name2";
         this.combo_name2.Size = new Size(200, 21);
         this.combo_name2.TabIndex = 4;
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(17, 111);
         this.label3.Name = "label3";
         this.label3.Size = new Size(87, 13);
         this.label3.TabIndex = 5;
         this.label3.Text = "Interaction Mode";
         // combo_iActMode
         this.combo_iActMode.DropDownStyle = ComboBoxStyle.DropDownList;
         this.combo_iActMode.FormattingEnabled = true;
         this.combo_iActMode.Items.AddRange(new object[] {
            "NO (no interaction)",
            "AXIAL",
            "RADIAL",
            "ALL (all directions)"});
         this.combo_iActMode.Location = new Point(130, 108);
         this.combo_iActMode.Name = "combo_iActMode";
         this.combo_iActMode.Size = new Size(200, 21);
         this.combo_iActMode.TabIndex = 6;
         // btn_Add
         this.btn_Add.Location = new Point(346, 106);
         this.btn_Add.Name = "btn_Add";
         this.btn_Add.Size = new Size(161, 23);
         this.btn_Add.TabIndex = 7;
         this.btn_Add.Text = "Add New Rule";
         this.btn_Add.UseVisualStyleBackColor = true;
         this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
         // label31
         this.label31.AutoSize = true;
         this.label31.Location = new Point(17, 146);
         this.label31.Name = "label31";
         this.label31.Size = new Size(300, 13);
         this.label31.TabIndex = 8;
         this.label31.Text = "Existing Rules   (Rule Nr., Name 1, Name 2, Mode, Activated)";
         // listBox_Rules
         this.listBox_Rules.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.listBox_Rules.FormattingEnabled = true;
         this.listBox_Rules.ItemHeight = 14;
         this.listBox_Rules.Location = new Point(20, 164);
         this.listBox_Rules.Name = "listBox_Rules";
         this.listBox_Rules.Size = new Size(487, 144);
         this.listBox_Rules.TabIndex = 9;
         this.listBox_Rules.SelectedIndexChanged += new EventHandler(this.listBox_Rules_SelectedIndexChanged);
         // label32
         this.label32.AutoSize = true;
         this.label32.Location = new Point(17, 320);
         this.label32.Name = "label32";
         this.label32.Size = new Size(250, 13);
         this.label32.TabIndex = 10;
         this.label32.Text = "(the list is written to the model on OK)";
         // btn_Delete
         this.btn_Delete.Location = new Point(20, 340);
         this.btn_Delete.Name = "btn_Delete";
         this.btn_Delete.Size = new Size(161, 23);
         this.btn_Delete.TabIndex = 11;
         this.btn_Delete.Text = "Delete Selected Rule";
         this.btn_Delete.UseVisualStyleBackColor = true;
         this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
         // btn_Cancel
         this.btn_Cancel.Location = new Point(313, 340);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 12;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(413, 340);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 13;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditInteractionRuleByName
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(527, 377);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.combo_name1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.combo_name2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.combo_iActMode);
         this.Controls.Add(this.btn_Add);
         this.Controls.Add(this.label31);
         this.Controls.Add(this.listBox_Rules);
         this.Controls.Add(this.label32);
         this.Controls.Add(this.btn_Delete);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditInteractionRuleByName";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Interaction Rules (by Names)";
         this.Load += new EventHandler(this.EditInteractionRuleByName_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditInteractionRuleByName(){
         InitializeComponent();
      }

      private void EditInteractionRuleByName_Load(object sender, System.EventArgs e){
         int i;
         //> the names of all objects in use, each once >
         List<string> names = new List<string>();
         // Objects are numbered from 1 to lastMicrobe. Unused slots and empty names are skipped,
         // and Contains keeps each name once.
         for (i = 1; i <= Model.lastMicrobe; i++){
            if (Model.objM[i].inUse && !string.IsNullOrEmpty(Model.objM[i].name) && !names.Contains(Model.objM[i].name)){
               names.Add(Model.objM[i].name);
            }
         }
         // The name combos are not drop-down lists, so a name not in the list can also be typed.
         names.Sort();
         combo_name1.Items.AddRange(names.ToArray());
         combo_name2.Items.AddRange(names.ToArray());
         combo_iActMode.SelectedIndex = (int)iActModeByName.MODE_IACT_ALL_DIRECTIONS;
         //> list the rules in use >
         for (i = 1; i <= Model.lastiActRuleByName; i++){
            if (Model.iActRuleByName[i].inUse){
               initialRuleNr.Add(i);
               lineRuleNr.Add(i);
               lineRule.Add(Model.iActRuleByName[i]);
            }
         }
         setupAllVariables();
      }

      private void setupAllVariables(){
         // Rebuilding the list also clears its selection, so Delete stays off until a line is
         // picked again.
         listBox_Rules.Items.Clear();
         for (int j = 0; j < lineRule.Count; j++){
            listBox_Rules.Items.Add(RuleLine(lineRuleNr[j], lineRule[j]));
         }
         btn_Delete.Enabled = false;
      }

      /// <summary>
      /// One fixed-width line per rule, as the object tree names it: number (or "new"), the two
      /// names, the mode and ON/OFF.
      /// </summary>
      private static string RuleLine(int ruleNr, InteractionRule_byName r){
         string startLine = "                    ";
         // A state outside the four modes leaves the mode column blank.
         string mode = "";
         switch (r.state){
            case iActModeByName.MODE_IACT_NO_DIRECTION:   mode = "NO";     break;
            case iActModeByName.MODE_IACT_AXIAL:          mode = "AXIAL";  break;
            case iActModeByName.MODE_IACT_RADIAL:         mode = "RADIAL"; break;
            case iActModeByName.MODE_IACT_ALL_DIRECTIONS: mode = "ALL";    break;
         }
         // Each step pads with 20 spaces and cuts at a column: "new" or the number fills 0-5, name
         // 1 gets 20 columns up to 26, name 2 gets 20 up to 47, the mode gets 7 up to 55. For rule
         // 3 with name "cell", the line starts "3     cell". Longer names are cut at 20
         // characters, and the padding always reaches the next cut, so Substring cannot run short.
         string theLine = ((ruleNr > 0 ? ruleNr.ToString() : "new") + startLine).Substring(0, 6);
         theLine = (theLine + r.name1 + startLine).Substring(0, 26) + " ";
         theLine = (theLine + r.name2 + startLine).Substring(0, 47) + " ";
         theLine = (theLine + mode + startLine).Substring(0, 55) + (r.activated ? "ON" : "OFF");
         return theLine;
      }

      private void listBox_Rules_SelectedIndexChanged(object sender, System.EventArgs e){
         btn_Delete.Enabled = listBox_Rules.SelectedIndex >= 0;
      }

      private void btn_Add_Click(object sender, System.EventArgs e){
         // The mode combo is a drop-down list preselected in Load, so a negative index arises only
         // with no selection. It is passed as NO_RULE_BY_NAME so that AddRule refuses it.
         if (combo_iActMode.SelectedIndex < 0){
            AddRule(combo_name1.Text, combo_name2.Text, iActModeByName.MODE_IACT_NO_RULE_BY_NAME);
         }
         else{
            AddRule(combo_name1.Text, combo_name2.Text, (iActModeByName)combo_iActMode.SelectedIndex);
         }
      }

      /// <summary>
      /// Add logic: lists a new rule for the two names. Refused with a message when a name is
      /// empty or no interaction mode is chosen.
      /// </summary>
      public bool AddRule(string name1, string name2, iActModeByName mode){
         // Names are checked after trimming, so text of only blanks counts as empty.
         name1 = name1.Trim();
         name2 = name2.Trim();
         if (name1.Length == 0 || name2.Length == 0 || mode == iActModeByName.MODE_IACT_NO_RULE_BY_NAME){
            MessageBox.Show("please select a meaningful selection of names and interaction mode",
                  "sonar",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Asterisk);
            return false;
         }
         InteractionRule_byName r = new InteractionRule_byName(0);
         r.ClearRecord();
         r.name1 = name1;
         r.name2 = name2;
         r.state = mode;
         r.inUse = true;
         r.activated = true;
         // Rule number 0 marks the line as new for RuleLine and SetRules.
         lineRuleNr.Add(0);
         lineRule.Add(r);
         setupAllVariables();
         return true;
      }

      private void btn_Delete_Click(object sender, System.EventArgs e){
         DeleteRule(listBox_Rules.SelectedIndex);
      }

      /// <summary>
      /// Delete logic: takes the rule on list line 'line' (0-based) off the list. Returns false
      /// when no line is selected.
      /// </summary>
      public bool DeleteRule(int line){
         // List indices match list-box indices, because setupAllVariables lists lineRule in order.
         // -1 means nothing is selected.
         if (line < 0 || line >= lineRule.Count){
            Model.Beep();
            return false;
         }
         lineRuleNr.RemoveAt(line);
         lineRule.RemoveAt(line);
         setupAllVariables();
         return true;
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         Cursor.Current = Cursors.WaitCursor;
         SetRules();
         Close();
      }

      /// <summary>
      /// OK logic: deletes the rules taken off the list, then creates the added ones through
      /// InteractionRule_byName.CreateNew, which replaces a rule of the same names.
      /// </summary>
      public void SetRules(){
         int i;
         // Deleted from the highest number down, as Delete moves the later rules up by one.
         for (i = initialRuleNr.Count - 1; i >= 0; i--){
            // Initial numbers are all 1 or more, so the 0 entries of added lines never match.
            if (!lineRuleNr.Contains(initialRuleNr[i])){
               Model.iActRuleByName[0].Delete(initialRuleNr[i]);
            }
         }
         // This runs after the deletions. Only lines marked 0 are created; carried-over rules stay
         // in the table unchanged.
         for (i = 0; i < lineRule.Count; i++){
            if (lineRuleNr[i] == 0){
               Model.iActRuleByName[0].CreateNew(lineRule[i].name1, lineRule[i].name2, lineRule[i].state);
            }
         }
         // Emptied so that a second call does not delete the same rule numbers again.
         initialRuleNr.Clear();
         ObjectTool.treeView1_setupiActRuleStructure();
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         // Nothing reaches the table before OK, so closing here drops every add and delete.
         Close();
      }
   }
}
