/*
 * Shows the program's About box. The constructor builds the labels and the OK button, then
 * replaces the name and version texts with those of the running assembly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Help > About sonar: the program's name and version, as the assembly gives them.
   /// </summary>
   public class AboutSonar : Form {
      private IContainer components = null;
      private Label lbl_Name;
      private Label lbl_Version;
      private Label lbl_Purpose;
      private Label lbl_Documents;
      private Button btn_OK;

      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent(){
         this.lbl_Name = new Label();
         this.lbl_Version = new Label();
         this.lbl_Purpose = new Label();
         this.lbl_Documents = new Label();
         this.btn_OK = new Button();
         this.SuspendLayout();
         // lbl_Name
         this.lbl_Name.AutoSize = true;
         this.lbl_Name.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.lbl_Name.Location = new Point(20, 16);
         this.lbl_Name.Name = "lbl_Name";
         this.lbl_Name.Size = new Size(70, 24);
         this.lbl_Name.TabIndex = 0;
         this.lbl_Name.Text = "sonar";
         // lbl_Version
         this.lbl_Version.AutoSize = true;
         this.lbl_Version.Location = new Point(22, 50);
         this.lbl_Version.Name = "lbl_Version";
         this.lbl_Version.Size = new Size(60, 13);
         this.lbl_Version.TabIndex = 1;
         this.lbl_Version.Text = "Version";
         // lbl_Purpose
         this.lbl_Purpose.AutoSize = true;
         this.lbl_Purpose.Location = new Point(22, 76);
         this.lbl_Purpose.Name = "lbl_Purpose";
         this.lbl_Purpose.Size = new Size(300, 13);
         this.lbl_Purpose.TabIndex = 2;
         this.lbl_Purpose.Text = "builds and simulates 3D mechanical models";
         // lbl_Documents
         this.lbl_Documents.AutoSize = true;
         this.lbl_Documents.Location = new Point(22, 100);
         this.lbl_Documents.Name = "lbl_Documents";
         this.lbl_Documents.Size = new Size(300, 13);
         this.lbl_Documents.TabIndex = 3;
         this.lbl_Documents.Text = "documents: Help > sonar Documents... (F1)";
         // btn_OK
         this.btn_OK.DialogResult = DialogResult.OK;
         this.btn_OK.Location = new Point(258, 132);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(80, 23);
         this.btn_OK.TabIndex = 4;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         // AboutSonar
         this.AcceptButton = this.btn_OK;
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.btn_OK;
         this.ClientSize = new Size(356, 170);
         this.Controls.Add(this.lbl_Name);
         this.Controls.Add(this.lbl_Version);
         this.Controls.Add(this.lbl_Purpose);
         this.Controls.Add(this.lbl_Documents);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AboutSonar";
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = " About sonar";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public AboutSonar(){
         InitializeComponent();
         // This must come after InitializeComponent, because the labels are created there and are
         // null until then.
         AssemblyName program = Assembly.GetExecutingAssembly().GetName();
         lbl_Name.Text = program.Name;
         lbl_Version.Text = "Version " + program.Version.ToString();
      }
   }
}
