/*
 * Dialog for choosing one object by its number. On load it shows the valid range
 * 1..Model.lastMicrobe and empties the input. Leaving the input field parses and range-checks the
 * text into objectNr. OK then hands that number to Model.pushSelectedMicrobe and repaints every
 * view window. objectNr is the only state the handlers share, and 0 means no number has been
 * accepted.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace sonar
{
    public class SelectObj : Form
    {
        #region components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fld_objNr;
        private System.Windows.Forms.Label txt_range;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fld_objNr = new System.Windows.Forms.TextBox();
            this.txt_range = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(104, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 24);
            this.btnCancel.TabIndex = 116;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(207, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "purpose : select an object by its object number.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "object number ; ";
            // 
            // fld_objNr
            // 
            this.fld_objNr.Location = new System.Drawing.Point(104, 51);
            this.fld_objNr.Name = "fld_objNr";
            this.fld_objNr.Size = new System.Drawing.Size(97, 20);
            this.fld_objNr.TabIndex = 119;
            this.fld_objNr.Text = "888";
            this.fld_objNr.Leave += new System.EventHandler(this.fld_objNr_Leave);
            // 
            // txt_range
            // 
            this.txt_range.AutoSize = true;
            this.txt_range.Location = new System.Drawing.Point(102, 75);
            this.txt_range.Name = "txt_range";
            this.txt_range.Size = new System.Drawing.Size(31, 13);
            this.txt_range.TabIndex = 120;
            this.txt_range.Text = "[888]";
            // 
            // SelectObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 161);
            this.ControlBox = false;
            this.Controls.Add(this.txt_range);
            this.Controls.Add(this.fld_objNr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectObj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Select Object";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectObj_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #region stuff

        private Int32 objectNr;
        #endregion stuff
        #region init
        public SelectObj()
        {
            InitializeComponent();
            // 0 marks that no number has been accepted yet, which makes OK return without
            // selecting anything.
            this.objectNr = 0;
        }
        private void SelectObj_Load(object sender, EventArgs e)
        {
            if (Model.lastMicrobe > 0)
            {
                // For example, with lastMicrobe 42 the label reads "[1..42]".
                this.txt_range.Text = "[1.." + Model.lastMicrobe.ToString() + "]";
            }
            else
            {
                this.txt_range.Text = "no objects available";
            }
            // Clears the designer's placeholder text so the field starts empty; Focus and Select
            // then put the caret there for typing.
            this.fld_objNr.Text = "";
            this.fld_objNr.Focus();
            this.fld_objNr.Select();
        }
        #endregion init
        #region handler
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // This assignment runs before the objectNr check, so the pointer type changes even
            // when OK returns early.
            Model.lastZeigerType = zeigerType.OBJECT_ZEIGER;
            // Pushes objectNr only when a valid number was accepted; otherwise the dialog stays open.
            // Clicking OK moves focus, so fld_objNr_Leave runs before this.
            if (this.objectNr <= 0)
            {
                return;
            }
            Model.pushSelectedMicrobe(this.objectNr, false);
            this.Close();
            // The bound is inclusive, so lastViewWindow is the index of the last window, not a
            // count.
            for (int i = 0; i <= Model.lastViewWindow; i++)
            {
                Model.viewWindow[i].Invalidate();
            }
        }
        private void fld_objNr_Leave(object sender, EventArgs e)
        {
            // Clears the selection on every leave but one to Cancel, even when the input is rejected,
            // so a later Cancel does not restore it.
            if (this.ActiveControl == btnCancel) return;
            Model.DeselectAll();
            this.objectNr = 0;
            Int32 result;
            if (Int32.TryParse(this.fld_objNr.Text, out result))
            {
                // Out-of-range or unparsable input leaves objectNr at 0.
                if ((result > (Int32)Model.lastMicrobe) || (result <= 0))
                {
                    // With lastMicrobe 10, the inputs 11, 0 and -3 all land here, while 10 is
                    // accepted.
                    MessageBox.Show("please enter an existing object number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.objectNr = result;
                }
            }
            else
            {
                // Reached for non-numeric text, empty text, or values beyond Int32's range.
                MessageBox.Show("please enter an integer value", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion handler
    }
}
