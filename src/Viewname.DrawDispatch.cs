/*
 * Routes each paint event to the drawing routine for the current view direction in
 * theViewData.viewType, and draws sphere microbes in isometric projection. Each public Draw_View_*
 * method is a dispatcher that switches on the view type, and a view type with no case draws
 * nothing for that kind of object. For actuators and dampers, free objects are drawn before linked
 * ones, so linked drawings land on top where they overlap. The isometric routine takes its origin
 * and zoom from theViewData and walks the microbe array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form

    {

        /// <summary>
        /// Among these dispatchers, only the microbe one has a PERSPECTIVE_ISOMETRIC case, so in
        /// that view every other object kind is left undrawn.
        /// </summary>
        public void Draw_View_Microbes(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW: { Draw_Microbes_FrontView(sender, e); break; }
                case viewDirection.SIDE_VIEW_LEFT: { Draw_Microbes_SideViewLeft(sender, e); break; }
                case viewDirection.TOP_VIEW: { Draw_Microbes_TopView(sender, e); break; }
                case viewDirection.PERSPECTIVE_ISOMETRIC: { Draw_Microbes_Isometric(sender, e); break; }
            }
        }

        /// <summary>
        /// The free-then-linked order in each case decides which drawing ends up on top.
        /// </summary>
        public void Draw_View_Actuators(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        Draw_Actuators_Free_FrontView(sender, e);
                        Draw_Actuators_Linked_FrontView(sender, e);
                        break;
                    }
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        Draw_Actuators_Free_SideViewLeft(sender, e);
                        Draw_Actuators_Linked_SideViewLeft(sender, e);
                        break;
                    }
                case viewDirection.TOP_VIEW:
                    {
                        Draw_Actuators_Free_TopView(sender, e);
                        Draw_Actuators_Linked_TopView(sender, e);
                        break;
                    }
            }
        }

        public void Draw_View_Dampers(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        Draw_Dampers_Free_FrontView(sender, e);
                        Draw_Dampers_Linked_FrontView(sender, e);
                        break;
                    }
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        Draw_Dampers_Free_SideViewLeft(sender, e);
                        Draw_Dampers_Linked_SideViewLeft(sender, e);
                        break;
                    }
                case viewDirection.TOP_VIEW:
                    {
                        Draw_Dampers_Free_TopView(sender, e);
                        Draw_Dampers_Linked_TopView(sender, e);
                        break;
                    }
            }
        }

        public void Draw_View_Fixpoints(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW: { Draw_Fixpoints_FrontView(sender, e); break; }
                case viewDirection.SIDE_VIEW_LEFT: { Draw_Fixpoints_SideViewLeft(sender, e); break; }
                case viewDirection.TOP_VIEW: { Draw_Fixpoints_TopView(sender, e); break; }
            }
        }

        public void Draw_View_Links(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW: { Draw_Links_FrontView(sender, e); break; }
                case viewDirection.SIDE_VIEW_LEFT: { Draw_Links_SideViewLeft(sender, e); break; }
                case viewDirection.TOP_VIEW: { Draw_Links_TopView(sender, e); break; }
            }
        }

        public void Draw_View_MathSprings(Object sender, PaintEventArgs e)
        {
            switch (theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW: { Draw_MathSprings_FrontView(sender, e); break; }
                case viewDirection.SIDE_VIEW_LEFT: { Draw_MathSprings_SideViewLeft(sender, e); break; }
                case viewDirection.TOP_VIEW: { Draw_MathSprings_TopView(sender, e); break; }
            }
        }

        private void Draw_Microbes_Isometric(Object sender, PaintEventArgs e)
        {
            int t, xscr, yscr, diam;
            long xO, yO;

            double scale;
            double sqrt32, half, x, y, z, diamm;

            Graphics g = e.Graphics;
            int isHeight = this.Bounds.Height;
            Pen thePen = new Pen(Color.Black);

            xO = theViewData.x0;
            yO = theViewData.y0;
            // Converts model units to pixels. For example, a view scale of 2 with Model.ppi 96 and
            // Model.inch 1 gives 192 pixels per model unit.
            scale = theViewData.scale * Model.ppi / Model.inch;

            // These are cos 30° and sin 30°, the axis factors of a standard isometric projection.
            sqrt32 = 0.866025404;
            half = 0.5;

            // The loop counts from 1 through Model.lastMicrobe inclusive, so slot 0 is never
            // drawn.
            for (t = 1; t <= Model.lastMicrobe; t++)
            {
                // An entry is drawn only when it is both a MICROBE and a SPHERE, and every other
                // entry is skipped silently.
                if (Model.objM[t].objType == objectType.MICROBE)
                {
                    if (Model.objM[t].primType == primitiveType.SPHERE)
                    {
                        x = Model.objM[t].bPt.x; y = Model.objM[t].bPt.y; z = Model.objM[t].bPt.z;
                        diamm = Model.objM[t].objSize;

                        // The sphere centre is projected, then moved to the top-left corner of its
                        // bounding square. Subtracting diamm here moves left, and adding diamm to
                        // yscr moves up once y is flipped below. The width is 2·diamm, so objSize
                        // acts as a radius. For example, with scale 10, x 1, y 0, z 0 and diamm
                        // 0.5: xscr = (int)(8.66 − 5) = 3, yscr = (int)(10·(0 − 0.5 + 0.5)) = 0,
                        // and diam = 10.
                        xscr = (int)(scale * sqrt32 * (x - z) - scale * diamm);
                        yscr = (int)(scale * (y - half * x - half * z + diamm));
                        diam = (int)(2 * scale * diamm);

                        // Subtracting yscr from yO flips the axis, so larger model heights appear
                        // higher on screen.
                        g.DrawEllipse(thePen, (float)(xO + xscr), (float)(yO - yscr), (float)diam, (float)diam);
                    }
                }
            }
        }
    }
}
