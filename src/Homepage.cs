/*
 * Shows a fixed dialog with the running assembly's name and version, the startup folder and the
 * first README.md found from that folder upward. The constructor builds the controls first, then
 * replaces the label's designer text and fills the read-only box from DocumentLines. The Close
 * button only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Help > sonar Documents (F1): names the program and its version and tells where its
   /// documents are kept on this machine. Nothing is fetched from a network.
   /// </summary>
   public class Homepage : Form {
      private IContainer components = null;
      private Label lbl_Name;
      private TextBox fld_Documents;
      private Button btn_Close;

      protected override void Dispose(bool disposing){
         if (disposing && components != null){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent(){
         this.lbl_Name = new Label();
         this.fld_Documents = new TextBox();
         this.btn_Close = new Button();
         this.SuspendLayout();
         // lbl_Name
         this.lbl_Name.AutoSize = true;
         this.lbl_Name.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.lbl_Name.Location = new Point(17, 12);
         this.lbl_Name.Name = "lbl_Name";
         this.lbl_Name.Size = new Size(120, 16);
         this.lbl_Name.TabIndex = 0;
         this.lbl_Name.Text = "sonar Documents";
         // fld_Documents
         this.fld_Documents.Location = new Point(20, 40);
         this.fld_Documents.Multiline = true;
         this.fld_Documents.Name = "fld_Documents";
         this.fld_Documents.ReadOnly = true;
         this.fld_Documents.ScrollBars = ScrollBars.Both;
         this.fld_Documents.Size = new Size(480, 150);
         this.fld_Documents.TabIndex = 1;
         this.fld_Documents.TabStop = false;
         this.fld_Documents.WordWrap = false;
         // btn_Close
         this.btn_Close.Location = new Point(406, 202);
         this.btn_Close.Name = "btn_Close";
         this.btn_Close.Size = new Size(94, 23);
         this.btn_Close.TabIndex = 2;
         this.btn_Close.Text = "Close";
         this.btn_Close.UseVisualStyleBackColor = true;
         this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
         // Homepage
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(520, 238);
         this.Controls.Add(this.lbl_Name);
         this.Controls.Add(this.fld_Documents);
         this.Controls.Add(this.btn_Close);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Homepage";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " sonar Documents";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public Homepage(){
         InitializeComponent();
         AssemblyName program = Assembly.GetExecutingAssembly().GetName();
         lbl_Name.Text = program.Name + " Documents  (Version " + program.Version.ToString() + ")";
         fld_Documents.Lines = DocumentLines();
      }

      /// <summary>
      /// The program folder and the README.md describing build, start and files: the one in the
      /// program folder, or else the nearest one in a folder above it (the project folder, when
      /// the program runs from its build output).
      /// </summary>
      private static string[] DocumentLines(){
         string folder = Application.StartupPath;
         string readme = null;
         // The search stops at the first hit or after the root, whose Parent is null. From
         // proj/bin/Debug it checks Debug, then bin, then proj, and so on.
         for (DirectoryInfo d = new DirectoryInfo(folder); d != null && readme == null; d = d.Parent){
            string f = Path.Combine(d.FullName, "README.md");
            if (File.Exists(f)){
               readme = f;
            }
         }
         // Each heading line is followed by its value, indented by three spaces.
         return new string[] {
            "program folder :",
            "   " + folder,
            "description (build, start, files) :",
            "   " + (readme != null ? readme : "README.md was not found in the program folder or above it"),
         };
      }

      private void btn_Close_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
