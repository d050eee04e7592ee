/*
 * A fixed, topmost dialog asks for a link number, checks it against Model.lastLink when the text
 * field loses focus, and on OK hands it to Model.pushSelectedLink and repaints the view windows.
 * The accepted number is kept in LinkNr, which the field's Leave handler writes and the OK handler
 * reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace sonar
{
    public class SelectLink : System.Windows.Forms.Form
    {
        #region designer
        private System.ComponentModel.IContainer components;
        #endregion

        #region declarations
        private System.Windows.Forms.Label txt_range;
        private System.Windows.Forms.TextBox fld_objNr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Link number accepted by the most recent focus-leave check. Zero means nothing was
        /// accepted, and in that case OK does nothing.
        /// </summary>
        private int LinkNr;
        #endregion

        #region Dispose
        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region designer generated code
        /// <summary>
        /// Designer layout. The field's Leave handler and both button Click handlers are wired
        /// here. ControlBox is false, so the title bar shows no close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_range = new System.Windows.Forms.Label();
            this.fld_objNr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_range
            // 
            this.txt_range.AutoSize = true;
            this.txt_range.Location = new System.Drawing.Point(98, 74);
            this.txt_range.Name = "txt_range";
            this.txt_range.Size = new System.Drawing.Size(31, 13);
            this.txt_range.TabIndex = 126;
            this.txt_range.Text = "[888]";
            // 
            // fld_objNr
            // 
            this.fld_objNr.Location = new System.Drawing.Point(100, 50);
            this.fld_objNr.Name = "fld_objNr";
            this.fld_objNr.Size = new System.Drawing.Size(97, 20);
            this.fld_objNr.TabIndex = 125;
            this.fld_objNr.Text = "888";
            this.fld_objNr.Leave += new System.EventHandler(this.fld_objNr_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "object number ; ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 13);
            this.label1.TabIndex = 123;
            this.label1.Text = "purpose : select a link by its link number.";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 24);
            this.btnCancel.TabIndex = 122;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(203, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 121;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // SelectLink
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
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectLink";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Select Link";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectLink_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region constructors
        public SelectLink()
        {
            InitializeComponent();
            LinkNr = 0;
        }
        #endregion

        #region methods
            #region events
            private void SelectLink_Load(object sender, System.EventArgs e)
            {
                // Shows the accepted range, e.g. lastLink = 12 displays "[1..12]".
                if (Model.lastLink > 0)
                {
                    txt_range.Text = "[1.." + Model.lastLink.ToString() + "]";
                }
                else txt_range.Text = "no links available";

                // Clears the design-time text and puts the caret in the field so typing can start
                // at once.
                fld_objNr.Text = "";
                fld_objNr.Focus();
                fld_objNr.Select();
            }

            private void btn_Cancel_Click(object sender, System.EventArgs e)
            {
                Close();
            }

            /// <summary>
            /// Leave on the field runs before this Click, so LinkNr is already validated. If
            /// no valid number is held, nothing is pushed and the dialog stays open.
            /// </summary>
            private void btn_OK_Click(object sender, System.EventArgs e)
            {
                Model.lastZeigerType = zeigerType.LINK_ZEIGER;          // update the key stroke action plane
                if (LinkNr <= 0) return;
                Model.pushSelectedLink(LinkNr);

                Close();
                // Repaints windows 0 through lastViewWindow inclusive so the new selection shows.
                // This runs after Close.
                for (int i = 0; i <= Model.lastViewWindow; i++)
                {
                    Model.viewWindow[i].Invalidate();
                }
            }

            /// <summary>
            /// Unless focus goes to Cancel, every object is deselected even when the entry is
            /// rejected. Valid numbers run from 1 to lastLink. With no links, every number is refused.
            /// </summary>
            private void fld_objNr_Leave(object sender, System.EventArgs e)
            {
                int Nr;

                // Moving focus to Cancel skips the check, so the user can leave without getting a
                // message box.
                if (this.ActiveControl == btnCancel) return;

                Model.DeselectAll();
                // Reset before parsing, so a bad or out-of-range entry leaves zero behind rather
                // than an older valid number.
                LinkNr = 0;

                if (int.TryParse(fld_objNr.Text, out Nr))
                {
                    if (Nr > Model.lastLink || Nr <= 0)
                    {
                        MessageBox.Show("please enter an existing link number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else LinkNr = Nr;
                }
                else MessageBox.Show("please enter an integer value", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            #endregion events
        #endregion methods
    }//+class
}//+namespace
