/*
 * Provides one 2D projection window onto a 3D model scene. Each instance keeps its view direction,
 * length unit system and grid density, fills its viewData when the form loads, and repaints from
 * the static Model state. FormView_Load takes a view number from a static counter shared by all
 * windows and sets the default origin, scale and tick spacing. FormView_Paint uses Model flags and
 * counts to pick which layers to draw. The direction dispatchers send group-property and element
 * drawing to the front, left-side or top projection, and draw nothing for any other direction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// Static, like the other mouse points declared below, so one value is shared by every open
        /// view window rather than held per window.
        /// </summary>
        public static Point stretchStartMouse;

        public static Point stretchNewMouse;

        /// <summary>
        /// Per-instance point, created empty with the form; the code here does not read it.
        /// </summary>
        public ext3D stretchObj_bPt = new ext3D();

        /// <summary>
        /// Holds this view's number, direction, name, origin, scale, extents and tick settings.
        /// FormView_Load fills it, and every drawing method here reads the origin and scale from
        /// it.
        /// </summary>
        public viewData theViewData = new viewData();

        /// <summary>
        /// Set from the constructor's nr argument. FormView_Load assigns it to
        /// theViewData.viewType, which is the value the dispatchers switch on.
        /// </summary>
        public viewDirection theViewType;

        /// <summary>
        /// Set from the constructor's mp argument; nothing in the drawing code reads it.
        /// </summary>
        public unitSystem_length theUnitSystem_length;

        public int theGridDensity = 0;

        /// <summary>
        /// Both scrollbar-related values start at 50 for a new window.
        /// </summary>
        public int old_hValue = 50;

        public int old_vValue = 50;

        private static Point startMouse;

        private static Point oldMouse;

        private static Point newMouse;

        private static Point startAngPt;

        private bool res;

        /// <summary>
        /// Static counter shared by all Viewname windows. FormView_Load hands out its current value
        /// and advances it; ResetViewNr sets it back to 0.
        /// </summary>
        public static int viewNr;

        /// <summary>
        /// Designer-managed container for the form's components, created by InitializeComponent.
        /// </summary>
        private IContainer components;

        private Button btnZero;

        private VScrollBar vScrollBar1;

        private HScrollBar hScrollBar1;

        /// <summary>
        /// The context menus and their items below are designer-created fields; the code here does
        /// not touch them.
        /// </summary>
        private ContextMenuStrip contextMenu_Views;

        private ToolStripMenuItem ContextMenuViews_Edit;

        private ToolStripMenuItem ContextMenuViews_FixObject;

        private ToolStripMenuItem ContextMenuViews_UnfixAll;

        private ContextMenuStrip contextMenu2_Views;

        private ToolStripMenuItem showToolStripMenuItem;

        private ToolStripMenuItem contextMenu2_Views_ShowGroup;

        private ToolStripMenuItem contextMenu2_Views_ShowSupergroup;

        private ToolStripMenuItem contextMenu2_Views_SameName;

        private ToolStripMenuItem contextMenu2_Views_SameMaterial;

        private ToolStripMenuItem contextMenu2_Views_SameDensity;

        private ToolStripMenuItem contextMenu2_;

        private ToolStripMenuItem contextMenu2_Views_Properties;

        private ToolStripMenuItem contextMenu2_Views_Position;

        private ToolStripMenuItem contextMenu2_Views_PrismContour;

        private ToolStripMenuItem contextMenu2_Views_Resize;

        private ToolStripMenuItem contextMenu2_Views_Mirror;

        private ToolStripMenuItem selectToolStripMenuItem;

        private ToolStripMenuItem contextMenu2_Views_SelectObj;

        private ToolStripMenuItem contextMenu2_Views_SelectGroup;

        private ToolStripMenuItem contextMenu2_Views_SelectSupergroup;

        private ToolStripMenuItem contextMenu2_Views_ShowObj;

        private ToolStripMenuItem contextMenu2_Views_Reset;

        private ToolStripMenuItem contextMenu2_Views_BlankOthers;

        private ToolStripSeparator toolStripMenuItem2;

        private ToolStripMenuItem contextMenu2_Views_ExtPointCurve;

        private ToolStripMenuItem contextMenu2_Views_ExtForces;

        private ToolStripMenuItem contextMenu2_Views_Rotation;

        private ToolStripMenuItem contextMenu2_Views_Cut;

        private ToolStripMenuItem contextMenu2_Views_Copy;

        private ToolStripMenuItem contextMenu2_Views_Paste;

        private ToolStripMenuItem contextMenu2_Views_Clear;

        private ToolStripMenuItem contextMenu2_Views_Duplicate;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem contextMenu2_Views_Rotate2Null;

        private ToolStripMenuItem contextMenu2_Views_FixedInSpace;

        private ToolStripMenuItem contextMenu2_Show_ActiveObj;

        private ToolStripMenuItem contextMenu2_Show_PassiveOb;

        private ToolStripMenuItem contextMenu2_Show_noInteraction;

        /// <summary>
        /// InitializeComponent runs first so the controls exist. The three arguments are only
        /// stored here; theViewData is filled later in FormView_Load, which reads theViewType.
        /// </summary>
        public Viewname(viewDirection nr , unitSystem_length mp , int gd)
        {
            this.InitializeComponent();
            this.theViewType = nr;
            this.theUnitSystem_length = mp;
            this.theGridDensity = gd;
        }

        /// <summary>
        /// Resets only the shared counter. Views that are already loaded keep their numbers, and
        /// the next view to load gets number 0 again.
        /// </summary>
        public void ResetViewNr()
        {
            Viewname.viewNr = 0;
        }

        /// <summary>
        /// Load handler. It numbers and names the view, adapts the controls for the two perspective
        /// kinds, and writes default origin, scale and tick values. The paint methods read these
        /// values, so a view painted before this runs would see unset data.
        /// </summary>
        public void FormView_Load(object sender, EventArgs e)
        {
            // Post-increment written as pre-increment minus one: the view takes the counter's old
            // value and the shared counter moves on. Example: with the counter at 0, this view
            // gets number 0 and the counter becomes 1; the next view loaded gets 1.
            this.theViewData.viewNr = ++Viewname.viewNr - 1;
            this.theViewData.viewType = this.theViewType;
            // The name set here also becomes the window caption at the end of the method. A
            // direction not listed leaves viewName untouched.
            switch (this.theViewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        this.theViewData.viewName = "Front View";
                        break;
                    }
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        this.theViewData.viewName = "Side View Left";
                        break;
                    }
                case viewDirection.SIDE_VIEW_RIGHT:
                    {
                        this.theViewData.viewName = "Side View Right";
                        break;
                    }
                case viewDirection.TOP_VIEW:
                    {
                        this.theViewData.viewName = "Top View";
                        break;
                    }
                case viewDirection.BOTTOM_VIEW:
                    {
                        this.theViewData.viewName = "Bottom View";
                        break;
                    }
                case viewDirection.PERSPECTIVE_VIEWPOINT:
                    {
                        this.theViewData.viewName = "Perspective";
                        // Perspective views hide the zero button. Each scrollbar is moved to the
                        // edge and made 20 pixels longer to fill the space the button frees.
                        this.btnZero.Hide();
                        this.vScrollBar1.Top = 0;
                        this.vScrollBar1.Height += 20;
                        this.hScrollBar1.Left = 0;
                        this.hScrollBar1.Width += 20;
                        break;
                    }
                case viewDirection.PERSPECTIVE_ISOMETRIC:
                    {
                        // Isometric gets the same control layout as the perspective viewpoint;
                        // only the name differs.
                        this.theViewData.viewName = "Isometric";
                        this.btnZero.Hide();
                        this.vScrollBar1.Top = 0;
                        this.vScrollBar1.Height += 20;
                        this.hScrollBar1.Left = 0;
                        this.hScrollBar1.Width += 20;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // A fresh view starts in use at unit scale and scale factor, with empty extents where
            // every min and max is 0.
            this.theViewData.inUse = true;
            this.theViewData.scale = 1.0;
            this.theViewData.scaleFactor = 1.0;
            // The origin sits 160 pixels in on each axis. The projections add scaled model
            // coordinates to these values, so model 0 appears 160 pixels from the reference edge.
            this.theViewData.x0 = (long)160;
            this.theViewData.y0 = (long)160;
            this.theViewData.z0 = (long)160;
            this.theViewData.xMin = 0;
            this.theViewData.yMin = 0;
            this.theViewData.zMin = 0;
            this.theViewData.xMax = 0;
            this.theViewData.yMax = 0;
            this.theViewData.zMax = 0;
            // Tick spacing in model units: main ticks every 1, half ticks every 0.5 and small
            // ticks every 0.1 on all three axes.
            this.theViewData.mainMarkX = 1;
            this.theViewData.mainMarkY = 1;
            this.theViewData.mainMarkZ = 1;
            this.theViewData.halfMarkX = 0.5;
            this.theViewData.halfMarkY = 0.5;
            this.theViewData.halfMarkZ = 0.5;
            this.theViewData.smallMarkX = 0.1;
            this.theViewData.smallMarkY = 0.1;
            this.theViewData.smallMarkZ = 0.1;
            // mainNumber is set to 5 on each axis, alongside the tick spacings above.
            this.theViewData.mainNumberX = 5;
            this.theViewData.mainNumberY = 5;
            this.theViewData.mainNumberZ = 5;
            this.Text = this.theViewData.viewName;
        }

        /// <summary>
        /// Paint handler. Layers are drawn in sequence, so later ones paint over earlier ones.
        /// Nothing is drawn while Model.macroExecution is set; Model.Flag_Zoom switches to a
        /// reduced set of layers.
        /// </summary>
        public void FormView_Paint(object sender, PaintEventArgs e)
        {
            if (!Model.macroExecution)
            {
                if (!Model.Flag_Zoom)
                {
                    // Scales and grid are left out while Model.Flag_Run is set, but the model
                    // content below still draws.
                    if (!Model.Flag_Run)
                    {
                        this.Draw_View_Scale_x(sender, e);
                        this.Draw_View_Scale_y(sender, e);
                        this.Draw_View_Grid(sender, e);
                    }
                    // Microbes and 3D primitives draw if either microbe count is above zero.
                    if (Model.lastMicrobe > 0 || Model.lastMicrobeSPH > 0)
                    {
                        this.Draw_View_Microbes(sender, e);
                        this.DrawView_Primitives_3D(sender, e);
                    }
                    // Elements and their element, contour and point marks need more than one entry
                    // in objED. objF below uses the same threshold.
                    if (Model.objED.Count > 1)
                    {
                        this.Draw_View_Elements(sender, e);
                        Model.drawAllElementMarks();
                        Model.drawAllContourMarks();
                        Model.drawAllElementPointMarks();
                    }
                    if (Model.objF.Count > 1)
                    {
                        this.Draw_View_Fixpoints(sender, e);
                        Model.drawAllFixpointMarks();
                    }
                    // Whether link lines are shown depends on the user preference. Math springs
                    // and link marks draw whenever any link exists.
                    if (Model.lastLink > 0)
                    {
                        if (Model.Pref_displayLinksInViews)
                        {
                            this.Draw_View_Links(sender, e);
                        }
                        this.Draw_View_MathSprings(sender, e);
                        Model.drawAllLinkMarks();
                    }
                    // Group properties are drawn after links, so tension and compression coils
                    // appear over the link layer.
                    if (Model.lastGroupProperty > 0)
                    {
                        this.Draw_View_GroupProperties(sender, e);
                    }
                    if (Model.lastActuator > 0)
                    {
                        this.Draw_View_Actuators(sender, e);
                    }
                    if (Model.lastDamper > 0)
                    {
                        this.Draw_View_Dampers(sender, e);
                    }
                }
                else
                {
                    bool flagRun = Model.Flag_Run;
                    // During zoom only microbes and elements are redrawn: no scales, grid,
                    // primitives, marks, fixpoints or links.
                    if (Model.lastMicrobe > 0 || Model.lastMicrobeSPH > 0)
                    {
                        this.Draw_View_Microbes(sender, e);
                    }
                    if (Model.objED.Count > 1)
                    {
                        this.Draw_View_Elements(sender, e);
                    }
                }
            }

        }

        /// <summary>
        /// Sends group-property drawing to the projection for this view's direction. Right side,
        /// bottom, perspective, isometric and any other value draw nothing.
        /// </summary>
        public void Draw_View_GroupProperties(object sender, PaintEventArgs e)
        {
            switch (this.theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        this.Draw_GroupProp_FrontView(sender, e);
                        return;
                    }
                case viewDirection.SIDE_VIEW_RIGHT:
                case viewDirection.BOTTOM_VIEW:
                case viewDirection.PERSPECTIVE_VIEWPOINT:
                case viewDirection.PERSPECTIVE_ISOMETRIC:
                    {
                        return;
                    }
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        this.Draw_GroupProp_SideViewLeft(sender, e);
                        return;
                    }
                case viewDirection.TOP_VIEW:
                    {
                        this.Draw_GroupProp_TopView(sender, e);
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Draws spring group properties as seen from the left: model z becomes screen x and model
        /// y becomes flipped screen y. For each in-use group property it scans microbes
        /// 1..lastMicrobe. For each microbe in that group it builds the spring in the microbe's
        /// local frame from primData.basisPt and topPt, maps every point through RT and bPt, then
        /// projects it.
        /// </summary>
        private void Draw_GroupProp_SideViewLeft(object sender, PaintEventArgs e)
        {
            int propIndex;
            int objIndex;
            int windings;
            int pointCount;
            int pointIndex;
            int coilIndex;
            double diameter;
            double pitch;
            double length;
            double radius;
            double angle;
            double angleStep;
            ext3D basisPt;
            ext3D topPt;
            ext3D springStart;
            ext3D springEnd;
            ext3D pt = new ext3D();
            // The clip rectangle starts at (20, 20) and keeps the form's full width and height, so
            // nothing drawn here reaches the 20-pixel band along the left and top edges.
            Rectangle bounds = base.Bounds;
            bounds.X = 20;
            bounds.Y = 20;
            // pen is only a holder. Each group property sets it to either the black or the magenta
            // pen below.
            Pen pen = new Pen(Color.Black);
            Pen normalPen = new Pen(Color.Black);
            Pen selectedPen = new Pen(Color.Magenta);
            Graphics graphics = e.Graphics;
            graphics.SetClip(bounds);
            // The form height is used to flip screen y, so larger model y appears higher in the
            // window.
            long height = (long)this.Bounds.Height;
            // Each full turn of a coil or end ring is drawn with 64 straight segments.
            int segments = 64;
            long z0 = this.theViewData.z0;
            long y0 = this.theViewData.y0;
            // Model units to pixels: view scale times Model.ppi divided by Model.inch. Example: if
            // ppi / inch is 4 and scale is 2, pixelScale is 8, and a point at z = 10 lands 80
            // pixels right of z0.
            double pixelScale = this.theViewData.scale * (double)Model.ppi / Model.inch;
            // Group properties are indexed from 1 to lastGroupProperty. Entries not in use are
            // skipped.
            for (propIndex = 1; propIndex <= Model.lastGroupProperty; propIndex++)
            {
                if (Model.groupProp[propIndex].inUse)
                {
                    // A selected group property is drawn in magenta, others in black; the choice
                    // holds for every microbe of that group.
                    if (Model.groupProp[propIndex].selected)
                    {
                        pen = selectedPen;
                    }
                    else
                    {
                        pen = normalPen;
                    }
                    // Every microbe whose objGroupNr matches this group number gets its own
                    // spring, so a group with three members draws three springs.
                    int grpNr = Model.groupProp[propIndex].grpNr;
                    for (objIndex = 1; objIndex <= Model.lastMicrobe; objIndex++)
                    {
                        if (Model.objM[objIndex].objGroupNr == grpNr)
                        {
                            // Only the two spring types produce output. Any other group type
                            // leaves the microbe without a drawing here.
                            groupType grpType = Model.groupProp[propIndex].grpType;
                            if (grpType == groupType.GROUP_SPRING_MATH_TENSION)
                            {
                                // For the tension spring, dVar1, dVar2, dVar3 and iVar1 are read
                                // as diameter, pitch, overall length and winding count.
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                // Centres the coiled part within the overall length. Example:
                                // length 10, 4 windings and pitch 1.5 give a coil of 6. The coil
                                // then starts 2 above basisPt.z and ends 8 above it, leaving a
                                // straight leg of 2 at each end.
                                springStart.z = basisPt.z + 0.5 * (length - (double)windings * pitch);
                                springEnd.z = springStart.z + (double)windings * pitch;
                                // 64 samples per winding. The array also needs room for the
                                // basisPt and springStart anchors and the topPt anchor, hence
                                // pointCount + 3.
                                pointCount = segments * windings;
                                // Half the diameter, passed through float precision before use.
                                radius = (float)(0.5 * diameter);
                                angle = 0;
                                // A full turn (2π) divided into 64 equal angle steps.
                                angleStep = 6.2831853071795862 / (double)segments;
                                // Layout: slot 0 is basisPt, slot 1 springStart, slots 2 to
                                // pointCount + 1 the helix samples, and slot pointCount + 2 topPt.
                                Point[] helixPoints = new Point[pointCount + 3];
                                // Each point follows the same chain: transform with the microbe's
                                // RT, add its bPt offset, then project to pixels.
                                pt = Model.objM[objIndex].RT.TransformCoord(basisPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                // The left side view puts model z on screen x, measured from the
                                // view's z0 origin.
                                helixPoints[0].X = (int)((double)z0 + pixelScale * pt.z);
                                // Screen y = height − (y0 + pixelScale · y). Example: height 400,
                                // y0 160, pixelScale 8 and y = 5 give 400 − 200 = 200.
                                helixPoints[0].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                pt = Model.objM[objIndex].RT.TransformCoord(springStart);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[1].X = (int)((double)z0 + pixelScale * pt.z);
                                helixPoints[1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                // The angle advances one step before each sample, so sample i is
                                // at angle i · 2π / 64 and height springStart.z + i · windings ·
                                // pitch / pointCount. The last sample reaches springEnd.z after
                                // exactly windings turns.
                                for (pointIndex = 1; pointIndex <= pointCount; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)pointIndex * (double)windings * pitch / (double)pointCount;
                                    // The helix is built around springStart's x and y in local
                                    // coordinates and only then transformed, so it turns and moves
                                    // with the microbe.
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    // Sample i goes to slot i + 1, after the two start anchors.
                                    helixPoints[pointIndex + 1].X = (int)((double)z0 + pixelScale * pt.z);
                                    helixPoints[pointIndex + 1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                // The loop last wrote slot pointCount + 1; that slot is
                                // overwritten here with the projected end anchor springEnd.
                                pt = Model.objM[objIndex].RT.TransformCoord(springEnd);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 1].X = (int)((double)z0 + pixelScale * pt.z);
                                helixPoints[pointCount + 1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                // topPt fills the final slot, so the polyline ends with a straight
                                // leg up to the object's top point.
                                pt = Model.objM[objIndex].RT.TransformCoord(topPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 2].X = (int)((double)z0 + pixelScale * pt.z);
                                helixPoints[pointCount + 2].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                // One connected polyline: leg from basisPt, helix, leg to topPt.
                                graphics.DrawLines(pen, helixPoints);
                            }
                            else if (grpType == groupType.GROUP_SPRING_MATH_COMPRESSION)
                            {
                                // The compression spring reads the same four values. Its coil
                                // starts at basisPt.z and spans the given length, with an end ring
                                // at basisPt.z and another at topPt.z.
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                springStart.z = basisPt.z;
                                springEnd.z = topPt.z;
                                // 64 samples per winding for the coil. With 0 windings, coilPoints
                                // is empty and only the two rings are drawn.
                                pointCount = segments * windings;
                                radius = (float)(0.5 * diameter);
                                angleStep = 6.2831853071795862 / (double)segments;
                                // circlePoints holds one ring at a time and is refilled for the
                                // second ring; coilPoints holds the coil samples.
                                Point[] circlePoints = new Point[segments];
                                Point[] coilPoints = new Point[pointCount];
                                angle = 0;
                                // First ring at the base height, centred on springStart's x and y.
                                // Its 64 points start one step past angle 0 and end at a full
                                // turn.
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)z0 + pixelScale * pt.z);
                                    circlePoints[pointIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                graphics.DrawLines(pen, circlePoints);
                                // The angle is reset so the second ring starts at the same angular
                                // position as the first.
                                angle = 0;
                                // Second ring at springEnd.z (taken from topPt.z), still centred
                                // on springStart's x and y.
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springEnd.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)z0 + pixelScale * pt.z);
                                    circlePoints[pointIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                graphics.DrawLines(pen, circlePoints);
                                // The angle is reset again so the coil starts in phase with the
                                // rings.
                                angle = 0;
                                // The coil angle keeps turning at 64 steps per winding while z
                                // climbs by length / pointCount per sample, so sample k sits at
                                // springStart.z + k · length / pointCount. Example: length 8 and 2
                                // windings give 128 samples 0.0625 apart, the last at 7.9375.
                                for (coilIndex = 0; coilIndex < pointCount; coilIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)coilIndex * (length / (double)pointCount);
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    coilPoints[coilIndex].X = (int)((double)z0 + pixelScale * pt.z);
                                    coilPoints[coilIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                // Graphics.DrawLines needs at least two points. Zero windings
                                // therefore skip the coil, while one winding already gives 64
                                // points.
                                if (pointCount > 1)
                                {
                                    graphics.DrawLines(pen, coilPoints);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same spring drawing as the left side view, but projected for the front: model x goes to
        /// screen x around x0, and flipped model y goes to screen y around y0. It has the same
        /// group and microbe scan, the same colour rule and the same tension and compression
        /// geometry, so changes to one projection usually belong in all three.
        /// </summary>
        private void Draw_GroupProp_FrontView(object sender, PaintEventArgs e)
        {
            int propIndex;
            int objIndex;
            int windings;
            int pointCount;
            int pointIndex;
            int coilIndex;
            double diameter;
            double pitch;
            double length;
            double radius;
            double angle;
            double angleStep;
            ext3D basisPt;
            ext3D topPt;
            ext3D springStart;
            ext3D springEnd;
            ext3D pt = new ext3D();
            Rectangle bounds = base.Bounds;
            bounds.X = 20;
            bounds.Y = 20;
            Pen pen = new Pen(Color.Black);
            Pen normalPen = new Pen(Color.Black);
            Pen selectedPen = new Pen(Color.Magenta);
            Graphics graphics = e.Graphics;
            // Same clip as the other projections: drawing starts 20 pixels in from the left and
            // top edges.
            graphics.SetClip(bounds);
            long height = (long)this.Bounds.Height;
            // 64 segments per full turn here too; changing it in one projection but not the others
            // would make the views show different resolutions.
            int segments = 64;
            long x0 = this.theViewData.x0;
            long y0 = this.theViewData.y0;
            // Example: with ppi / inch of 4 and scale 1, pixelScale is 4, so a point at x = 25
            // sits 100 pixels right of x0.
            double pixelScale = this.theViewData.scale * (double)Model.ppi / Model.inch;
            for (propIndex = 1; propIndex <= Model.lastGroupProperty; propIndex++)
            {
                if (Model.groupProp[propIndex].inUse)
                {
                    if (Model.groupProp[propIndex].selected)
                    {
                        pen = selectedPen;
                    }
                    else
                    {
                        pen = normalPen;
                    }
                    // The group number links this property to its member microbes; members are
                    // found by a full scan of objM rather than by a lookup.
                    int grpNr = Model.groupProp[propIndex].grpNr;
                    for (objIndex = 1; objIndex <= Model.lastMicrobe; objIndex++)
                    {
                        if (Model.objM[objIndex].objGroupNr == grpNr)
                        {
                            groupType grpType = Model.groupProp[propIndex].grpType;
                            // Tension springs: a helix centred in the overall length, with
                            // straight legs out to basisPt and topPt.
                            if (grpType == groupType.GROUP_SPRING_MATH_TENSION)
                            {
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                // Example: length 12, 5 windings and pitch 2 give a coil of 10,
                                // starting 1 above basisPt.z and ending 11 above it.
                                springStart.z = basisPt.z + 0.5 * (length - (double)windings * pitch);
                                springEnd.z = springStart.z + (double)windings * pitch;
                                pointCount = segments * windings;
                                radius = (float)(0.5 * diameter);
                                angle = 0;
                                angleStep = 6.2831853071795862 / (double)segments;
                                // pointCount + 3 slots: two start anchors, the samples, and topPt.
                                // The last sample's slot is later reused for springEnd.
                                Point[] helixPoints = new Point[pointCount + 3];
                                pt = Model.objM[objIndex].RT.TransformCoord(basisPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                // The front view puts model x on screen x; model z is computed but
                                // does not affect the projection.
                                helixPoints[0].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[0].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                pt = Model.objM[objIndex].RT.TransformCoord(springStart);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[1].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                // Sample i sits at angle i · 2π / 64 and height springStart.z + i
                                // · windings · pitch / pointCount.
                                for (pointIndex = 1; pointIndex <= pointCount; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)pointIndex * (double)windings * pitch / (double)pointCount;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    helixPoints[pointIndex + 1].X = (int)((double)x0 + pixelScale * pt.x);
                                    helixPoints[pointIndex + 1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                // Replaces the last helix sample in slot pointCount + 1 with the
                                // projected end anchor before topPt fills the final slot.
                                pt = Model.objM[objIndex].RT.TransformCoord(springEnd);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 1].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[pointCount + 1].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                pt = Model.objM[objIndex].RT.TransformCoord(topPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 2].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[pointCount + 2].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                // Leg, helix and leg are drawn as one polyline in the pen chosen
                                // for this group property.
                                graphics.DrawLines(pen, helixPoints);
                            }
                            else if (grpType == groupType.GROUP_SPRING_MATH_COMPRESSION)
                            {
                                // Compression springs: two end rings and a coil spanning the
                                // length from basisPt.z.
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                springStart.z = basisPt.z;
                                springEnd.z = topPt.z;
                                pointCount = segments * windings;
                                radius = (float)(0.5 * diameter);
                                angleStep = 6.2831853071795862 / (double)segments;
                                Point[] circlePoints = new Point[segments];
                                Point[] coilPoints = new Point[pointCount];
                                angle = 0;
                                // Base ring: 64 points around springStart's x and y at
                                // springStart.z, each transformed and projected like the helix
                                // samples.
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    circlePoints[pointIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                // Each ring is drawn as its own polyline, separate from the coil.
                                graphics.DrawLines(pen, circlePoints);
                                angle = 0;
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    // The second ring's height comes from springEnd.z, which was
                                    // set from topPt.z.
                                    pt.z = springEnd.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    circlePoints[pointIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                graphics.DrawLines(pen, circlePoints);
                                angle = 0;
                                // Coil samples advance by one angle step and by length /
                                // pointCount in z each.
                                for (coilIndex = 0; coilIndex < pointCount; coilIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)coilIndex * (length / (double)pointCount);
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    coilPoints[coilIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    coilPoints[coilIndex].Y = (int)((double)height - ((double)y0 + pixelScale * pt.y));
                                }
                                // Guard for the DrawLines minimum of two points when there are no
                                // windings.
                                if (pointCount > 1)
                                {
                                    graphics.DrawLines(pen, coilPoints);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws spring group properties seen from above: model x becomes screen x around x0, and
        /// model z becomes screen y around z0 without flipping, so larger z appears lower in the
        /// window. The scan, colour rule and tension and compression geometry match the other two
        /// projections.
        /// </summary>
        private void Draw_GroupProp_TopView(object sender, PaintEventArgs e)
        {
            int propIndex;
            int objIndex;
            int windings;
            int pointCount;
            int pointIndex;
            int coilIndex;
            double diameter;
            double pitch;
            double length;
            double radius;
            double angle;
            double angleStep;
            ext3D basisPt;
            ext3D topPt;
            ext3D springStart;
            ext3D springEnd;
            ext3D pt = new ext3D();
            Rectangle bounds = base.Bounds;
            bounds.X = 20;
            bounds.Y = 20;
            Pen pen = new Pen(Color.Black);
            Pen normalPen = new Pen(Color.Black);
            Pen selectedPen = new Pen(Color.Magenta);
            Graphics graphics = e.Graphics;
            graphics.SetClip(bounds);
            // Unlike the other two projections, no form height is read here because screen y is
            // not flipped.
            int segments = 64;
            long x0 = this.theViewData.x0;
            long z0 = this.theViewData.z0;
            // Same pixel scale as the other projections: view scale times Model.ppi divided by
            // Model.inch.
            double pixelScale = this.theViewData.scale * (double)Model.ppi / Model.inch;
            for (propIndex = 1; propIndex <= Model.lastGroupProperty; propIndex++)
            {
                if (Model.groupProp[propIndex].inUse)
                {
                    if (Model.groupProp[propIndex].selected)
                    {
                        pen = selectedPen;
                    }
                    else
                    {
                        pen = normalPen;
                    }
                    int grpNr = Model.groupProp[propIndex].grpNr;
                    for (objIndex = 1; objIndex <= Model.lastMicrobe; objIndex++)
                    {
                        if (Model.objM[objIndex].objGroupNr == grpNr)
                        {
                            groupType grpType = Model.groupProp[propIndex].grpType;
                            // Tension springs, with the same centring of the coil inside the
                            // overall length as the front and side views.
                            if (grpType == groupType.GROUP_SPRING_MATH_TENSION)
                            {
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                // Example: length 6, 2 windings and pitch 2 give a coil of 4, so
                                // springStart.z is basisPt.z + 1 and springEnd.z is basisPt.z + 5.
                                springStart.z = basisPt.z + 0.5 * (length - (double)windings * pitch);
                                springEnd.z = springStart.z + (double)windings * pitch;
                                // 64 samples per winding; 3 windings give 192 samples in a
                                // 195-slot array.
                                pointCount = segments * windings;
                                radius = (float)(0.5 * diameter);
                                angle = 0;
                                angleStep = 6.2831853071795862 / (double)segments;
                                // Same slot layout as the other projections: basisPt, springStart,
                                // samples, then topPt.
                                Point[] helixPoints = new Point[pointCount + 3];
                                pt = Model.objM[objIndex].RT.TransformCoord(basisPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[0].X = (int)((double)x0 + pixelScale * pt.x);
                                // Screen y = z0 + pixelScale · z. Example: z0 160, pixelScale 8
                                // and z = 5 give y = 200, so the spring's axis shows as a line
                                // running down the window.
                                helixPoints[0].Y = (int)((double)z0 + pixelScale * pt.z);
                                pt = Model.objM[objIndex].RT.TransformCoord(springStart);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[1].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[1].Y = (int)((double)z0 + pixelScale * pt.z);
                                // Because the helix rises along local z, seen from above with no
                                // rotation it spreads vertically on screen while circling in x.
                                for (pointIndex = 1; pointIndex <= pointCount; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)pointIndex * (double)windings * pitch / (double)pointCount;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    helixPoints[pointIndex + 1].X = (int)((double)x0 + pixelScale * pt.x);
                                    helixPoints[pointIndex + 1].Y = (int)((double)z0 + pixelScale * pt.z);
                                }
                                // springEnd replaces the last sample, as in the other projections.
                                pt = Model.objM[objIndex].RT.TransformCoord(springEnd);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 1].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[pointCount + 1].Y = (int)((double)z0 + pixelScale * pt.z);
                                pt = Model.objM[objIndex].RT.TransformCoord(topPt);
                                pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                helixPoints[pointCount + 2].X = (int)((double)x0 + pixelScale * pt.x);
                                helixPoints[pointCount + 2].Y = (int)((double)z0 + pixelScale * pt.z);
                                // Single polyline in the group's pen: base leg, helix, top leg.
                                graphics.DrawLines(pen, helixPoints);
                            }
                            else if (grpType == groupType.GROUP_SPRING_MATH_COMPRESSION)
                            {
                                // Compression springs: rings at both end heights plus a coil over
                                // the given length.
                                diameter = Model.groupProp[propIndex].dVar1;
                                pitch = Model.groupProp[propIndex].dVar2;
                                length = Model.groupProp[propIndex].dVar3;
                                windings = Model.groupProp[propIndex].iVar1;
                                basisPt = Model.objM[objIndex].primData.basisPt;
                                topPt = Model.objM[objIndex].primData.topPt;
                                springStart = basisPt;
                                springEnd = topPt;
                                springStart.z = basisPt.z;
                                springEnd.z = topPt.z;
                                // Zero windings give an empty coil array, which the guard below
                                // skips.
                                pointCount = segments * windings;
                                radius = (float)(0.5 * diameter);
                                angleStep = 6.2831853071795862 / (double)segments;
                                Point[] circlePoints = new Point[segments];
                                Point[] coilPoints = new Point[pointCount];
                                angle = 0;
                                // Base ring projected from above; it maps its y sample to nothing,
                                // so it appears as a flat stroke in x unless RT turns it.
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    circlePoints[pointIndex].Y = (int)((double)z0 + pixelScale * pt.z);
                                }
                                graphics.DrawLines(pen, circlePoints);
                                angle = 0;
                                // Top ring at springEnd.z; with no rotation it appears below the
                                // base ring on screen when topPt.z exceeds basisPt.z.
                                for (pointIndex = 0; pointIndex < segments; pointIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springEnd.z;
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    circlePoints[pointIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    circlePoints[pointIndex].Y = (int)((double)z0 + pixelScale * pt.z);
                                }
                                graphics.DrawLines(pen, circlePoints);
                                angle = 0;
                                // The coil climbs by length / pointCount per sample in z, which is
                                // screen y in this view.
                                for (coilIndex = 0; coilIndex < pointCount; coilIndex++)
                                {
                                    angle += angleStep;
                                    pt.x = springStart.x + radius * Math.Cos(angle);
                                    pt.y = springStart.y + radius * Math.Sin(angle);
                                    pt.z = springStart.z + (double)coilIndex * (length / (double)pointCount);
                                    pt.inUse = true;
                                    pt = Model.objM[objIndex].RT.TransformCoord(pt);
                                    pt.x = pt.x + Model.objM[objIndex].bPt.x;
                                    pt.y = pt.y + Model.objM[objIndex].bPt.y;
                                    pt.z = pt.z + Model.objM[objIndex].bPt.z;
                                    coilPoints[coilIndex].X = (int)((double)x0 + pixelScale * pt.x);
                                    coilPoints[coilIndex].Y = (int)((double)z0 + pixelScale * pt.z);
                                }
                                // Skips DrawLines when there are fewer than two coil points.
                                if (pointCount > 1)
                                {
                                    graphics.DrawLines(pen, coilPoints);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends element drawing to the projection for this view's direction, with the same cases
        /// as Draw_View_GroupProperties. Front, left side and top draw; every other direction
        /// returns without drawing.
        /// </summary>
        public void Draw_View_Elements(object sender, PaintEventArgs e)
        {
            switch (this.theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        this.Draw_Elements_FrontView(sender, e);
                        return;
                    }
                // Right side, bottom, perspective and isometric views show no elements through
                // this path.
                case viewDirection.SIDE_VIEW_RIGHT:
                case viewDirection.BOTTOM_VIEW:
                case viewDirection.PERSPECTIVE_VIEWPOINT:
                case viewDirection.PERSPECTIVE_ISOMETRIC:
                    {
                        return;
                    }
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        this.Draw_Elements_SideViewLeft(sender, e);
                        return;
                    }
                case viewDirection.TOP_VIEW:
                    {
                        this.Draw_Elements_TopView(sender, e);
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }
    }
}
