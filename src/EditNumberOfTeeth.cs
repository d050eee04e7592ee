/*
 * Asks for a whole number and writes it to Model.ZZ. On load, the current ZZ is shown. OK hands
 * the text to SetNumberOfTeeth and closes only if it is accepted. Cancel writes 1 and closes, so
 * leaving by either button sets ZZ to 1 or more.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Asks for the number of teeth of a ring shape and leaves it in Model.ZZ, which
   /// Sketch > Concatenate partial contour reads right after the dialog closes.
   /// </summary>
   public class EditNumberOfTeeth : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private TextBox fld_numberOfTeeth;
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
         this.fld_numberOfTeeth = new TextBox();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(330, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : the selected partial contour (one tooth) is copied around\n"
                           + "the origin until the ring has this number of teeth";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 57);
         this.label1.Name = "label1";
         this.label1.Size = new Size(120, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "number of teeth ..........";
         // fld_numberOfTeeth
         this.fld_numberOfTeeth.Location = new Point(190, 54);
         this.fld_numberOfTeeth.Name = "fld_numberOfTeeth";
         this.fld_numberOfTeeth.Size = new Size(80, 20);
         this.fld_numberOfTeeth.TabIndex = 2;
         // btn_Cancel
         this.btn_Cancel.Location = new Point(90, 92);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 3;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(190, 92);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(80, 23);
         this.btn_OK.TabIndex = 4;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditNumberOfTeeth
         this.AcceptButton = this.btn_OK;
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(362, 130);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.fld_numberOfTeeth);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditNumberOfTeeth";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Number of Teeth";
         this.Load += new EventHandler(this.EditNumberOfTeeth_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditNumberOfTeeth(){
         InitializeComponent();
      }

      /// <summary>
      /// A ZZ of 0 or less is shown as 1; for example, ZZ = -2 shows "1".
      /// </summary>
      private void EditNumberOfTeeth_Load(object sender, System.EventArgs e){
         // The last number given is offered again.
         fld_numberOfTeeth.Text = (Model.ZZ > 1 ? Model.ZZ : 1).ToString();
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // On false the dialog stays open with the entered text.
         if (SetNumberOfTeeth(fld_numberOfTeeth.Text)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: sets Model.ZZ. A text that is not a whole number of at least 1 is refused with a
      /// message and ZZ is left as it is.
      /// </summary>
      public bool SetNumberOfTeeth(string text){
         int n;
         // "0", "3.5" and an empty text are all refused, while "12" sets ZZ to 12.
         if (!int.TryParse(text, out n) || n < 1){
            MessageBox.Show("wrong input in field 'number of teeth'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         Model.ZZ = n;
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         // The caller goes on with ZZ; one tooth makes no copies.
         Model.ZZ = 1;
         Close();
      }
   }
}
