/*
 * Uses the currently selected object as the key object. Load closes with a message when none is
 * selected, otherwise it shows the object's number, name and group numbers and enables only the
 * relations it has. Execute turns the checked radio button into a relation constant.
 * ExecuteFunction then adds the related objects to the selection, sets the key object as the
 * selected object again and redraws all views.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Functions > Execute Function (Key-Object): the selected object is the key object; the
   /// function chosen here selects the objects related to it (its group, its supergroup, or the
   /// objects linked to it).
   /// </summary>
   public class EditKeyObjectRelation : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label4;
      private TextBox fld_keyObjNr;
      private TextBox fld_keyObjName;
      private TextBox fld_groupNr;
      private TextBox fld_supergroupNr;
      private GroupBox groupBox1;
      private RadioButton radio_group;
      private RadioButton radio_supergroup;
      private RadioButton radio_linked;
      private Button btn_OK;
      private Button btn_Cancel;

      /// <summary>relation chosen by radio_group</summary>
      private const int RELATION_GROUP = 1;
      /// <summary>relation chosen by radio_supergroup</summary>
      private const int RELATION_SUPERGROUP = 2;
      /// <summary>relation chosen by radio_linked</summary>
      private const int RELATION_LINKED = 3;

      /// <summary>
      /// Set in Load and read by ExecuteFunction.
      /// </summary>
      private int keyObj;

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
         this.fld_keyObjNr = new TextBox();
         this.fld_keyObjName = new TextBox();
         this.fld_groupNr = new TextBox();
         this.fld_supergroupNr = new TextBox();
         this.groupBox1 = new GroupBox();
         this.radio_group = new RadioButton();
         this.radio_supergroup = new RadioButton();
         this.radio_linked = new RadioButton();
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
         this.label20.Text = "purpose : the selected object is the key object; the function selects\n"
                           + "all objects in the chosen relation to it";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 57);
         this.label1.Name = "label1";
         this.label1.Size = new Size(100, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Key Object Nr. ......";
         // fld_keyObjNr
         this.fld_keyObjNr.Location = new Point(150, 54);
         this.fld_keyObjNr.Name = "fld_keyObjNr";
         this.fld_keyObjNr.ReadOnly = true;
         this.fld_keyObjNr.Size = new Size(59, 20);
         this.fld_keyObjNr.TabIndex = 2;
         this.fld_keyObjNr.TabStop = false;
         // fld_keyObjName
         this.fld_keyObjName.Location = new Point(215, 54);
         this.fld_keyObjName.Name = "fld_keyObjName";
         this.fld_keyObjName.ReadOnly = true;
         this.fld_keyObjName.Size = new Size(161, 20);
         this.fld_keyObjName.TabIndex = 3;
         this.fld_keyObjName.TabStop = false;
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(17, 83);
         this.label2.Name = "label2";
         this.label2.Size = new Size(100, 13);
         this.label2.TabIndex = 4;
         this.label2.Text = "Group Nr. ............";
         // fld_groupNr
         this.fld_groupNr.Location = new Point(150, 80);
         this.fld_groupNr.Name = "fld_groupNr";
         this.fld_groupNr.ReadOnly = true;
         this.fld_groupNr.Size = new Size(59, 20);
         this.fld_groupNr.TabIndex = 5;
         this.fld_groupNr.TabStop = false;
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(17, 109);
         this.label3.Name = "label3";
         this.label3.Size = new Size(100, 13);
         this.label3.TabIndex = 6;
         this.label3.Text = "Supergroup Nr. ....";
         // fld_supergroupNr
         this.fld_supergroupNr.Location = new Point(150, 106);
         this.fld_supergroupNr.Name = "fld_supergroupNr";
         this.fld_supergroupNr.ReadOnly = true;
         this.fld_supergroupNr.Size = new Size(59, 20);
         this.fld_supergroupNr.TabIndex = 7;
         this.fld_supergroupNr.TabStop = false;
         // label4
         this.label4.AutoSize = true;
         this.label4.Location = new Point(17, 140);
         this.label4.Name = "label4";
         this.label4.Size = new Size(100, 13);
         this.label4.TabIndex = 8;
         this.label4.Text = "Function :";
         // radio_group
         this.radio_group.AutoSize = true;
         this.radio_group.Location = new Point(11, 19);
         this.radio_group.Name = "radio_group";
         this.radio_group.Size = new Size(200, 17);
         this.radio_group.TabIndex = 0;
         this.radio_group.TabStop = true;
         this.radio_group.Text = "select the objects of its group";
         this.radio_group.UseVisualStyleBackColor = true;
         // radio_supergroup
         this.radio_supergroup.AutoSize = true;
         this.radio_supergroup.Location = new Point(11, 42);
         this.radio_supergroup.Name = "radio_supergroup";
         this.radio_supergroup.Size = new Size(200, 17);
         this.radio_supergroup.TabIndex = 1;
         this.radio_supergroup.TabStop = true;
         this.radio_supergroup.Text = "select the objects of its supergroup";
         this.radio_supergroup.UseVisualStyleBackColor = true;
         // radio_linked
         this.radio_linked.AutoSize = true;
         this.radio_linked.Location = new Point(11, 65);
         this.radio_linked.Name = "radio_linked";
         this.radio_linked.Size = new Size(200, 17);
         this.radio_linked.TabIndex = 2;
         this.radio_linked.TabStop = true;
         this.radio_linked.Text = "select the objects linked to it";
         this.radio_linked.UseVisualStyleBackColor = true;
         // groupBox1
         this.groupBox1.Controls.Add(this.radio_group);
         this.groupBox1.Controls.Add(this.radio_supergroup);
         this.groupBox1.Controls.Add(this.radio_linked);
         this.groupBox1.Location = new Point(150, 132);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new Size(226, 92);
         this.groupBox1.TabIndex = 9;
         this.groupBox1.TabStop = false;
         // btn_Cancel
         this.btn_Cancel.Location = new Point(182, 238);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 10;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(282, 238);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 11;
         this.btn_OK.Text = "Execute";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditKeyObjectRelation
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(396, 276);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.fld_keyObjNr);
         this.Controls.Add(this.fld_keyObjName);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.fld_groupNr);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.fld_supergroupNr);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditKeyObjectRelation";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Execute Function (Key-Object)";
         this.Load += new EventHandler(this.EditKeyObjectRelation_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditKeyObjectRelation(){
         InitializeComponent();
      }

      private void EditKeyObjectRelation_Load(object sender, System.EventArgs e){
         keyObj = Model.selectedObj;
         if (keyObj <= 0){
            MessageBox.Show("please select the key object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
            return;
         }
         fld_keyObjNr.Text = keyObj.ToString();
         fld_keyObjName.Text = Model.objM[keyObj].name;
         fld_groupNr.Text = Model.objM[keyObj].objGroupNr.ToString();
         fld_supergroupNr.Text = Model.objM[keyObj].objGroupNr_S1.ToString();
         // A group number of 0 means the key object has none, so that relation cannot be chosen.
         radio_group.Enabled = Model.objM[keyObj].objGroupNr > 0;
         radio_supergroup.Enabled = Model.objM[keyObj].objGroupNr_S1 > 0;
         // Linked is always enabled and is the default choice.
         radio_linked.Checked = true;
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // Linked is the fallback. The three buttons share groupBox1, so at most one is checked.
         int relation = RELATION_LINKED;
         if (radio_group.Checked){
            relation = RELATION_GROUP;
         }
         if (radio_supergroup.Checked){
            relation = RELATION_SUPERGROUP;
         }
         ExecuteFunction(relation);
         Close();
      }

      /// <summary>
      /// Execute logic: selects every object in use in the given relation to the key object, the
      /// key object included. The key object stays the selected object.
      /// </summary>
      private void ExecuteFunction(int relation){
         int i;
         int grNr = Model.objM[keyObj].objGroupNr;
         int grNr_S1 = Model.objM[keyObj].objGroupNr_S1;
         // Selection is only set here, never cleared, so objects already selected stay selected.
         // The key object counts as related in every relation.
         for (i = 1; i <= Model.lastMicrobe; i++){
            if (!Model.objM[i].inUse){
               continue;
            }
            bool related = (i == keyObj);
            // grNr > 0 keeps a key object without a group from selecting every object whose group
            // is also 0; the supergroup test uses the same guard.
            if (relation == RELATION_GROUP && grNr > 0 && Model.objM[i].objGroupNr == grNr){
               related = true;
            }
            if (relation == RELATION_SUPERGROUP && grNr_S1 > 0 && Model.objM[i].objGroupNr_S1 == grNr_S1){
               related = true;
            }
            if (related){
               Model.objM[i].selected = true;
            }
         }
         if (relation == RELATION_LINKED){
            // Only links between two objects count, and only direct links are followed. A link
            // joining objects 3 and 7 with key 3 selects 7.
            for (i = 1; i <= Model.lastLink; i++){
               if (Model.objK[i].inUse && Model.objK[i].class1 == objectClass.OBJECT && Model.objK[i].class2 == objectClass.OBJECT){
                  int other = 0;
                  if (Model.objK[i].obj1 == keyObj){
                     other = Model.objK[i].obj2;
                  }
                  else if (Model.objK[i].obj2 == keyObj){
                     other = Model.objK[i].obj1;
                  }
                  // other stays 0 when the link does not touch the key object. Other ends that are
                  // not in use are skipped.
                  if (other > 0 && Model.objM[other].inUse){
                     Model.objM[other].selected = true;
                  }
               }
            }
         }
         Model.selectedObj = keyObj;
         Model.UpdateAllViews();
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
