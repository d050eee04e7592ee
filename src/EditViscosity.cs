/*
 * Shows and edits the viscosity settings kept in Model.modelParam, and separately links an object
 * to the nearby spheres of one group. On Load the stored values are copied into the controls. OK
 * passes both text fields to SetViscosity and closes only if it returns true; Cancel closes
 * without storing anything. The static Attach needs no form: it scans Model.objM and creates
 * NORMAL links through Model.objK[0], then sets the function and constant on the record at
 * Model.lastLink.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace sonar{

   /// <summary>
   /// Editor of the model's ideal viscosity (modelParam.viscosity_*), and the attachment of a
   /// viscous material (a group of spheres) to an object.
   /// </summary>
   public class EditViscosity : Form {
      private IContainer components = null;
      private Label label20;
      private Label label1;
      private Label label2;
      private Label label3;
      private Label label4;
      private Label lbl_Unit_Viscosity;
      private CheckBox checkbox_activation;
      private TextBox fld_viscosity;
      private CheckBox checkBox_normal;
      private CheckBox checkBox_tangential;
      private ComboBox combo_areaCalcMethod;
      private ComboBox combo_distCalcMethod;
      private TextBox fld_distMax;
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
         this.label4 = new Label();
         this.lbl_Unit_Viscosity = new Label();
         this.checkbox_activation = new CheckBox();
         this.fld_viscosity = new TextBox();
         this.checkBox_normal = new CheckBox();
         this.checkBox_tangential = new CheckBox();
         this.combo_areaCalcMethod = new ComboBox();
         this.combo_distCalcMethod = new ComboBox();
         this.fld_distMax = new TextBox();
         this.btn_OK = new Button();
         this.btn_Cancel = new Button();
         this.SuspendLayout();
         // label20
         this.label20.AutoSize = true;
         this.label20.Location = new Point(17, 12);
         this.label20.Name = "label20";
         this.label20.Size = new Size(360, 26);
         this.label20.TabIndex = 0;
         this.label20.Text = "purpose : ideal viscosity, damping the relative motion of objects\n"
                           + "that are closer than the max. distance";
         // checkbox_activation
         this.checkbox_activation.AutoSize = true;
         this.checkbox_activation.Location = new Point(20, 50);
         this.checkbox_activation.Name = "checkbox_activation";
         this.checkbox_activation.Size = new Size(83, 17);
         this.checkbox_activation.TabIndex = 1;
         this.checkbox_activation.Text = "switched on";
         this.checkbox_activation.UseVisualStyleBackColor = true;
         // label1
         this.label1.AutoSize = true;
         this.label1.Location = new Point(17, 82);
         this.label1.Name = "label1";
         this.label1.Size = new Size(100, 13);
         this.label1.TabIndex = 2;
         this.label1.Text = "dyn. viscosity .........";
         // fld_viscosity
         this.fld_viscosity.Location = new Point(190, 79);
         this.fld_viscosity.Name = "fld_viscosity";
         this.fld_viscosity.Size = new Size(100, 20);
         this.fld_viscosity.TabIndex = 3;
         // lbl_Unit_Viscosity
         this.lbl_Unit_Viscosity.AutoSize = true;
         this.lbl_Unit_Viscosity.Location = new Point(296, 82);
         this.lbl_Unit_Viscosity.Name = "lbl_Unit_Viscosity";
         this.lbl_Unit_Viscosity.Size = new Size(40, 13);
         this.lbl_Unit_Viscosity.TabIndex = 4;
         this.lbl_Unit_Viscosity.Text = "[Pa s]";
         // checkBox_normal
         this.checkBox_normal.AutoSize = true;
         this.checkBox_normal.Location = new Point(190, 105);
         this.checkBox_normal.Name = "checkBox_normal";
         this.checkBox_normal.Size = new Size(120, 17);
         this.checkBox_normal.TabIndex = 5;
         this.checkBox_normal.Text = "normal direction";
         this.checkBox_normal.UseVisualStyleBackColor = true;
         // checkBox_tangential
         this.checkBox_tangential.AutoSize = true;
         this.checkBox_tangential.Location = new Point(190, 128);
         this.checkBox_tangential.Name = "checkBox_tangential";
         this.checkBox_tangential.Size = new Size(120, 17);
         this.checkBox_tangential.TabIndex = 6;
         this.checkBox_tangential.Text = "tangential direction";
         this.checkBox_tangential.UseVisualStyleBackColor = true;
         // label2
         this.label2.AutoSize = true;
         this.label2.Location = new Point(17, 157);
         this.label2.Name = "label2";
         this.label2.Size = new Size(120, 13);
         this.label2.TabIndex = 7;
         this.label2.Text = "area calculation .........";
         // combo_areaCalcMethod
         this.combo_areaCalcMethod.DropDownStyle = ComboBoxStyle.DropDownList;
         this.combo_areaCalcMethod.FormattingEnabled = true;
         this.combo_areaCalcMethod.Items.AddRange(new object[] {
            "from distance",
            "distance at contact area",
            "distance at contact line"});
         this.combo_areaCalcMethod.Location = new Point(190, 154);
         this.combo_areaCalcMethod.Name = "combo_areaCalcMethod";
         this.combo_areaCalcMethod.Size = new Size(160, 21);
         this.combo_areaCalcMethod.TabIndex = 8;
         // label3
         this.label3.AutoSize = true;
         this.label3.Location = new Point(17, 184);
         this.label3.Name = "label3";
         this.label3.Size = new Size(120, 13);
         this.label3.TabIndex = 9;
         this.label3.Text = "distance calculation ....";
         // combo_distCalcMethod
         this.combo_distCalcMethod.DropDownStyle = ComboBoxStyle.DropDownList;
         this.combo_distCalcMethod.FormattingEnabled = true;
         this.combo_distCalcMethod.Items.AddRange(new object[] {
            "from surface",
            "from rigid body"});
         this.combo_distCalcMethod.Location = new Point(190, 181);
         this.combo_distCalcMethod.Name = "combo_distCalcMethod";
         this.combo_distCalcMethod.Size = new Size(160, 21);
         this.combo_distCalcMethod.TabIndex = 10;
         // label4
         this.label4.AutoSize = true;
         this.label4.Location = new Point(17, 211);
         this.label4.Name = "label4";
         this.label4.Size = new Size(120, 13);
         this.label4.TabIndex = 11;
         this.label4.Text = "max. distance ..........";
         // fld_distMax
         this.fld_distMax.Location = new Point(190, 208);
         this.fld_distMax.Name = "fld_distMax";
         this.fld_distMax.Size = new Size(100, 20);
         this.fld_distMax.TabIndex = 12;
         // btn_Cancel
         this.btn_Cancel.Location = new Point(156, 246);
         this.btn_Cancel.Name = "btn_Cancel";
         this.btn_Cancel.Size = new Size(94, 23);
         this.btn_Cancel.TabIndex = 13;
         this.btn_Cancel.Text = "Cancel";
         this.btn_Cancel.UseVisualStyleBackColor = true;
         this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
         // btn_OK
         this.btn_OK.Location = new Point(256, 246);
         this.btn_OK.Name = "btn_OK";
         this.btn_OK.Size = new Size(94, 23);
         this.btn_OK.TabIndex = 14;
         this.btn_OK.Text = "OK";
         this.btn_OK.UseVisualStyleBackColor = true;
         this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
         // EditViscosity
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(372, 284);
         this.ControlBox = false;
         this.Controls.Add(this.label20);
         this.Controls.Add(this.checkbox_activation);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.fld_viscosity);
         this.Controls.Add(this.lbl_Unit_Viscosity);
         this.Controls.Add(this.checkBox_normal);
         this.Controls.Add(this.checkBox_tangential);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.combo_areaCalcMethod);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.combo_distCalcMethod);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.fld_distMax);
         this.Controls.Add(this.btn_Cancel);
         this.Controls.Add(this.btn_OK);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "EditViscosity";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = " Edit Viscosity";
         this.Load += new EventHandler(this.EditViscosity_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public EditViscosity(){
         InitializeComponent();
      }

      private void EditViscosity_Load(object sender, System.EventArgs e){
         checkbox_activation.Checked = Model.modelParam.viscosity_active;
         fld_viscosity.Text = Model.modelParam.viscosity_Const.ToString();
         checkBox_normal.Checked = Model.modelParam.viscosity_Normal;
         checkBox_tangential.Checked = Model.modelParam.viscosity_Tangential;
         // The stored method numbers must be valid SelectedIndex values, -1 to 2 here and -1 to 1
         // for the next combo, or setting the index throws.
         combo_areaCalcMethod.SelectedIndex = Model.modelParam.viscosity_areaCalcMethod;
         combo_distCalcMethod.SelectedIndex = Model.modelParam.viscosity_distCalcMethod;
         fld_distMax.Text = Model.modelParam.viscosity_distMax.ToString();
      }

      private void btn_OK_Click(object sender, System.EventArgs e){
         // On false the dialog stays open with the typed text, so the user can correct it and
         // press OK again.
         if (SetViscosity(fld_viscosity.Text, fld_distMax.Text)){
            Close();
         }
      }

      /// <summary>
      /// OK logic: stores the viscosity, the max. distance and the dialog's switches and methods. A
      /// value that is not a number, or is negative, is refused with a message and nothing is
      /// stored.
      /// </summary>
      public bool SetViscosity(string viscosityText, string distMaxText){
         double viscosity, distMax;
         // Both checks finish before anything is stored, so a bad max. distance also leaves the
         // viscosity unchanged. Zero passes, and parsing follows the current culture's number
         // format.
         if (!double.TryParse(viscosityText, out viscosity) || viscosity < 0.0){
            MessageBox.Show("wrong input in field 'dyn. viscosity'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         if (!double.TryParse(distMaxText, out distMax) || distMax < 0.0){
            MessageBox.Show("wrong input in field 'max. distance'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         Model.modelParam.viscosity_Const = viscosity;
         Model.modelParam.viscosity_distMax = distMax;
         Model.modelParam.viscosity_active = checkbox_activation.Checked;
         Model.modelParam.viscosity_Normal = checkBox_normal.Checked;
         Model.modelParam.viscosity_Tangential = checkBox_tangential.Checked;
         // SelectedIndex -1 means nothing was chosen, and the stored method is then kept.
         if (combo_areaCalcMethod.SelectedIndex >= 0){
            Model.modelParam.viscosity_areaCalcMethod = combo_areaCalcMethod.SelectedIndex;
         }
         if (combo_distCalcMethod.SelectedIndex >= 0){
            Model.modelParam.viscosity_distCalcMethod = combo_distCalcMethod.SelectedIndex;
         }
         return true;
      }

      private void btn_Cancel_Click(object sender, System.EventArgs e){
         Close();
      }

      /// <summary>
      /// Links object oNr to every sphere of the viscous material group ViscousGroupNr lying near
      /// it, as Draht.Attach ties wire ends to an object: one NORMAL link per sphere, anchored at
      /// the sphere's centre, with the sphere's own normal link constant. Always returns true.
      /// </summary>
      public static bool Attach(int ViscousGroupNr, int oNr){
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
         // Only the objects present now are visited, so links made below add nothing to visit.
         int lastM = Model.lastMicrobe;
         // Index 0 is never visited, and neither is the object itself, an unused record or a
         // sphere of another group.
         for (int m = 1; m <= lastM; m++){
            if (m != oNr && Model.objM[m].inUse && Model.objM[m].objGroupNr == ViscousGroupNr){
               double d = Model.calc3D.Distance_Point_Point(Model.objM[oNr].bPt, Model.objM[m].bPt);
               // A sphere counts as near when its distance is less than the object's size plus
               // twice the sphere's size.
               if (d < Model.objM[oNr].objSize + 2.0 * Model.objM[m].objSize){
                  double kcNormLink = Model.objM[m].getConst_NormalLink(m);
                  // A non-positive constant is raised to 0.0001, so the link has a stiffness.
                  if (kcNormLink <= 0){
                     kcNormLink = 0.0001;
                  }
                  ext3D B = Model.objM[m].bPt;
                  // Both ends are objects, and the link's point is the sphere's centre B, not a
                  // point on the target object.
                  bool ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
                  // The function and constant are written only when creation succeeded, and they
                  // go to the record at Model.lastLink.
                  if (ok){
                     Model.objK[Model.lastLink].fct = linkFunction.DEFAULT_FUNCTION;
                     Model.objK[Model.lastLink].kc = kcNormLink;
                  }
               }
            }
         }
         // The result is true whether or not any sphere was near enough to be linked.
         return true;
      }
   }
}
