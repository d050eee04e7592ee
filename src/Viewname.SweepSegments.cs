/*
 * Draws wireframe outlines of two swept primitives, a tube segment and a torus segment, for the
 * model object at index oNr. Each routine builds points on circles or arcs in the object's local
 * frame. It passes them through the object's RT transform, shifts them by bPt, and projects them
 * to pixels from theViewData's origin, scale and view type before joining them with DrawLines. The
 * sweep angle is taken from Model.actualPrimSweepAng, which replaces the sAngle argument on entry.
 * Both routines read Model.objM and theViewData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
   public partial class Viewname : System.Windows.Forms.Form
   {
      /// <summary>
      /// Draws four arcs: the inner and outer radius at the basis point and at the top point. It
      /// then draws eight straight edges joining their ends. It returns without drawing unless the
      /// object is a MICROBE whose primitive is a TUBE_SEGMENT.
      /// </summary>
      private void Draw_primitives_3D_SweepTubeSegment(System.Drawing.Graphics g,
      System.Drawing.Pen pm,
      System.Drawing.Brush bm,
      int rBorder,
      int xp, int yp,
      int oNr, double sAngle)
      {
         const int ns = 24;
         int i, j, k, L, M;
         long ix0, iy0, iz0;
         double scale;
         double theta, zi;
         double rad, sR, slen;
         double dx, dy;
         System.Drawing.Point[] pt;
         System.Drawing.Point ptS1a = new System.Drawing.Point(), ptF1a = new System.Drawing.Point(),
            ptS1b = new System.Drawing.Point(), ptF1b = new System.Drawing.Point(),
            ptS2a = new System.Drawing.Point(), ptF2a = new System.Drawing.Point(),
            ptS2b = new System.Drawing.Point(), ptF2b = new System.Drawing.Point();
         ext3D oPoint;
         System.Drawing.Rectangle rectangle;
         // The clip keeps the form's width and height but starts at (20, 20), so nothing is
         // painted in a 20-pixel band along the top and left edges.
         rectangle = this.Bounds;
         rectangle.X = 20;
         rectangle.Y = 20;
         g.SetClip(rectangle);
         // The form height is used to flip screen y, so larger model y appears higher in the front
         // and side views.
         rBorder = this.Bounds.Height;
         dx = 0.0;
         dy = 0.0;
         rad = 0.0;
         // This is the angular step of a 24-segment full circle, about 0.2618 rad; it only sets
         // the arc sample count below.
         sR = 2.0 * System.Math.PI / ((double)ns);
         i = oNr;
         if (Model.objM[i].objType != objectType.MICROBE)
            return;

         if (Model.objM[i].primType != primitiveType.TUBE_SEGMENT)
            return;

         ix0 = theViewData.x0;
         iy0 = theViewData.y0;
         iz0 = theViewData.z0;
         // Pixels per model unit: the view zoom times Model.ppi divided by Model.inch.
         scale = (theViewData.scale * ((double)Model.ppi) / ((double)Model.inch));

         sAngle = Model.actualPrimSweepAng;
         // Samples the arc at twice the 24-per-circle density, with never fewer than 3 steps. For
         // sAngle 1.0 rad, 2.0 / 0.2618 is about 7.64, so M is 7 and sR becomes 1/7, about 0.143
         // rad.
         M = ((int)((2.0 * sAngle) / sR));
         if (M < 3)
         {
            M = 3;
         }
         sR = sAngle / ((double)M);
         // The quarter-turn offset centres the arc on the +y direction, so theta runs from pi/2 -
         // sAngle/2 to pi/2 + sAngle/2.
         slen = System.Math.PI / 2.0;

         // M + 1 points give M straight segments per arc, with pt[0] and pt[M] at the two sweep
         // ends.
         pt = new System.Drawing.Point[M + 1];

         for (j = 1; j <= 2; j++)
         {
            if (j == 1)
               rad = Model.objM[i].primData.radius;
            else if (j == 2)
               rad = Model.objM[i].primData.radius2;

            for (k = 1; k <= 2; k++)
            {
               if (k == 1)
               {
                  dx = Model.objM[i].primData.basisPt.x;
                  // The basis and top y coordinates are shifted by the object's cPt.y; x and z are
                  // used as stored.
                  dy = Model.objM[i].primData.basisPt.y + Model.objM[oNr].cPt.y;
                  zi = Model.objM[i].primData.basisPt.z;
               }
               else
               {
                  dx = Model.objM[i].primData.topPt.x;
                  dy = Model.objM[i].primData.topPt.y + Model.objM[oNr].cPt.y;
                  zi = Model.objM[i].primData.topPt.z;
               }
               for (L = 0; L <= M; L++)
               {
                  theta = ((double)L) * sR + slen - 0.5 * sAngle;
                  oPoint.x = dx + rad * System.Math.Cos(theta);
                  oPoint.y = dy + rad * System.Math.Sin(theta);
                  oPoint.z = zi;
                  oPoint.inUse = true;

                  ext3D tPoint = Model.objM[i].RT.TransformCoord(oPoint);

                  tPoint.x = tPoint.x + Model.objM[i].bPt.x;
                  tPoint.y = tPoint.y + Model.objM[i].bPt.y;
                  tPoint.z = tPoint.z + Model.objM[i].bPt.z;

                  // Front view maps x and flipped y, left side view maps z and flipped y, and top
                  // view maps x and z without flipping. For any other view type, pt keeps its
                  // earlier contents.
                  switch (theViewData.viewType)
                  {
                     case viewDirection.FRONT_VIEW:
                        pt[L].X = ((int)(ix0 + scale * tPoint.x));
                        pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                        break;

                     case viewDirection.SIDE_VIEW_LEFT:
                        pt[L].X = ((int)(iz0 + scale * tPoint.z));
                        pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                        break;

                     case viewDirection.TOP_VIEW:
                        pt[L].X = ((int)(ix0 + scale * tPoint.x));
                        pt[L].Y = ((int)(iz0 + scale * tPoint.z));
                        break;
                  }
               } // end of L loop

               g.DrawLines(pm, pt);

               // End points are saved per arc: digit 1 or 2 means basis or top, suffix a or b
               // means radius or radius2, and S and F mark the start and finish of the sweep.
               if ((j == 1) && (k == 1))
               {
                  ptS1a = pt[0];
                  ptF1a = pt[M];
               }
               if ((j == 1) && (k == 2))
               {
                  ptS2a = pt[0];
                  ptF2a = pt[M];
               }
               if ((j == 2) && (k == 1))
               {
                  ptS1b = pt[0];
                  ptF1b = pt[M];
               }
               if ((j == 2) && (k == 2))
               {
                  ptS2b = pt[0];
                  ptF2b = pt[M];
               }
            }
         } // end of j loop

         // These four edges join basis to top at each sweep end, for both radii.
         g.DrawLine(pm, ptS1a, ptS2a);
         g.DrawLine(pm, ptF1a, ptF2a);
         g.DrawLine(pm, ptS1b, ptS2b);
         g.DrawLine(pm, ptF1b, ptF2b);
         // These four edges join radius to radius2 at each sweep end, for both basis and top.
         g.DrawLine(pm, ptS1a, ptS1b);
         g.DrawLine(pm, ptF1a, ptF1b);
         g.DrawLine(pm, ptS2a, ptS2b);
         g.DrawLine(pm, ptF2a, ptF2b);

      } // end of Draw_primitives_3D_SweepTubeSegment

      /// <summary>
      /// Draws five cross-section circles spread over the sweep, then four arcs along it: the outer
      /// and inner equators and the lower and upper rims. Unlike the tube routine, it does not
      /// check the object's type.
      /// </summary>
      private void Draw_primitives_3D_SweepTorusSegment(System.Drawing.Graphics g,
               System.Drawing.Pen pm,
               System.Drawing.Brush bm,
               int rBorder,
               int xp, int yp,
               int oNr,
               double sAngle)
      {
         const int ns = 24;
         int j, L, M;
         const int kTora = 4;
         int i;
         long ix0, iy0, iz0;
         double scale;
         double r, theta, zi;
         double radio, radialToroid;
         double sAngle1;
         double sR, slen, dx, dy;
         System.Drawing.Point[] pt = new System.Drawing.Point[ns + 1];
         System.Drawing.Pen pmB;
         // Both passes draw with this black pen rather than pm.
         pmB = new System.Drawing.Pen(System.Drawing.Color.Black);
         ext3D oPoint;       
         i = oNr;

         ix0 = theViewData.x0;
         iy0 = theViewData.y0;
         iz0 = theViewData.z0;
         scale = (theViewData.scale * ((double)Model.ppi) / ((double)Model.inch));

         radio = Model.objM[i].primData.radius;
         radialToroid = Model.objM[i].primData.radius2;
         sAngle = Model.actualPrimSweepAng;

         sR = 2.0 * System.Math.PI / ((double)ns);
         dx = Model.objM[i].cPt.x;
         dy = Model.objM[i].cPt.y;
         zi = Model.objM[i].cPt.z;
         // With kTora 4, the sweep is split into four equal parts, so the circles sit at
         // -sAngle/2, -sAngle/4, 0, sAngle/4 and sAngle/2 via Rm.RotZ.
         sAngle1 = sAngle / ((double)(kTora));
         slen = -0.5 * sAngle;
         Matrix3D Rm = new Matrix3D();

         j = 0;
         while (j <= kTora)
         {
            Rm.Reset();
            Rm.RotZ(slen + ((double)j) * sAngle1);
            for (L = 0; L < ns; L++)
            {
               oPoint.x = 0.0;
               // Each cross-section point lies in the y-z plane at distance radio from the axis,
               // with tube radius radialToroid, before Rm applies the circle's RotZ angle.
               oPoint.y = radio + radialToroid * System.Math.Sin(((double)L) * sR); // theta
               oPoint.z = radialToroid * System.Math.Cos(((double)L) * sR); // fi
               oPoint.inUse = true;

               // The order of steps is: apply Rm, add cPt, apply RT, add bPt. Here cPt shifts all
               // three coordinates, whereas the tube routine adds only cPt.y.
               ext3D rPoint = Rm.TransformCoord(oPoint);

               rPoint.x = rPoint.x + dx;
               rPoint.y = rPoint.y + dy;
               rPoint.z = rPoint.z + zi;

               ext3D tPoint = Model.objM[i].RT.TransformCoord(rPoint);

               tPoint.x = tPoint.x + Model.objM[i].bPt.x;
               tPoint.y = tPoint.y + Model.objM[i].bPt.y;
               tPoint.z = tPoint.z + Model.objM[i].bPt.z;

               switch (theViewData.viewType)
               {
                  case viewDirection.FRONT_VIEW:
                     pt[L].X = ((int)(ix0 + scale * tPoint.x));
                     pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                     break;

                  case viewDirection.SIDE_VIEW_LEFT:
                     pt[L].X = ((int)(iz0 + scale * tPoint.z));
                     pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                     break;

                  case viewDirection.TOP_VIEW:
                     pt[L].X = ((int)(ix0 + scale * tPoint.x));
                     pt[L].Y = ((int)(iz0 + scale * tPoint.z));
                     break;
               }
            } // end of for L
            // Copying the first point into slot ns closes each circle, so DrawLines draws all 24
            // chords.
            pt[ns] = pt[0]; 
            g.DrawLines(pmB, pt);
            j++;
         } // end_of for j

         // Takes one step per 24th of a full turn, with at least 5 steps. For sAngle 2.0 rad, 24 *
         // 2 / 6.283 is about 7.64, so M is 7 and sR is 2/7, about 0.286 rad.
         M = (int)((double)ns * sAngle / (2.0 * System.Math.PI));
         if (M < 5)
         {
            M = 5;
         }
         // As in the tube routine, the arcs are centred on pi/2.
         slen = System.Math.PI / 2.0 - 0.5 * sAngle;
         sR = sAngle / ((double)M);
         for (j = 1; j <= kTora; j++)
         {
            // r is the arc's distance from the centre in the x-y plane, and oPoint.z is its
            // starting height; the two equators start at z 0 and the rims at minus or plus
            // radialToroid.
            switch (j)
            {
               case 1:
                  r = radio + radialToroid;
                  oPoint.z = 0.0;
                  break;

               case 2:
                  r = radio - radialToroid;
                  oPoint.z = 0.0;
                  break;

               case 3:
                  r = radio;
                  oPoint.z = -radialToroid;
                  break;

               case 4: default:
                  r = radio;
                  oPoint.z = radialToroid;
                  break;
            }
            for (L = 0; L <= M; L++)
            {
               // pt holds ns + 1 points, so no more than ns + 1 samples are taken from each arc.
               if (L > ns)
                  break;

               theta = ((double)L) * sR + slen;
               oPoint.x = r * System.Math.Cos(theta);
               oPoint.y = r * System.Math.Sin(theta);
               oPoint.inUse = true;

               oPoint.x = oPoint.x + dx;
               oPoint.y = oPoint.y + dy;
               oPoint.z = oPoint.z + zi;

               ext3D tPoint = Model.objM[i].RT.TransformCoord(oPoint);

               tPoint.x = tPoint.x + Model.objM[i].bPt.x;
               tPoint.y = tPoint.y + Model.objM[i].bPt.y;
               tPoint.z = tPoint.z + Model.objM[i].bPt.z;

               switch (theViewData.viewType)
               {
                  case viewDirection.FRONT_VIEW:
                     pt[L].X = ((int)(ix0 + scale * tPoint.x));
                     pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                     break;

                  case viewDirection.SIDE_VIEW_LEFT:
                     pt[L].X = ((int)(iz0 + scale * tPoint.z));
                     pt[L].Y = ((int)(rBorder - (iy0 + scale * tPoint.y)));
                     break;

                  case viewDirection.TOP_VIEW:
                     pt[L].X = ((int)(ix0 + scale * tPoint.x));
                     pt[L].Y = ((int)(iz0 + scale * tPoint.z));
                     break;
               }
            } // end of L loop
            // pt always holds ns + 1 entries, so when the arc uses fewer, the unused tail is
            // filled with pt[M - 1], and the extra segments retrace the last one. For M of 7,
            // slots 8 to 24 all hold pt[6].
            for (L = (M + 1); L <= ns; L++)
            {
               pt[L] = pt[M - 1];
            }
            g.DrawLines(pmB, pt);
         } // end of j loop
      } // end of sweepTorusSegment

   }
}
