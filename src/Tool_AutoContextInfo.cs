using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Small borderless, always-on-top window that follows the mouse in the 2D views and names
    /// what is under it (Model.autoContextTool, shown while Pref_sonar_AutoContextInfo is on). The
    /// first line names the item and its number, the second its kind and name; each setText_
    /// call replaces both lines.
    /// </summary>
    public class Tool_AutoContextInfo : Form
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.CausesValidation = false;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(4, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new System.Drawing.Size(192, 13);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Info;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.CausesValidation = false;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(4, 19);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ShortcutsEnabled = false;
            this.textBox2.Size = new System.Drawing.Size(192, 13);
            this.textBox2.TabIndex = 1;
            this.textBox2.TabStop = false;
            // 
            // Tool_AutoContextInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(200, 36);
            this.ControlBox = false;
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tool_AutoContextInfo";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        public Tool_AutoContextInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The views set Visible on every mouse move; the window must not take the focus from the
        /// view under the mouse.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void SetText(string s1, string s2)
        {
            this.textBox1.Text = s1;
            this.textBox2.Text = s2;
        }

        public void setText_Damper(objectClass oClass, int nr)
        {
            SetText("Damper " + nr.ToString(), Model.dampPtr[nr].name);
        }

        public void setText_Actuator(objectClass oClass, int nr)
        {
            SetText("Actuator " + nr.ToString(), Model.actrPtr[nr].name);
        }

        public void setText_Fixpoint(objectClass oClass, int nr)
        {
            SetText("Fixpoint " + nr.ToString(), Model.objF[nr].name);
        }

        /// <summary>
        /// A particle (MICROBE_SPH) number does not index objM, so only objects show a name.
        /// </summary>
        public void setText_Microbe(objectType oType, int nr, primitiveType pType)
        {
            if (oType == objectType.MICROBE_SPH)
                SetText("Particle " + nr.ToString(), pType.ToString());
            else
                SetText("Object " + nr.ToString() + "  " + Model.objM[nr].name, pType.ToString());
        }

        /// <summary>
        /// nr is the index in Model.groupProp (not the group number).
        /// </summary>
        public void setText_GroupProperty(int nr, primitiveType pType)
        {
            SetText("Group " + Model.groupProp[nr].grpNr.ToString() + "  " + Model.groupProp[nr].grpName,
                    Model.groupProp[nr].grpType.ToString() + " (" + pType.ToString() + ")");
        }

        public void setText_Link(objectClass oClass, int nr, linkType lType)
        {
            SetText("Link " + nr.ToString() + "  " + Model.objK[nr].name, lType.ToString());
        }

        public void setText_Grid(objectClass oClass, int nr, gridType gType)
        {
            SetText("Grid " + nr.ToString(), gType.ToString());
        }

        public void setText_Contour(objectClass oClass, int nr, elementType eType)
        {
            SetText("Contour " + nr.ToString(), eType.ToString());
        }

        public void setText_Element(objectClass oClass, int nr, elementType eType)
        {
            SetText("Element " + nr.ToString(), eType.ToString());
        }

        public void setText_Point(int elemNr, elementType eType, pointType ptType)
        {
            SetText("Point (" + ptType.ToString() + ")", "Element " + elemNr.ToString() + " (" + eType.ToString() + ")");
        }
    }
}
