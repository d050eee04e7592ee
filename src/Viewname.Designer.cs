using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : System.Windows.Forms.Form
    {
        /// <summary>
        /// The context menus are created with the components container, so disposing the container
        /// also releases them.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Viewname));
            this.btnZero = new System.Windows.Forms.Button();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.contextMenu_Views = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextMenuViews_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuViews_FixObject = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuViews_UnfixAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenu2_Views_Reset = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_BlankOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu2_ = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Duplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu2_Views_Rotation = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Position = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Rotate2Null = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Resize = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_Mirror = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu2_Views_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_PrismContour = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_ExtPointCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SelectObj = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SelectGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SelectSupergroup = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_ShowObj = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_ShowGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_ShowSupergroup = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SameName = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SameMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_SameDensity = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_ExtForces = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Views_FixedInSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Show_ActiveObj = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Show_PassiveOb = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu2_Show_noInteraction = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Views.SuspendLayout();
            this.contextMenu2_Views.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnZero
            // 
            this.btnZero.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnZero.Cursor = System.Windows.Forms.Cursors.No;
            this.btnZero.Enabled = false;
            this.btnZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZero.Location = new System.Drawing.Point(-2, -2);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(23, 23);
            this.btnZero.TabIndex = 0;
            this.btnZero.UseVisualStyleBackColor = false;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(269, 21);
            this.vScrollBar1.Maximum = 10000;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(18, 222);
            this.vScrollBar1.TabIndex = 2;
            this.vScrollBar1.Value = 5000;
            this.vScrollBar1.MouseLeave += new System.EventHandler(this.vScrollBar1_MouseLeave);
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(21, 244);
            this.hScrollBar1.Maximum = 10000;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(248, 18);
            this.hScrollBar1.TabIndex = 3;
            this.hScrollBar1.Value = 5000;
            this.hScrollBar1.MouseLeave += new System.EventHandler(this.hScrollBar1_MouseLeave);
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // contextMenu_Views
            // 
            this.contextMenu_Views.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuViews_Edit,
            this.ContextMenuViews_FixObject,
            this.ContextMenuViews_UnfixAll});
            this.contextMenu_Views.Name = "contextMenuStrip1";
            this.contextMenu_Views.Size = new System.Drawing.Size(127, 70);
            // 
            // ContextMenuViews_Edit
            // 
            this.ContextMenuViews_Edit.Name = "ContextMenuViews_Edit";
            this.ContextMenuViews_Edit.Size = new System.Drawing.Size(126, 22);
            this.ContextMenuViews_Edit.Text = "Edit...";
            this.ContextMenuViews_Edit.Click += new System.EventHandler(this.ContextMenu_Edit_Click);
            // 
            // ContextMenuViews_FixObject
            // 
            this.ContextMenuViews_FixObject.Name = "ContextMenuViews_FixObject";
            this.ContextMenuViews_FixObject.Size = new System.Drawing.Size(126, 22);
            this.ContextMenuViews_FixObject.Text = "Fix Object";
            this.ContextMenuViews_FixObject.Click += new System.EventHandler(this.ContextMenuViews_FixObject_Click);
            // 
            // ContextMenuViews_UnfixAll
            // 
            this.ContextMenuViews_UnfixAll.Name = "ContextMenuViews_UnfixAll";
            this.ContextMenuViews_UnfixAll.Size = new System.Drawing.Size(126, 22);
            this.ContextMenuViews_UnfixAll.Text = "Unfix All";
            this.ContextMenuViews_UnfixAll.Click += new System.EventHandler(this.ContextMenuViews_UnfixAll_Click);
            // 
            // contextMenu2_Views
            // 
            this.contextMenu2_Views.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu2_Views_Reset,
            this.contextMenu2_Views_BlankOthers,
            this.toolStripMenuItem2,
            this.contextMenu2_,
            this.selectToolStripMenuItem,
            this.showToolStripMenuItem});
            this.contextMenu2_Views.Name = "contextMenu2_Views";
            this.contextMenu2_Views.Size = new System.Drawing.Size(159, 120);
            this.contextMenu2_Views.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu2_Views_Opening);
            // 
            // contextMenu2_Views_Reset
            // 
            this.contextMenu2_Views_Reset.Name = "contextMenu2_Views_Reset";
            this.contextMenu2_Views_Reset.Size = new System.Drawing.Size(158, 22);
            this.contextMenu2_Views_Reset.Text = "Disable \'Show\'";
            this.contextMenu2_Views_Reset.Click += new System.EventHandler(this.contextMenu2_Views_Reset_Click);
            // 
            // contextMenu2_Views_BlankOthers
            // 
            this.contextMenu2_Views_BlankOthers.Name = "contextMenu2_Views_BlankOthers";
            this.contextMenu2_Views_BlankOthers.Size = new System.Drawing.Size(158, 22);
            this.contextMenu2_Views_BlankOthers.Text = "Blank All Others";
            this.contextMenu2_Views_BlankOthers.Click += new System.EventHandler(this.contextMenu2_Views_BlankOthers_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(155, 6);
            // 
            // contextMenu2_
            // 
            this.contextMenu2_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu2_Views_Cut,
            this.contextMenu2_Views_Copy,
            this.contextMenu2_Views_Paste,
            this.contextMenu2_Views_Clear,
            this.contextMenu2_Views_Duplicate,
            this.toolStripSeparator1,
            this.contextMenu2_Views_Rotation,
            this.contextMenu2_Views_Position,
            this.contextMenu2_Views_Rotate2Null,
            this.contextMenu2_Views_Resize,
            this.contextMenu2_Views_Mirror,
            this.toolStripSeparator2,
            this.contextMenu2_Views_Properties,
            this.contextMenu2_Views_PrismContour,
            this.contextMenu2_Views_ExtPointCurve});
            this.contextMenu2_.Name = "contextMenu2_";
            this.contextMenu2_.Size = new System.Drawing.Size(158, 22);
            this.contextMenu2_.Text = "Edit";
            // 
            // contextMenu2_Views_Cut
            // 
            this.contextMenu2_Views_Cut.Name = "contextMenu2_Views_Cut";
            this.contextMenu2_Views_Cut.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Cut.Text = "Cut";
            this.contextMenu2_Views_Cut.Click += new System.EventHandler(this.contextMenu2_Views_Cut_Click);
            // 
            // contextMenu2_Views_Copy
            // 
            this.contextMenu2_Views_Copy.Name = "contextMenu2_Views_Copy";
            this.contextMenu2_Views_Copy.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Copy.Text = "Copy";
            this.contextMenu2_Views_Copy.Click += new System.EventHandler(this.contextMenu2_Views_Copy_Click);
            // 
            // contextMenu2_Views_Paste
            // 
            this.contextMenu2_Views_Paste.Name = "contextMenu2_Views_Paste";
            this.contextMenu2_Views_Paste.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Paste.Text = "Paste";
            this.contextMenu2_Views_Paste.Click += new System.EventHandler(this.contextMenu2_Views_Paste_Click);
            // 
            // contextMenu2_Views_Clear
            // 
            this.contextMenu2_Views_Clear.Name = "contextMenu2_Views_Clear";
            this.contextMenu2_Views_Clear.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Clear.Text = "Clear";
            this.contextMenu2_Views_Clear.Click += new System.EventHandler(this.contextMenu2_Views_Clear_Click);
            // 
            // contextMenu2_Views_Duplicate
            // 
            this.contextMenu2_Views_Duplicate.Name = "contextMenu2_Views_Duplicate";
            this.contextMenu2_Views_Duplicate.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Duplicate.Text = "Duplicate";
            this.contextMenu2_Views_Duplicate.Click += new System.EventHandler(this.contextMenu2_Views_Duplicate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(194, 6);
            // 
            // contextMenu2_Views_Rotation
            // 
            this.contextMenu2_Views_Rotation.Name = "contextMenu2_Views_Rotation";
            this.contextMenu2_Views_Rotation.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Rotation.Text = "Rotate...";
            this.contextMenu2_Views_Rotation.Click += new System.EventHandler(this.contextMenu2_Views_Rotation_Click);
            // 
            // contextMenu2_Views_Position
            // 
            this.contextMenu2_Views_Position.Name = "contextMenu2_Views_Position";
            this.contextMenu2_Views_Position.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Position.Text = "Rotation and Position...";
            this.contextMenu2_Views_Position.Click += new System.EventHandler(this.contextMenu2_Views_Position_Click);
            // 
            // contextMenu2_Views_Rotate2Null
            // 
            this.contextMenu2_Views_Rotate2Null.Name = "contextMenu2_Views_Rotate2Null";
            this.contextMenu2_Views_Rotate2Null.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Rotate2Null.Text = "Reset all Rotations";
            this.contextMenu2_Views_Rotate2Null.Click += new System.EventHandler(this.contextMenu2_Views_Rotate2Null_Click);
            // 
            // contextMenu2_Views_Resize
            // 
            this.contextMenu2_Views_Resize.Name = "contextMenu2_Views_Resize";
            this.contextMenu2_Views_Resize.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Resize.Text = "Resize...";
            this.contextMenu2_Views_Resize.Click += new System.EventHandler(this.contextMenu2_Views_Resize_Click);
            // 
            // contextMenu2_Views_Mirror
            // 
            this.contextMenu2_Views_Mirror.Name = "contextMenu2_Views_Mirror";
            this.contextMenu2_Views_Mirror.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Mirror.Text = "Mirror...";
            this.contextMenu2_Views_Mirror.Click += new System.EventHandler(this.contextMenu2_Views_Mirror_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(194, 6);
            // 
            // contextMenu2_Views_Properties
            // 
            this.contextMenu2_Views_Properties.Name = "contextMenu2_Views_Properties";
            this.contextMenu2_Views_Properties.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_Properties.Text = "Properties...";
            this.contextMenu2_Views_Properties.Click += new System.EventHandler(this.contextMenu2_Views_Properties_Click);
            // 
            // contextMenu2_Views_PrismContour
            // 
            this.contextMenu2_Views_PrismContour.Name = "contextMenu2_Views_PrismContour";
            this.contextMenu2_Views_PrismContour.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_PrismContour.Text = "Prism Contour...";
            this.contextMenu2_Views_PrismContour.Click += new System.EventHandler(this.contextMenu2_Views_PrismContour_Click);
            // 
            // contextMenu2_Views_ExtPointCurve
            // 
            this.contextMenu2_Views_ExtPointCurve.Name = "contextMenu2_Views_ExtPointCurve";
            this.contextMenu2_Views_ExtPointCurve.Size = new System.Drawing.Size(197, 22);
            this.contextMenu2_Views_ExtPointCurve.Text = "External Point Curve...";
            this.contextMenu2_Views_ExtPointCurve.Click += new System.EventHandler(this.contextMenu2_Views_ExtPointCurve_Click);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu2_Views_SelectObj,
            this.contextMenu2_Views_SelectGroup,
            this.contextMenu2_Views_SelectSupergroup});
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.selectToolStripMenuItem.Text = "Select";
            // 
            // contextMenu2_Views_SelectObj
            // 
            this.contextMenu2_Views_SelectObj.Name = "contextMenu2_Views_SelectObj";
            this.contextMenu2_Views_SelectObj.Size = new System.Drawing.Size(174, 22);
            this.contextMenu2_Views_SelectObj.Text = "Object";
            this.contextMenu2_Views_SelectObj.Click += new System.EventHandler(this.contextMenu2_Views_SelectObj_Click);
            // 
            // contextMenu2_Views_SelectGroup
            // 
            this.contextMenu2_Views_SelectGroup.Name = "contextMenu2_Views_SelectGroup";
            this.contextMenu2_Views_SelectGroup.Size = new System.Drawing.Size(174, 22);
            this.contextMenu2_Views_SelectGroup.Text = "Object Group";
            this.contextMenu2_Views_SelectGroup.Click += new System.EventHandler(this.contextMenu2_Views_SelectGroup_Click);
            // 
            // contextMenu2_Views_SelectSupergroup
            // 
            this.contextMenu2_Views_SelectSupergroup.Name = "contextMenu2_Views_SelectSupergroup";
            this.contextMenu2_Views_SelectSupergroup.Size = new System.Drawing.Size(174, 22);
            this.contextMenu2_Views_SelectSupergroup.Text = "Object Supergroup";
            this.contextMenu2_Views_SelectSupergroup.Click += new System.EventHandler(this.contextMenu2_Views_SelectSupergroup_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu2_Views_ShowObj,
            this.contextMenu2_Views_ShowGroup,
            this.contextMenu2_Views_ShowSupergroup,
            this.contextMenu2_Views_SameName,
            this.contextMenu2_Views_SameMaterial,
            this.contextMenu2_Views_SameDensity,
            this.contextMenu2_Views_ExtForces,
            this.contextMenu2_Views_FixedInSpace,
            this.contextMenu2_Show_ActiveObj,
            this.contextMenu2_Show_PassiveOb,
            this.contextMenu2_Show_noInteraction});
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.showToolStripMenuItem.Text = "Show";
            // 
            // contextMenu2_Views_ShowObj
            // 
            this.contextMenu2_Views_ShowObj.Name = "contextMenu2_Views_ShowObj";
            this.contextMenu2_Views_ShowObj.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_ShowObj.Text = "Object";
            this.contextMenu2_Views_ShowObj.Click += new System.EventHandler(this.contextMenu2_Views_ShowObj_Click);
            // 
            // contextMenu2_Views_ShowGroup
            // 
            this.contextMenu2_Views_ShowGroup.Name = "contextMenu2_Views_ShowGroup";
            this.contextMenu2_Views_ShowGroup.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_ShowGroup.Text = "Object Group";
            this.contextMenu2_Views_ShowGroup.Click += new System.EventHandler(this.contextMenu2_Views_ShowGroup_Click);
            // 
            // contextMenu2_Views_ShowSupergroup
            // 
            this.contextMenu2_Views_ShowSupergroup.Name = "contextMenu2_Views_ShowSupergroup";
            this.contextMenu2_Views_ShowSupergroup.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_ShowSupergroup.Text = "Object Supergroup";
            this.contextMenu2_Views_ShowSupergroup.Click += new System.EventHandler(this.contextMenu2_Views_ShowSupergroup_Click);
            // 
            // contextMenu2_Views_SameName
            // 
            this.contextMenu2_Views_SameName.Name = "contextMenu2_Views_SameName";
            this.contextMenu2_Views_SameName.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_SameName.Text = "Same Name";
            this.contextMenu2_Views_SameName.Click += new System.EventHandler(this.contextMenu2_Views_SameName_Click);
            // 
            // contextMenu2_Views_SameMaterial
            // 
            this.contextMenu2_Views_SameMaterial.Name = "contextMenu2_Views_SameMaterial";
            this.contextMenu2_Views_SameMaterial.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_SameMaterial.Text = "Same Material";
            this.contextMenu2_Views_SameMaterial.Click += new System.EventHandler(this.contextMenu2_Views_SameMaterial_Click);
            // 
            // contextMenu2_Views_SameDensity
            // 
            this.contextMenu2_Views_SameDensity.Name = "contextMenu2_Views_SameDensity";
            this.contextMenu2_Views_SameDensity.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_SameDensity.Text = "Same Density";
            this.contextMenu2_Views_SameDensity.Click += new System.EventHandler(this.contextMenu2_Views_SameDensity_Click);
            // 
            // contextMenu2_Views_ExtForces
            // 
            this.contextMenu2_Views_ExtForces.Name = "contextMenu2_Views_ExtForces";
            this.contextMenu2_Views_ExtForces.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_ExtForces.Text = "Objects with external Forces";
            this.contextMenu2_Views_ExtForces.Click += new System.EventHandler(this.contextMenu2_Views_ExtForces_Click_1);
            // 
            // contextMenu2_Views_FixedInSpace
            // 
            this.contextMenu2_Views_FixedInSpace.Name = "contextMenu2_Views_FixedInSpace";
            this.contextMenu2_Views_FixedInSpace.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Views_FixedInSpace.Text = "Objects fixed in Space";
            this.contextMenu2_Views_FixedInSpace.Click += new System.EventHandler(this.contextMenu2_Views_FixedInSpace_Click);
            // 
            // contextMenu2_Show_ActiveObj
            // 
            this.contextMenu2_Show_ActiveObj.Name = "contextMenu2_Show_ActiveObj";
            this.contextMenu2_Show_ActiveObj.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Show_ActiveObj.Text = "Active Objects";
            this.contextMenu2_Show_ActiveObj.Click += new System.EventHandler(this.contextMenu2_Show_ActiveObj_Click);
            // 
            // contextMenu2_Show_PassiveOb
            // 
            this.contextMenu2_Show_PassiveOb.Name = "contextMenu2_Show_PassiveOb";
            this.contextMenu2_Show_PassiveOb.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Show_PassiveOb.Text = "Passive Objects";
            this.contextMenu2_Show_PassiveOb.Click += new System.EventHandler(this.contextMenu2_Show_PassiveOb_Click);
            // 
            // contextMenu2_Show_noInteraction
            // 
            this.contextMenu2_Show_noInteraction.Name = "contextMenu2_Show_noInteraction";
            this.contextMenu2_Show_noInteraction.Size = new System.Drawing.Size(221, 22);
            this.contextMenu2_Show_noInteraction.Text = "Not Interacting Objects";
            this.contextMenu2_Show_noInteraction.Click += new System.EventHandler(this.contextMenu2_Show_noInteraction_Click);
            // 
            // Viewname
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(287, 261);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.btnZero);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Viewname";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormView";
            this.Load += new System.EventHandler(this.FormView_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Viewname_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormView_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Viewname_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Viewname_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Viewname_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Viewname_KeyDown);
            this.contextMenu_Views.ResumeLayout(false);
            this.contextMenu2_Views.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
