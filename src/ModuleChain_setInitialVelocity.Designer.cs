namespace sonar
{
    partial class ModuleChain_setInitialVelocity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fld_velocity = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radio_clockwise = new System.Windows.Forms.RadioButton();
            this.radio_counterclockwise = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(85, 183);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(108, 24);
            this.btn_cancel.TabIndex = 12;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(199, 183);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 24);
            this.btn_ok.TabIndex = 11;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "[m/s]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 52);
            this.label2.TabIndex = 9;
            this.label2.Text = "Purpose :\r\n· Startup a closed chain with an initial velocity.\r\n· Set Direction of " +
                "Rotation in the Front View.\r\n· Set \'0\' to stop a running chain.";
            // 
            // fld_velocity
            // 
            this.fld_velocity.Location = new System.Drawing.Point(85, 107);
            this.fld_velocity.Name = "fld_velocity";
            this.fld_velocity.Size = new System.Drawing.Size(108, 20);
            this.fld_velocity.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Abs. Velocity";
            // 
            // radio_clockwise
            // 
            this.radio_clockwise.AutoSize = true;
            this.radio_clockwise.Location = new System.Drawing.Point(199, 137);
            this.radio_clockwise.Name = "radio_clockwise";
            this.radio_clockwise.Size = new System.Drawing.Size(72, 17);
            this.radio_clockwise.TabIndex = 13;
            this.radio_clockwise.TabStop = true;
            this.radio_clockwise.Text = "clockwise";
            this.radio_clockwise.UseVisualStyleBackColor = true;
            // 
            // radio_counterclockwise
            // 
            this.radio_counterclockwise.AutoSize = true;
            this.radio_counterclockwise.Location = new System.Drawing.Point(85, 137);
            this.radio_counterclockwise.Name = "radio_counterclockwise";
            this.radio_counterclockwise.Size = new System.Drawing.Size(108, 17);
            this.radio_counterclockwise.TabIndex = 14;
            this.radio_counterclockwise.TabStop = true;
            this.radio_counterclockwise.Text = "counterclockwise";
            this.radio_counterclockwise.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Rotation";
            // 
            // ModuleChain_setInitialVelocity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 221);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.radio_counterclockwise);
            this.Controls.Add(this.radio_clockwise);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fld_velocity);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleChain_setInitialVelocity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Chain Veocity";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ModuleChain_setInitialVelocity_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fld_velocity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radio_clockwise;
        private System.Windows.Forms.RadioButton radio_counterclockwise;
        private System.Windows.Forms.Label label4;
    }
}
