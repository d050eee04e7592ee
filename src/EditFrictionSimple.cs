/*
 * A fixed dialog that shows the model's global static and sliding friction coefficients and writes
 * edited values back into Model.modelParam. On load it copies both coefficients into the text
 * fields and shows the friction switch as read-only text. OK runs SetFriction and closes only when
 * both values pass; Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the model's global friction coefficients (modelParam.global_friction_static and
   /// global_friction_sliding). Whether friction is switched on stays with the Ext. Forces menu.
   /// </summary>
   public class EditFrictionSimple : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private TextBox fld_mue1;
      private TextBox fld_mue2;
      private TextBox fld_frictionActiv;
      private Button btn_OK;
      private Button btn_Cancel;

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
         this.fld_mue1 = new TextBox();
         this.fld_mue2 = new TextBox();
         this.fld_frictionActiv = new TextBox();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(360, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : friction coefficients of all objects without a friction rule\n"
                           + "(switched on and off in the menu Ext. Forces)";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 57);
         this.label1.Name = "label1";
         this.label1.Size = new Size(170, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "static friction coefficient (µ0) .........";
         // fld_mue1
         this.fld_mue1.Location = new Point(220, 54);
         this.fld_mue1.Name = "fld_mue1";
         this.fld_mue1.Size = new Size(100, 20);
         this.fld_mue1.TabIndex = 2;
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(17, 83);
         this.label2.Name = "label2";
         this.label2.Size = new Size(170, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "sliding friction coefficient (µ) .........";
         // fld_mue2
         this.fld_mue2.Location = new Point(220, 80);
         this.fld_mue2.Name = "fld_mue2";
         this.fld_mue2.Size = new Size(100, 20);
         this.fld_mue2.TabIndex = 4;
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(17, 109);
         this.label3.Name = "label3";
         this.label3.Size = new Size(170, 13);
         this.label3.TabIndex = 5;
         this.label3.Text = "friction .................................";
         // fld_frictionActiv
         this.fld_frictionActiv.Location = new Point(220, 106);
         this.fld_frictionActiv.Name = "fld_frictionActiv";
         this.fld_frictionActiv.ReadOnly = true;
         this.fld_frictionActiv.Size = new Size(100, 20);
         this.fld_frictionActiv.TabIndex = 6;
         this.fld_frictionActiv.TabStop = false;
         // btn_Cancel
         this.btn_Cancel.Location = new Point(126, 144);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 7;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(226, 144);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 8;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditFrictionSimple
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(392, 182);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.fld_mue1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.fld_mue2);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.fld_frictionActiv);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditFrictionSimple";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Global Friction";
         this.Load += new EventHandler(this.EditFrictionSimple_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditFrictionSimple(){
         InitializeComponent();
      }

      private void EditFrictionSimple_Load(object sender, System.EventArgs e){
         fld_mue1.Text = Model.modelParam.global_friction_static.ToString();
         fld_mue2.Text = Model.modelParam.global_friction_sliding.ToString();
         // frictionActiv is only displayed here; nothing in this dialog writes it.
         if (Model.modelParam.frictionActiv){
            fld_frictionActiv.Text = "enabled";
         }
         else{
            fld_frictionActiv.Text = "disabled";
         }
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // A refused value keeps the dialog open so the field can be corrected.
         if (SetFriction(fld_mue1.Text, fld_mue2.Text)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: stores both coefficients. A field that is not a number, or is negative, is
      /// refused with a message and nothing is stored.
      /// </summary>
      public bool SetFriction(string mue1Text, string mue2Text){
         double mue1, mue2;
         // The static field is checked first, so with both fields wrong only its message appears;
         // 0 is accepted, while -0.1 or "abc" is refused.
         if (!double.TryParse(mue1Text, out mue1) || mue1 < 0.0){
            MessageBox.Show("wrong input in field 'static friction coefficient'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         if (!double.TryParse(mue2Text, out mue2) || mue2 < 0.0){
            MessageBox.Show("wrong input in field 'sliding friction coefficient'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         // Both values are written only after both have passed, so a refusal never leaves one
         // coefficient changed and the other not.
         Model.modelParam.global_friction_static = mue1;
         Model.modelParam.global_friction_sliding = mue2;
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
