/*
 * A dialog that divides the selected cable elements into shorter ones. On load it shows how many
 * selected cylinders exist. On OK, EnhanceResolution checks the factor and the selection, hands
 * the work to Draht.EnhanceResolution_Wire and refreshes the views. The dialog closes only when
 * that call returns true, so a refused entry leaves it open for correction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Enhances the resolution of the selected cable: every selected cable element (cylinder) is
   /// divided into a number of shorter elements, so the cable's polyline gets more points.
   /// The work is done by Draht.EnhanceResolution_Wire.
   /// </summary>
   public class EditCableResolution : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private TextBox fld_selectedElements;
      private TextBox fld_divideFac;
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
         this.fld_selectedElements = new TextBox();
         this.fld_divideFac = new TextBox();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(380, 39);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : each selected element of a cable (CTR120-linked cylinders)\n"
                           + "is divided into shorter elements; the link constants are scaled\n"
                           + "by the same factor";
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 68);
         this.label1.Name = "label1";
         this.label1.Size = new Size(150, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "selected cable elements ......";
         // fld_selectedElements
         this.fld_selectedElements.Location = new Point(220, 65);
         this.fld_selectedElements.Name = "fld_selectedElements";
         this.fld_selectedElements.ReadOnly = true;
         this.fld_selectedElements.Size = new Size(80, 20);
         this.fld_selectedElements.TabIndex = 2;
         this.fld_selectedElements.TabStop = false;
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(17, 94);
         this.label2.Name = "label2";
         this.label2.Size = new Size(150, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "new elements per element ....";
         // fld_divideFac
         this.fld_divideFac.Location = new Point(220, 91);
         this.fld_divideFac.Name = "fld_divideFac";
         this.fld_divideFac.Size = new Size(80, 20);
         this.fld_divideFac.TabIndex = 4;
         this.fld_divideFac.Text = "2";
         // btn_Cancel
         this.btn_Cancel.Location = new Point(120, 130);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 5;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(220, 130);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(80, 23);
         this.btn_OK.TabIndex = 6;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditCableResolution
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(392, 168);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.fld_selectedElements);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.fld_divideFac);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditCableResolution";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Enhance Cable Resolution";
         this.Load += new EventHandler(this.EditCableResolution_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditCableResolution(){
         InitializeComponent();
      }

      private void EditCableResolution_Load(object sender, System.EventArgs e){
         // The count is taken once, when the dialog loads, and this field is not updated if the
         // selection changes later.
         fld_selectedElements.Text = CountSelectedElements().ToString();
      }

      /// <summary>
      /// Counts the selected cylinders, the elements Draht.EnhanceResolution_Wire divides.
      /// </summary>
      private static int CountSelectedElements(){
         int n = 0;
         // Index 0 of Model.objM is not scanned; the loop runs from 1 through lastMicrobe
         // inclusive.
         for (int i = 1; i <= Model.lastMicrobe; i++){
            // An element counts when either its own primType or its primData.primType is CYLINDER.
            if (Model.objM[i].inUse && Model.objM[i].selected
                && (Model.objM[i].primType == primitiveType.CYLINDER || Model.objM[i].primData.primType == primitiveType.CYLINDER)){
               n++;
            }
         }
         return n;
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         Cursor.Current = Cursors.WaitCursor;
         if (EnhanceResolution(fld_divideFac.Text)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: divides every selected cable element into divideFac elements. A factor that is
      /// not a whole number of at least 2, or a selection without cable elements, is refused with
      /// a message.
      /// </summary>
      public bool EnhanceResolution(string divideFacText){
         int divideFac;
         // For example, "1" parses but is below 2, "2.5" fails the integer parse, and "3" is
         // accepted.
         if (!int.TryParse(divideFacText, out divideFac) || divideFac < 2){
            MessageBox.Show("wrong input in field 'new elements per element'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         // The selection is counted again here rather than read from the load-time field, so a
         // changed selection is still caught.
         if (CountSelectedElements() == 0){
            MessageBox.Show("please select the elements of a cable prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         Draht.EnhanceResolution_Wire(divideFac);
         Model.UpdateAllViews();
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }
   }
}
