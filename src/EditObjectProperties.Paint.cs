/*
 * Draws a 2D outline preview of the currently selected model object into pictureBox1 whenever the
 * form paints. It reads the object index from Model.selectedObj and switches on the object's
 * primitive type. For each type it computes a pixel scale that fits the shape's extent into the
 * picture box, then draws its outline in either the XY view or a ZY side view. Model coordinates
 * map to pixels around the box centre with the y axis flipped, and most cases finish by marking
 * the object's sPt with a circled cross. A fixed legend and axis labels are drawn last, on top of
 * the result.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sonar {
	public partial class EditObjectProperties : Form {
		/// <summary>
		/// Paint handler that draws through its own Graphics from pictureBox1.CreateGraphics()
		/// rather than e.Graphics, and disposes that Graphics at the end. The local integers are
		/// pixel scratch values reused by every case. In the four-corner outlines, (i, j), (m, n),
		/// (ll, ii) and (kk, l) are the corners taken in drawing order.
		/// </summary>
		private void EditObject_Paint(object sender, PaintEventArgs e) {
			int i, j, k, l, ll, ii, kk, m, n, nx, ny, ptr;
			int eyeDotDia;
			double scale, scaleX, scaleY, scaleZ, scaleFactor;
			double bx, by, bz, cx, cy;
			float x, y, xi, yi;
			float x1, y1, x2, y2, x3, y3, x4, y4;
			ext3D pp1, pp2, pp3;
			double cosTheta, sinTheta;
			double x11, y11, z11, x12, y12, z12, x13, y13, z13;
			// None of the pens, brushes or fonts are disposed in this method. Each
			// paint creates new GDI objects.
			Graphics g = pictureBox1.CreateGraphics();
			// Gray dash-dot centre lines mark the picture's horizontal and vertical midlines,
			// which serve as the model origin for the cases below. The pattern values are dash and
			// gap lengths in units of the pen width.
			Pen pen1 = new Pen(Color.FromArgb(255, 176, 176, 176));    // Gray
			pen1.Width = 1;
			float[] pattern1 = new float[] { 8, 3, 1, 3 };            // dash-dot
			pen1.DashPattern = pattern1;
			// nx and ny here are the picture box width and height in pixels. They are not the grid
			// counts objGD[ptr].nx and objGD[ptr].ny used in the GRID4 case.
			nx = pictureBox1.Bounds.Width;
			ny = pictureBox1.Bounds.Height;
			// eyeDotDia acts as a radius: markers are circles of diameter 2 * eyeDotDia = 8 pixels
			// placed around the point. scaleFactor 0.4 makes the fitted shape span about 40
			// percent of the limiting picture dimension.
			eyeDotDia = 4;
			scaleFactor = 0.4;
			int centerX = pictureBox1.Bounds.Width / 2;
			int centerY = pictureBox1.Bounds.Height / 2;
			g.DrawLine(pen1, 0, centerY, nx, centerY);
			g.DrawLine(pen1, centerX, 0, centerX, ny);

			/******************************** pens & brushes ******************************/
			Pen drawPen = new Pen(Color.FromArgb(255, 32, 32, 32));
			drawPen.Width = 1;
			drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			// displayedPainter (light blue) outlines control points in the PRISM_LINE_ARC case.
			// drawPen3 is red with an arrow end cap and draws GRID4 normal vectors. hBrush1
			// hatches the ZY cross sections of tubes and tori.
			Pen displayedPainter = new Pen(Color.FromArgb(255, 128, 128, 255));
			displayedPainter.Width = 1;
			displayedPainter.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			Pen drawPen1 = new Pen(Color.FromArgb(255, 216, 216, 216));
			drawPen1.Width = 1;
			Pen drawPen2 = new Pen(Color.FromArgb(255, 216, 216, 216));
			drawPen2.Width = 1;
			drawPen2.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			drawPen2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			Pen pen2 = new Pen(Color.FromArgb(255, 176, 176, 176));
			pen2.Width = 1;
			pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			Pen drawPen3 = new Pen(Color.FromArgb(255, 255, 0, 0));
			drawPen3.Width = 1;
			drawPen3.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			drawPen3.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			HatchBrush hBrush1 = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkUpwardDiagonal, Color.LightGray, Color.White);
			Font letterFont = new Font("Arial", 9);
			Brush textBrush1 = new SolidBrush(Color.FromArgb(255, 25, 25, 25));      /* Dark gray */
			Brush textBrush2 = new SolidBrush(Color.White);                          /* White color */

			/*****************************************************************************/
			k = Model.selectedObj;
			// k indexes Model.objM for the rest of the method. idx starts at the object's first
			// contour record and is advanced along the nextContour chain in the PRISM_LINE_ARC
			// case.
			ctr = Model.objM[k].bPt;
			int drwType = (int)Model.objM[k].primType;
			int idx = Model.objM[k].primData.contourDataIdx;

			// Most cases map a model point (u, v) to pixels as (nx / 2 + scale * u, ny / 2 - scale
			// * v). The minus flips v because screen y grows downward. nx / 2 is integer division,
			// so an odd width puts the origin half a pixel left of the true centre.
			switch (drwType) {
				case (int)primitiveType.CUBOID:
					// The four corners go round the rectangle: p1 (+x, +y, +z), p2 (-x, +y, -z),
					// p3 (-x, -y, -z), p4 (+x, -y, +z). The size components act as half-extents,
					// so the drawn box is 2 * size wide. p1 to p4 are not locals, so these values
					// stay set after the paint.
					p1.x = Model.objM[k].primData.size.x;
					p1.y = Model.objM[k].primData.size.y;
					p1.z = Model.objM[k].primData.size.z;
					p2.x = -Model.objM[k].primData.size.x;
					p2.y = Model.objM[k].primData.size.y;
					p2.z = -Model.objM[k].primData.size.z;
					p3.x = -Model.objM[k].primData.size.x;
					p3.y = -Model.objM[k].primData.size.y;
					p3.z = -Model.objM[k].primData.size.z;
					p4.x = Model.objM[k].primData.size.x;
					p4.y = -Model.objM[k].primData.size.y;
					p4.z = Model.objM[k].primData.size.z;
					// Takes the smaller of the width and height ratios, then halves it because
					// size is a half-extent. Example: nx 340, ny 350 and size 10 by 5 give scaleX
					// 34, scaleY 70, and scale 34 * 0.5 * 0.4 = 6.8. Corner p1 then lands at (170
					// + 68, 175 - 34) = (238, 141). A zero size component gives an infinite ratio,
					// so the other axis decides the scale.
					scaleX = nx / p1.x;
					scale = scaleX;
					scaleY = ny / p1.y;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= 0.5 * scaleFactor;
					// The ZY branch swaps x for z but keeps the scale fitted to x and y, so a deep
					// cuboid can reach past the picture edges in this view.
					if (activeView == (int)ViewIndex.XY) {
						i = (int)((nx / 2) + scale * p1.x);
						j = (int)((ny / 2) - scale * p1.y);
						m = (int)((nx / 2) + scale * p2.x);
						n = (int)((ny / 2) - scale * p2.y);
						ll = (int)((nx / 2) + scale * p3.x);
						ii = (int)((ny / 2) - scale * p3.y);
						kk = (int)((nx / 2) + scale * p4.x);
						l = (int)((ny / 2) - scale * p4.y);
					} else {
						i = (int)((nx / 2) + scale * p1.z);
						j = (int)((ny / 2) - scale * p1.y);
						m = (int)((nx / 2) + scale * p2.z);
						n = (int)((ny / 2) - scale * p2.y);
						ll = (int)((nx / 2) + scale * p3.z);
						ii = (int)((ny / 2) - scale * p3.y);
						kk = (int)((nx / 2) + scale * p4.z);
						l = (int)((ny / 2) - scale * p4.y);
					}
					g.DrawLine(drawPen, i, j, m, n);
					g.DrawLine(drawPen, m, n, ll, ii);
					g.DrawLine(drawPen, ll, ii, kk, l);
					g.DrawLine(drawPen, kk, l, i, j);
					// Marks sPt with a circle of diameter 8 and a cross through its bounding
					// square; the legend at the bottom labels this symbol as the centre of mass.
					// The cross here uses the literal 8, which equals 2 * eyeDotDia only while
					// eyeDotDia is 4.
					p1 = Model.objM[k].sPt;
					i = (int)((nx / 2) + scale * p1.x - eyeDotDia);
					j = (int)((ny / 2) - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 8), (j + 8));
					g.DrawLine(drawPen, (i + 8), j, i, (j + 8));
					break;
				case (int)primitiveType.SPHERE:
					by = Model.objM[k].objSize;
					// The sphere is drawn as a circle with a fixed 100-pixel diameter, centred in
					// the view in both views. Its marker is drawn at the view centre.
					scaleX = nx / by;
					scale = scaleX;
					scale *= scaleFactor;
					p1 = Model.objM[k].bPt;
					i = (nx / 2) - 50;
					j = (ny / 2) - 50;
					g.DrawEllipse(drawPen, i, j, 100, 100);
					i = (nx / 2) - eyeDotDia;
					j = (ny / 2) - eyeDotDia;
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 8), (j + 8));
					g.DrawLine(drawPen, (i + 8), j, i, (j + 8));
					break;
				case (int)primitiveType.CYLINDER:
				case (int)primitiveType.CONE:
				case (int)primitiveType.CYLINDER_BEVELLED:
					by = Model.objM[k].primData.radius;
					// by is the base radius and bz the second radius. p1 to p4 outline the side
					// view from basisPt.z to topPt.z at heights ±by. cosTheta and sinTheta are
					// reused as plain extents (axial length and diameter), not trigonometric
					// values. Example: basis z 0, top z 20, radius 5 and a 340 by 350 box give
					// scaleX 17, scaleY 35, and scale 17 * 0.4 = 6.8.
					bz = Model.objM[k].primData.radius2;
					p1.z = Model.objM[k].primData.basisPt.z;
					p1.y = by;
					p2.z = Model.objM[k].primData.basisPt.z;
					p2.y = -by;
					p3.z = Model.objM[k].primData.topPt.z;
					p3.y = -by;
					p4.z = Model.objM[k].primData.topPt.z;
					p4.y = by;
					cosTheta = Math.Abs(p3.z - p1.z);
					sinTheta = 2.0 * by;
					scaleX = nx / cosTheta;
					scaleY = ny / sinTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= scaleFactor;

					// In the XY view the base circle of radius by is centred on sPt, and the CONE
					// adds a second circle of radius radius2. Because p1 is replaced by sPt here,
					// only the ZY branch still sees the corner values set above.
					if (activeView == (int)ViewIndex.XY) {
						p1 = Model.objM[k].sPt;
						i = (int)((nx / 2) + scale * (p1.x - by));
						j = (int)((ny / 2) - scale * (p1.y + by));
						g.DrawEllipse(drawPen, (float)i, (float)j, (float)(2.0 * scale * by), (float)(2.0 * scale * by));
						if (drwType == (int)primitiveType.CONE) {
							i = (int)((nx / 2) + scale * (p1.x - bz));
							j = (int)((ny / 2) - scale * (p1.y + bz));
							g.DrawEllipse(drawPen, (float)i, (float)j, (float)(2.0 * scale * bz), (float)(2.0 * scale * bz));
						}
					} else if (activeView == (int)ViewIndex.ZY) {
						// ZY view: draws the side outline rectangle, then two dashed lines across
						// it at heights +radius2 and -radius2. Any other activeView value draws
						// only the marker for these types.
						i = (int)((nx / 2) + scale * p1.z);
						j = (int)((ny / 2) - scale * p1.y);
						m = (int)((nx / 2) + scale * p2.z);
						n = (int)((ny / 2) - scale * p2.y);
						ll = (int)((nx / 2) + scale * p3.z);
						ii = (int)((ny / 2) - scale * p3.y);
						kk = (int)((nx / 2) + scale * p4.z);
						l = (int)((ny / 2) - scale * p4.y);
						g.DrawLine(drawPen, i, j, m, n);
						g.DrawLine(drawPen, m, n, ll, ii);
						g.DrawLine(drawPen, ll, ii, kk, l);
						g.DrawLine(drawPen, kk, l, i, j);
						i = (int)((nx / 2) - scale * p1.z);
						j = (int)((ny / 2) - scale * bz);
						m = (int)((nx / 2) + scale * p2.z);
						n = (int)((ny / 2) - scale * bz);
						g.DrawLine(pen2, i, j, m, n);
						i = (int)((nx / 2) - scale * p1.z);
						j = (int)((ny / 2) + scale * bz);
						m = (int)((nx / 2) + scale * p2.z);
						n = (int)((ny / 2) + scale * bz);
						g.DrawLine(pen2, i, j, m, n);
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.TUBE_SEGMENT:
					by = Model.objM[k].primData.radius;
					// The tube segment scale fits only the outer diameter 2 * radius to the
					// picture height. cx is the sweep angle in radians, and cosTheta is reused as
					// the axial length topPt.z - basisPt.z.
					bz = Model.objM[k].primData.radius2;
					cx = Model.objM[k].primData.sweepAngle;
					sinTheta = 2.0 * by;
					scaleX = ny / sinTheta;
					scale = scaleX;
					scale *= scaleFactor;
					cosTheta = Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z;
					Rectangle ellips1 = new Rectangle(), ellips2 = new Rectangle();
					// XY view: outer and inner circles of radius by and bz, centred cPt.y above
					// the view centre, are cut to arcs. DrawArc takes degrees measured clockwise
					// on screen, so a start of -90 + sweep/2 with a sweep of -sweep gives an arc
					// centred straight up. Example: a sweep of π/2 gives start -45 and sweep -90,
					// running from -45 back to -135 degrees.
					if (activeView == (int)ViewIndex.XY) {
						ellips1.X = (int)(nx / 2.0 - scale * by);
						ellips1.Y = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						ellips1.Width = (int)(2.0 * scale * by);
						ellips1.Height = (int)(2.0 * scale * by);
						ellips2.X = (int)(nx / 2.0 - scale * bz);
						ellips2.Y = (int)(ny / 2.0 - scale * (bz + Model.objM[k].cPt.y));
						ellips2.Width = (int)(2.0 * scale * bz);
						ellips2.Height = (int)(2.0 * scale * bz);
						bx = -90 + 0.5 * cx * 180 / Math.PI;
						cy = -cx * 180 / Math.PI;
						g.DrawArc(drawPen, ellips1, (float)bx, (float)cy);
						g.DrawArc(drawPen, ellips2, (float)bx, (float)cy);
						// The two end lines join the outer and inner arcs at ±sweep/2 from
						// vertical. A point at radius r sits at x = ±r sin(sweep/2) and height r
						// cos(sweep/2) + cPt.y. With a sweep of π/2, sin and cos are both about
						// 0.707.
						i = (int)(nx / 2.0 - scale * by * Math.Sin(0.5 * cx));
						j = (int)(ny / 2.0 - scale * (by * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						m = (int)(nx / 2.0 - scale * bz * Math.Sin(0.5 * cx));
						n = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						ll = (int)(nx / 2.0 + scale * by * Math.Sin(0.5 * cx));
						ii = (int)(ny / 2.0 - scale * (by * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						kk = (int)(nx / 2.0 + scale * bz * Math.Sin(0.5 * cx));
						l = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);
						g.DrawLine(drawPen, ll, ii, kk, l);
					} else { // ZY Plane
						// ZY view: the wall is a hatched band of length cosTheta, starting at
						// height by + cPt.y and running down by (by - bz). End lines reach down to
						// bz cos(sweep/2), and horizontal lines mark the outer radius, the inner
						// radius and the bz cos(sweep/2) heights.
						i = (int)(nx / 2.0 - scale * cosTheta / 2.0);
						j = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						m = (int)(nx / 2.0 - scale * cosTheta / 2.0);
						n = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						ll = (int)(nx / 2.0 + scale * cosTheta / 2.0);
						ii = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						kk = (int)(nx / 2.0 + scale * cosTheta / 2.0);
						l = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						g.FillRectangle(hBrush1, (float)i, (float)j, (float)(scale * cosTheta), (float)(scale * (by - bz)));
						g.DrawLine(drawPen, i, j, m, n);
						g.DrawLine(drawPen, ll, ii, kk, l);

						i = (int)(nx / 2 - scale * cosTheta / 2.0);
						j = (int)(ny / 2 - scale * (by + Model.objM[k].cPt.y));
						m = (int)(nx / 2 + scale * cosTheta / 2.0);
						n = (int)(ny / 2 - scale * (by + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);

						i = (int)(nx / 2 - scale * cosTheta / 2.0);
						j = (int)(ny / 2 - scale * (bz + Model.objM[k].cPt.y));
						m = (int)(nx / 2 + scale * cosTheta / 2.0);
						n = (int)(ny / 2 - scale * (bz + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);

						i = (int)(nx / 2 - scale * cosTheta / 2.0);
						j = (int)(ny / 2 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						m = (int)(nx / 2 + scale * cosTheta / 2.0);
						n = (int)(ny / 2 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);
					}
					// sPt gets the circled cross, while cPt below gets a plain circle of the same
					// size. Both use the tube scale, so they sit in the same frame as the arcs.
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2.0 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2.0 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					/* Mark center */
					p1 = Model.objM[k].cPt;
					i = (int)(nx / 2.0 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2.0 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					break;
				//    Frustum at z axis with circular cross section.
				case (int)primitiveType.FRUSTUM:
					by = Model.objM[k].primData.radius;
					// Like the cylinder, but the top corners p3 and p4 sit at ±radius2, so the ZY
					// outline is a trapezoid. The scale still fits the axial length and the base
					// diameter 2 * radius.
					bz = Model.objM[k].primData.radius2;
					p1.z = Model.objM[k].primData.basisPt.z;
					p1.y = by;
					p2.z = Model.objM[k].primData.basisPt.z;
					p2.y = -by;
					p3.z = Model.objM[k].primData.topPt.z;
					p3.y = -bz;
					p4.z = Model.objM[k].primData.topPt.z;
					p4.y = bz;
					cosTheta = Math.Abs(p3.z - p1.z);
					sinTheta = 2.0 * by;
					scaleX = nx / cosTheta;
					scaleY = ny / sinTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= scaleFactor;

					// XY view: draws the base circle around sPt, plus the top circle of radius bz
					// when bz is positive. A zero top radius draws no second circle.
					if (activeView == (int)ViewIndex.XY) {
						p1 = Model.objM[k].sPt;
						i = (int)(nx / 2 + scale * (p1.x - by));
						j = (int)(ny / 2 - scale * (p1.y + by));
						g.DrawEllipse(drawPen, (float)i, (float)j, (float)(2.0 * scale * by), (float)(2.0 * scale * by));
						if ((drwType == (int)primitiveType.TORUS) || bz > 0) {
							i = (int)(nx / 2 + scale * (p1.x - bz));
							j = (int)(ny / 2 - scale * (p1.y + bz));
							g.DrawEllipse(drawPen, (float)i, (float)j, (float)(2.0 * scale * bz), (float)(2.0 * scale * bz));
						}
					} else {
						// Every activeView value other than XY draws the trapezoid outline.
						i = (int)(nx / 2 + scale * p1.z);
						j = (int)(ny / 2 - scale * p1.y);
						m = (int)(nx / 2 + scale * p2.z);
						n = (int)(ny / 2 - scale * p2.y);
						ll = (int)(nx / 2 + scale * p3.z);
						ii = (int)(ny / 2 - scale * p3.y);
						kk = (int)(nx / 2 + scale * p4.z);
						l = (int)(ny / 2 - scale * p4.y);
						g.DrawLine(drawPen, i, j, m, n);
						g.DrawLine(drawPen, m, n, ll, ii);
						g.DrawLine(drawPen, ll, ii, kk, l);
						g.DrawLine(drawPen, kk, l, i, j);
					}
					// This marker takes its horizontal position from sPt.z, while the other cases
					// use sPt.x.
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.z - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.TWIST:
				case (int)primitiveType.PRISM:
					// The cross section is an element record in Model.objED whose points are
					// elemLength consecutive entries of Model.pData, starting at pDataIdx.
					// EnclosedRect_Element returns two corners whose differences give the bounding
					// box width cosTheta and height sinTheta. cx is topPt.z.
					int crossSectDataIdx = Model.objM[k].primData.crossSectionIdx;
					int pdataIdx = Model.objED[crossSectDataIdx].pDataIdx;
					int lenElem = Model.objED[crossSectDataIdx].elemLength;
					Model.objED[crossSectDataIdx].EnclosedRect_Element(out p1, out p2);
					cosTheta = p2.x - p1.x;
					sinTheta = p2.y - p1.y;
					cx = Model.objM[k].primData.topPt.z;
					scaleX = nx / cosTheta;
					scaleY = ny / sinTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= scaleFactor;
					Point[] ptA;
					// XY view: draws the section as an open polyline through its points in order.
					// DrawLines needs at least two points.
					if (activeView == (int)ViewIndex.XY) {
						ptA = new Point[lenElem];
						for (i = 0; i < lenElem; i++) {
							p1 = Model.pData[pdataIdx + i];
							ptA[i].X = (int)((nx / 2) + scale * (p1.x));
							ptA[i].Y = (int)((ny / 2) - scale * (p1.y));
						}
						g.DrawLines(drawPen, ptA);
					} else {
						// ZY view: each section point becomes a horizontal line from z = -cx to
						// +cx at its height. Consecutive points are then joined by vertical lines
						// at both ends, so the extrusion appears as a ladder spanning 2 * cx.
						i = 0;
						for (; i < lenElem; i++) {
							p1 = Model.pData[pdataIdx + i];
							l = (int)(nx / 2 - scale * cx);
							n = (int)(ny / 2 - scale * p1.y);
							m = (int)(nx / 2 + scale * cx);
							kk = (int)(ny / 2 - scale * p1.y);
							g.DrawLine(drawPen, l, n, m, kk);
						}
						for (i = 0; i < (lenElem - 1); i++) {
							p1 = Model.pData[pdataIdx + i];
							p2 = Model.pData[pdataIdx + i + 1];
							l = (int)(nx / 2 - scale * cx);
							n = (int)(ny / 2 - scale * p1.y);
							m = (int)(nx / 2 - scale * cx);
							kk = (int)(ny / 2 - scale * p2.y);
							g.DrawLine(drawPen, l, n, m, kk);
						}
						for (i = 0; i < (lenElem - 1); i++) {
							p1 = Model.pData[pdataIdx + i];
							p2 = Model.pData[pdataIdx + i + 1];
							l = (int)(nx / 2 + scale * cx);
							n = (int)(ny / 2 - scale * p1.y);
							m = (int)(nx / 2 + scale * cx);
							kk = (int)(ny / 2 - scale * p2.y);
							g.DrawLine(drawPen, l, n, m, kk);
						}
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.PRISM_QUAD_STRIP:
					// Uses the same bounding-box fit as the prism. The points alternate between
					// the strip's two rails.
					crossSectDataIdx = Model.objM[k].primData.crossSectionIdx;
					pdataIdx = Model.objED[crossSectDataIdx].pDataIdx;
					lenElem = Model.objED[crossSectDataIdx].elemLength;
					Model.objED[crossSectDataIdx].EnclosedRect_Element(out p1, out p2);
					cosTheta = p2.x - p1.x;
					sinTheta = p2.y - p1.y;
					cx = Model.objM[k].primData.topPt.z;
					scaleX = nx / cosTheta;
					scaleY = ny / sinTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= scaleFactor;
					// Mesh points are taken as interleaved pairs: even indices form one polyline
					// and odd indices the other. ptB holds (lenElem + 1) / 2 points, so an odd
					// lenElem fits too; lenElem must be at least 4 for DrawLines.
					Point[] ptB = new Point[(lenElem + 1) / 2];
					Point[] ptC = new Point[lenElem / 2];
					// XY view: the even-index rail and the odd-index rail are drawn as polylines.
					// They are then joined at their first points and at index j - 1, the last odd
					// point. Example: lenElem 6 gives ptB from indices 0, 2, 4 and ptC from 1, 3,
					// 5, with j ending at 3. With an odd lenElem, ptB[j - 1] is not ptB's last
					// entry.
					if (activeView == (int)ViewIndex.XY) {
						j = 0;
						for (i = 0; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptB[j].X = (int)((nx / 2) + scale * (p1.x));
							ptB[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptB);
						j = 0;
						i = 1;
						for (; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptC[j].X = (int)((nx / 2) + scale * (p1.x));
							ptC[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptC);
						g.DrawLine(drawPen, ptB[0].X, ptB[0].Y, ptC[0].X, ptC[0].Y);
						g.DrawLine(drawPen, ptB[j - 1].X, ptB[j - 1].Y, ptC[j - 1].X, ptC[j - 1].Y);
					} else {
						// ZY view: both rails are drawn again at z = -cx and at z = +cx, reusing
						// ptB and ptC. A horizontal line then links each point's two ends, giving
						// the strip's side silhouette.
						j = 0;
						for (i = 0; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptB[j].X = (int)((nx / 2) - scale * cx);
							ptB[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptB);
						j = 0;
						i = 1;
						for (; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptC[j].X = (int)((nx / 2) - scale * cx);
							ptC[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptC);
						j = 0;
						for (i = 0; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptB[j].X = (int)((nx / 2) + scale * cx);
							ptB[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptB);
						j = 0;
						i = 1;
						for (; i < lenElem; i += 2) {
							p1 = Model.pData[pdataIdx + i];
							ptC[j].X = (int)((nx / 2) + scale * cx);
							ptC[j].Y = (int)((ny / 2) - scale * (p1.y));
							j++;
						}
						g.DrawLines(drawPen, ptC);
						for (i = 0; i < lenElem; i++) {
							p1 = Model.pData[pdataIdx + i];
							l = (int)(nx / 2 - scale * cx);
							n = (int)(ny / 2 - scale * p1.y);
							m = (int)(nx / 2 + scale * cx);
							kk = (int)(ny / 2 - scale * p1.y);
							g.DrawLine(drawPen, l, n, m, kk);
						}
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.PRISM_LINE_ARC:
					// Unlike the other prisms, the section comes from the contour chain:
					// Model.objCD[idx].polygonDataIdx names the element of the first contour. cx
					// is the extrusion length topPt.z - basisPt.z.
					crossSectDataIdx = Model.objCD[idx].polygonDataIdx;
					pdataIdx = Model.objED[crossSectDataIdx].pDataIdx;
					lenElem = Model.objED[crossSectDataIdx].elemLength;
					Model.objED[crossSectDataIdx].EnclosedRect_Element(out p1, out p2);
					cosTheta = p2.x - p1.x;
					sinTheta = p2.y - p1.y;
					cx = Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z;
					scaleX = nx / cosTheta;
					scaleY = ny / sinTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= scaleFactor;
					Point[] ptD = new Point[lenElem];
					// XY view: the first contour is drawn and marked, then each further contour
					// reached through nextContour is drawn at the same scale. A nextContour of 0
					// or below ends the walk, so contour record 0 can only start a chain.
					if (activeView == (int)ViewIndex.XY) {
						for (i = 0; i < lenElem; i++) {
							p1 = Model.pData[pdataIdx + i];
							ptD[i].X = (int)(nx / 2 + scale * (p1.x));
							ptD[i].Y = (int)(ny / 2 - scale * (p1.y));
						}
						g.DrawLines(drawPen, ptD);
						p1 = Model.objM[k].sPt;
						i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
						j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
						g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
						g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
						g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
						idx = Model.objCD[idx].nextContour;
						while (idx > 0) {
							crossSectDataIdx = Model.objCD[idx].polygonDataIdx;
							pdataIdx = Model.objED[crossSectDataIdx].pDataIdx;
							lenElem = Model.objED[crossSectDataIdx].elemLength;
							Point[] ptE = new Point[lenElem];
							for (i = 0; i < lenElem; i++) {
								p1 = Model.pData[pdataIdx + i];
								ptE[i].X = (int)((nx / 2) + scale * (p1.x));
								ptE[i].Y = (int)((ny / 2) - scale * (p1.y));
							}
							g.DrawLines(drawPen, ptE);
							idx = Model.objCD[idx].nextContour;
						}
					} else {
						// ZY view: draws a single rectangle of width cx, centred horizontally and
						// spanning the section's height. Its top sits at p1.y + sinTheta, the
						// upper edge of the bounding box returned above.
						l = (int)(nx / 2 - scale * cx / 2.0);
						n = (int)(ny / 2 - scale * p1.y - scale * sinTheta);
						g.DrawRectangle(drawPen, (float)l, (float)n, (float)(scale * cx), (float)(scale * sinTheta));
					}
					// The first nc entries of ctrlPt are each outlined as a 6-pixel light blue
					// circle centred on their x and y, in both views. In the XY view the sPt
					// marker that follows is drawn a second time.
					if (Model.objM[k].nc > 0) {
						for (i = 0; i < Model.objM[k].nc; i++) {
							p1 = Model.objM[k].ctrlPt[i];
							l = (int)(nx / 2 + scale * p1.x - 3);
							n = (int)(ny / 2 - scale * p1.y - 3);
							g.DrawEllipse(displayedPainter, l, n, 6, 6);
						}
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.TORUS:
					by = Model.objM[k].primData.radius + Model.objM[k].primData.radius2;
					// XY view uses the ring's outer and inner radii, radius + radius2 and radius -
					// radius2, and fits the outer diameter to the picture height. Example: radius
					// 10, radius2 2 and ny 350 give by 12, bz 8, and scale 350 / 24 * 0.4 ≈ 5.83.
					bz = Model.objM[k].primData.radius - Model.objM[k].primData.radius2;
					sinTheta = 2.0 * by;
					scaleX = ny / sinTheta;
					scale = scaleX;
					scale *= scaleFactor;
					Rectangle ellips3 = new Rectangle(), ellips4 = new Rectangle();
					if (activeView == (int)ViewIndex.XY) {
						ellips3.X = (int)(nx / 2.0 - scale * by);
						ellips3.Y = (int)(ny / 2.0 - scale * by);
						ellips3.Width = (int)(2.0 * scale * by);
						ellips3.Height = (int)(2.0 * scale * by);
						ellips4.X = (int)(nx / 2.0 - scale * bz);
						ellips4.Y = (int)(ny / 2.0 - scale * bz);
						ellips4.Width = (int)(2.0 * scale * bz);
						ellips4.Height = (int)(2.0 * scale * bz);
						g.DrawEllipse(drawPen, ellips3.X, ellips3.Y, ellips3.Width, ellips3.Height);
						g.DrawEllipse(drawPen, ellips4.X, ellips4.Y, ellips4.Width, ellips4.Height);
					}
					/*  ZY Plane  */
					else {
						by = Model.objM[k].primData.radius;
						// ZY view: by and bz are reset to radius and radius2, but scale keeps the
						// XY fit. The two hatched circles of radius radius2 are the tube's cross
						// sections, centred at heights +radius and -radius. The vertical lines at
						// z = ±radius2 join them into the side silhouette.
						bz = Model.objM[k].primData.radius2;
						ellips3.X = (int)(nx / 2.0 - scale * bz);
						ellips3.Y = (int)(ny / 2.0 - scale * (by + bz));
						ellips3.Width = (int)(2.0 * scale * bz);
						ellips3.Height = (int)(2.0 * scale * bz);
						g.FillEllipse(hBrush1, ellips3.X, ellips3.Y, ellips3.Width, ellips3.Height);
						g.DrawEllipse(drawPen, ellips3.X, ellips3.Y, ellips3.Width, ellips3.Height);
						ellips4.X = (int)(nx / 2.0 - scale * bz);
						ellips4.Y = (int)(ny / 2.0 + scale * (by - bz));
						ellips4.Width = (int)(2.0 * scale * bz);
						ellips4.Height = (int)(2.0 * scale * bz);
						g.FillEllipse(hBrush1, ellips4.X, ellips4.Y, ellips4.Width, ellips4.Height);
						g.DrawEllipse(drawPen, ellips4.X, ellips4.Y, ellips4.Width, ellips4.Height);

						i = (int)(nx / 2.0 - scale * bz);
						j = (int)(ny / 2.0 - scale * by);
						m = (int)(nx / 2.0 - scale * bz);
						n = (int)(ny / 2.0 + scale * by);
						g.DrawLine(drawPen, i, j, m, n);
						i = (int)(nx / 2.0 + scale * bz);
						j = (int)(ny / 2.0 - scale * by);
						m = (int)(nx / 2.0 + scale * bz);
						n = (int)(ny / 2.0 + scale * by);
						g.DrawLine(drawPen, i, j, m, n);
					}
					p1 = Model.objM[k].sPt; i = (int)(nx / 2.0 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2.0 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				case (int)primitiveType.TORUS_SEGMENT:
				case (int)primitiveType.TORUS_SEGMENT_2:
					by = Model.objM[k].primData.radius + Model.objM[k].primData.radius2;
					// Uses the same radii and scale as the full torus, with cx as the sweep in
					// radians. The XY view uses the same arc construction as the tube segment,
					// centred straight up and offset by cPt.y.
					bz = Model.objM[k].primData.radius - Model.objM[k].primData.radius2;
					cx = Model.objM[k].primData.sweepAngle;
					sinTheta = 2.0 * by;
					scaleX = ny / sinTheta;
					scale = scaleX;
					scale *= scaleFactor;
					Rectangle ellips5 = new Rectangle(), ellips6 = new Rectangle();
					if (activeView == (int)ViewIndex.XY) {
						ellips5.X = (int)(nx / 2.0 - scale * by);
						ellips5.Y = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						ellips5.Width = (int)(2.0 * scale * by);
						ellips5.Height = (int)(2.0 * scale * by);
						ellips6.X = (int)(nx / 2.0 - scale * bz);
						ellips6.Y = (int)(ny / 2.0 - scale * (bz + Model.objM[k].cPt.y));
						ellips6.Width = (int)(2.0 * scale * bz);
						ellips6.Height = (int)(2.0 * scale * bz);
						bx = -90 + 0.5 * cx * 180 / Math.PI;
						cy = -cx * 180 / Math.PI;
						g.DrawArc(drawPen, ellips5, (float)bx, (float)cy);
						g.DrawArc(drawPen, ellips6, (float)bx, (float)cy);
						i = (int)(nx / 2.0 - scale * by * Math.Sin(0.5 * cx));
						j = (int)(ny / 2.0 - scale * (by * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						m = (int)(nx / 2.0 - scale * bz * Math.Sin(0.5 * cx));
						n = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						ll = (int)(nx / 2.0 + scale * by * Math.Sin(0.5 * cx));
						ii = (int)(ny / 2.0 - scale * (by * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						kk = (int)(nx / 2.0 + scale * bz * Math.Sin(0.5 * cx));
						l = (int)(ny / 2.0 - scale * (bz * Math.Cos(0.5 * cx) + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);
						g.DrawLine(drawPen, ll, ii, kk, l);
					} else { // ZY Plane      
						by = Model.objM[k].primData.radius;
						// ZY view: the hatched circle is the tube cross section at the middle of
						// the sweep, at height radius + cPt.y. The second ellipse is squeezed
						// vertically by cos(sweep/2) to show the cross section at the segment
						// ends. The two vertical lines at z = ±radius2 join the two. Example: a
						// sweep of π gives cos(π/2) = 0, so the end ellipse collapses to zero
						// height at cPt.y.
						bz = Model.objM[k].primData.radius2;
						ellips5.X = (int)(nx / 2.0 - scale * bz);
						ellips5.Y = (int)(ny / 2.0 - scale * (by + bz + Model.objM[k].cPt.y));
						ellips5.Width = (int)(2.0 * scale * bz);
						ellips5.Height = (int)(2.0 * scale * bz);
						g.FillEllipse(hBrush1, ellips5.X, ellips5.Y, ellips5.Width, ellips5.Height);
						g.DrawEllipse(drawPen, ellips5.X, ellips5.Y, ellips5.Width, ellips5.Height);
						ellips6.X = (int)(nx / 2.0 - scale * bz);
						ellips6.Y = (int)(ny / 2.0 - scale * ((by + bz) * Math.Cos(cx / 2.0) + Model.objM[k].cPt.y));
						ellips6.Width = (int)(2.0 * scale * bz);
						ellips6.Height = (int)(2.0 * scale * bz * Math.Cos(cx / 2.0));
						g.DrawEllipse(drawPen, ellips6.X, ellips6.Y, ellips6.Width, ellips6.Height);
						i = (int)(nx / 2.0 - scale * bz);
						j = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						m = (int)(nx / 2.0 - scale * bz);
						n = (int)(ny / 2.0 - scale * (by * Math.Cos(cx / 2.0) + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);
						i = (int)(nx / 2.0 + scale * bz);
						j = (int)(ny / 2.0 - scale * (by + Model.objM[k].cPt.y));
						m = (int)(nx / 2.0 + scale * bz);
						n = (int)(ny / 2.0 - scale * (by * Math.Cos(cx / 2.0) + Model.objM[k].cPt.y));
						g.DrawLine(drawPen, i, j, m, n);
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2.0 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2.0 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, 2 * eyeDotDia, 2 * eyeDotDia);
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					/* Mark center */
					p1 = Model.objM[k].cPt;
					i = (int)(nx / 2.0 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2.0 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, (2 * eyeDotDia), (2 * eyeDotDia));
					break;
				case (int)primitiveType.GRID4:
					// The grid record holds pt as a [row, column] array with ny rows and nx
					// columns. This first pass finds the bounding box of all points, seeded from
					// pt[0, 0].
					ptr = Model.objM[k].gridDataIdx;
					double xMin, yMin, zMin, xMax, yMax, zMax;
					xMin = Model.objGD[ptr].pt[0, 0].x;
					xMax = Model.objGD[ptr].pt[0, 0].x;
					yMin = Model.objGD[ptr].pt[0, 0].y;
					yMax = Model.objGD[ptr].pt[0, 0].y;
					zMin = Model.objGD[ptr].pt[0, 0].z;
					zMax = Model.objGD[ptr].pt[0, 0].z;
					for (i = 0; i < Model.objGD[ptr].ny; i++) {
						for (j = 0; j < Model.objGD[ptr].nx; j++) {
							if (Model.objGD[ptr].pt[i, j].x < xMin) xMin = Model.objGD[ptr].pt[i, j].x;
							if (Model.objGD[ptr].pt[i, j].x > xMax) xMax = Model.objGD[ptr].pt[i, j].x;
							if (Model.objGD[ptr].pt[i, j].y < yMin) yMin = Model.objGD[ptr].pt[i, j].y;
							if (Model.objGD[ptr].pt[i, j].y > yMax) yMax = Model.objGD[ptr].pt[i, j].y;
							if (Model.objGD[ptr].pt[i, j].z < zMin) zMin = Model.objGD[ptr].pt[i, j].z;
							if (Model.objGD[ptr].pt[i, j].z > zMax) zMax = Model.objGD[ptr].pt[i, j].z;
						}
					}
					// The scale is the smallest of the x, y and z ratios; the z ratio is also
					// taken against the picture width, so one scale serves both views, and 0.8
					// leaves a margin. A flat axis gives an infinite ratio and drops out of the
					// minimum. Example: extents 10, 5 and 2 in a 340 by 350 box give 34, 70 and
					// 170, so scale is 27.2. Other activeView values draw nothing for grids, not
					// even the marker.
					switch (activeView) {
						case (int)ViewIndex.XY:
							scaleX = nx / (xMax - xMin);
							scale = scaleX;
							scaleY = ny / (yMax - yMin);
							if (scaleY < scale) {
								scale = scaleY;
							}
							scaleZ = nx / (zMax - zMin);
							if (scaleZ < scale) {
								scale = scaleZ;
							}
							scale *= 0.8;
							// Each cell (i, j) is drawn as a quad through pt[i, j], pt[i + 1, j],
							// pt[i + 1, j + 1] and pt[i, j + 1]. Stopping one short of ny and nx
							// keeps i + 1 and j + 1 inside the array, so a grid with a single row
							// or column draws nothing. Coordinates are cast to int, so corners
							// snap to whole pixels.
							for (i = 0; i < (Model.objGD[ptr].ny - 1); i++) {
								for (j = 0; j < (Model.objGD[ptr].nx - 1); j++) {
									// Every point shifts left by half the x extent. The y term is
									// multiplied by 0.0, so there is no vertical shift. Example:
									// with x from 0 to 10 and scale 27.2, x = 0 lands at 170 - 136
									// = 34.
									x1 = (int)((nx / 2.0) - scale * ((xMax - xMin) / 2.0) + scale * Model.objGD[ptr].pt[i, j].x);
									y1 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i, j].y);
									x2 = (int)((nx / 2.0) - scale * ((xMax - xMin) / 2.0) + scale * Model.objGD[ptr].pt[i + 1, j].x);
									y2 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i + 1, j].y);
									x3 = (int)((nx / 2.0) - scale * ((xMax - xMin) / 2.0) + scale * Model.objGD[ptr].pt[i + 1, j + 1].x);
									y3 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i + 1, j + 1].y);
									x4 = (int)((nx / 2.0) - scale * ((xMax - xMin) / 2.0) + scale * Model.objGD[ptr].pt[i, j + 1].x);
									y4 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i, j + 1].y);
									g.DrawLine(drawPen, x1, y1, x2, y2);
									g.DrawLine(drawPen, x2, y2, x3, y3);
									g.DrawLine(drawPen, x3, y3, x4, y4);
									g.DrawLine(drawPen, x4, y4, x1, y1);
									// From the average of the cell's corners, a red arrow shows
									// normalVec[i, j] as the difference pt2 - pt1. It is drawn at
									// the same scale as the geometry, with y flipped.
									x = 0.25F * (x1 + x2 + x3 + x4);
									y = 0.25F * (y1 + y2 + y3 + y4);
									xi = x + (float)(scale * (Model.objGD[ptr].normalVec[i, j].pt2.x - Model.objGD[ptr].normalVec[i, j].pt1.x));
									yi = y - (float)(scale * (Model.objGD[ptr].normalVec[i, j].pt2.y - Model.objGD[ptr].normalVec[i, j].pt1.y));
									g.DrawLine(drawPen3, x, y, xi, yi);
								}
							}
							break;
						// ZY view: draws the same quads and normals with z in place of x, shifted
						// left by half the z extent.
						case (int)ViewIndex.ZY:
							scaleX = nx / (xMax - xMin);
							scale = scaleX;
							scaleY = ny / (yMax - yMin);
							if (scaleY < scale) {
								scale = scaleY;
							}
							scaleZ = nx / (zMax - zMin);
							if (scaleZ < scale) {
								scale = scaleZ;
							}
							scale *= 0.8;
							for (i = 0; i < (Model.objGD[ptr].ny - 1); i++) {
								for (j = 0; j < (Model.objGD[ptr].nx - 1); j++) {
									x1 = (int)((nx / 2.0) - scale * ((zMax - zMin) / 2.0) + scale * Model.objGD[ptr].pt[i, j].z);
									y1 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i, j].y);
									x2 = (int)((nx / 2.0) - scale * ((zMax - zMin) / 2.0) + scale * Model.objGD[ptr].pt[i + 1, j].z);
									y2 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i + 1, j].y);
									x3 = (int)((nx / 2.0) - scale * ((zMax - zMin) / 2.0) + scale * Model.objGD[ptr].pt[i + 1, j + 1].z);
									y3 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i + 1, j + 1].y);
									x4 = (int)((nx / 2.0) - scale * ((zMax - zMin) / 2.0) + scale * Model.objGD[ptr].pt[i, j + 1].z);
									y4 = (int)((ny / 2.0) - 0.0 * ((yMax - yMin) / 2.0) - scale * Model.objGD[ptr].pt[i, j + 1].y);
									g.DrawLine(drawPen, x1, y1, x2, y2);
									g.DrawLine(drawPen, x2, y2, x3, y3);
									g.DrawLine(drawPen, x3, y3, x4, y4);
									g.DrawLine(drawPen, x4, y4, x1, y1);
									x = 0.25F * (x1 + x2 + x3 + x4);
									y = 0.25F * (y1 + y2 + y3 + y4);
									xi = x + (float)(scale * (Model.objGD[ptr].normalVec[i, j].pt2.z - Model.objGD[ptr].normalVec[i, j].pt1.z));
									yi = y - (float)(scale * (Model.objGD[ptr].normalVec[i, j].pt2.y - Model.objGD[ptr].normalVec[i, j].pt1.y));
									g.DrawLine(drawPen3, x, y, xi, yi);
								}
							}
							break;
					}
					break;
				case (int)primitiveType.ROTATIONAL_LA:
					// The section's bounding box comes from EnclosedRect_crossection over lenElem
					// elements. The largest of its x, y and z extents sets a square fit, reduced
					// to 0.6 * 0.4 = 0.24 of the smaller picture side. Example: a largest extent
					// of 20 in a 340 by 350 box gives 17 * 0.24 = 4.08.
					crossSectDataIdx = Model.objM[k].primData.crossSectionIdx;
					lenElem = Model.objED[crossSectDataIdx].elemLength;
					Model.objED[crossSectDataIdx].EnclosedRect_crossection(out p1, out p2, lenElem);
					cosTheta = p2.x - p1.x;
					sinTheta = p2.y - p1.y;
					cx = p2.z - p1.z;
					if (sinTheta > cosTheta) {
						cosTheta = sinTheta;
					}
					if (cx > cosTheta) {
						cosTheta = cx;
					}
					scaleX = nx / cosTheta;
					scaleY = ny / cosTheta;
					scale = scaleX;
					if (scaleY < scaleX) {
						scale = scaleY;
					}
					scale *= 0.6 * scaleFactor;
					// lenElem now counts section elements: the profile is sectionLength
					// consecutive objED records starting at crossSectDataIdx. ll is the pData
					// index of each record's first point.
					lenElem = Model.objM[k].primData.sectionLength;

					for (m = 0; m < lenElem; m++) {
						ll = Model.objED[crossSectDataIdx + m].pDataIdx;
						// LINE records draw their own geometry and continue. ARC and ARC2 break
						// out to the arc code after the switch, and any other element type is
						// skipped.
						switch (Model.objED[crossSectDataIdx + m].elemType) {
							case elementType.LINE:
								// In the ZY view, each line endpoint also gets a vertical line
								// from +y to -y at its z, carrying the profile to the far side of
								// the axis.
								if (activeView == (int)ViewIndex.ZY) {
									p1 = Model.pData[ll];
									i = (int)((nx / 2) + scale * p1.z);
									j = (int)((ny / 2) + scale * p1.y);
									kk = i;
									l = (int)((ny / 2) - scale * p1.y);
									g.DrawLine(drawPen, i, j, kk, l);
									p1 = Model.pData[ll + 1];
									i = (int)((nx / 2) + scale * p1.z);
									j = (int)((ny / 2) + scale * p1.y);
									kk = i;
									l = (int)((ny / 2) - scale * p1.y);
									g.DrawLine(drawPen, i, j, kk, l);
								}
								// The XY view shows the circle the first endpoint traces around
								// the origin, with radius sqrt(x² + y²); for example, endpoint (3,
								// 4) gives radius 5. The ZY view draws the segment and its mirror
								// image across the horizontal axis.
								p1 = Model.pData[ll];
								p2 = Model.pData[ll + 1];
								bx = Math.Sqrt(p1.x * p1.x + p1.y * p1.y);
								by = bx;
								Rectangle ellips7 = new Rectangle(), ellips8 = new Rectangle();
								if (activeView == (int)ViewIndex.XY) {
									ellips7.X = (int)(nx / 2 - scale * bx);
									ellips7.Y = (int)(ny / 2 - scale * bx);
									ellips7.Width = (int)(2.0 * scale * bx);
									ellips7.Height = (int)(2.0 * scale * bx);
									ellips8.X = (int)(nx / 2 - scale * by);
									ellips8.Y = (int)(ny / 2 - scale * by);
									ellips8.Width = (int)(2.0 * scale * by);
									ellips8.Height = (int)(2.0 * scale * by);
									g.DrawEllipse(drawPen, ellips7.X, ellips7.Y, ellips7.Width, ellips7.Height);
									g.DrawEllipse(drawPen, ellips8.X, ellips8.Y, ellips8.Width, ellips8.Height);
								} else {
									i = (int)((nx / 2) + scale * p1.z);
									j = (int)((ny / 2) - scale * p1.y);
									kk = (int)((nx / 2) + scale * p2.z);
									l = (int)((ny / 2) - scale * p2.y);
									g.DrawLine(drawPen, i, j, kk, l);
									i = (int)((nx / 2) + scale * p1.z);
									j = (int)((ny / 2) + scale * p1.y);
									kk = (int)((nx / 2) + scale * p2.z);
									l = (int)((ny / 2) + scale * p2.y);
									g.DrawLine(drawPen, i, j, kk, l);
								}
								continue;
							case elementType.ARC:
								break;
							case elementType.ARC2:
								break;
							default:
								continue;
						}
						// Arc records hold three points: pp1 is treated as the centre, and pp2 and
						// pp3 as the start and end, since the radius is the distance from pp1 to
						// pp2. A zero radius draws nothing, and arcs appear only in the ZY view.
						x11 = Model.pData[ll].x;
						y11 = Model.pData[ll].y;
						z11 = Model.pData[ll].z;
						x12 = Model.pData[ll + 1].x;
						y12 = Model.pData[ll + 1].y;
						z12 = Model.pData[ll + 1].z;
						x13 = Model.pData[ll + 2].x;
						y13 = Model.pData[ll + 2].y;
						z13 = Model.pData[ll + 2].z;
						pp1.x = x11;
						pp1.y = y11;
						pp1.z = z11;
						pp1.inUse = true;
						pp2.x = x12;
						pp2.y = y12;
						pp2.z = z12;
						pp2.inUse = true;
						pp3.x = x13;
						pp3.y = y13;
						pp3.z = z13;
						pp3.inUse = true;
						bx = Model.calc3D.Distance_Point_Point(pp1, pp2);
						if (bx > 0) {
							Rectangle ellips9 = new Rectangle();
							// The bounding square is centred on (pp1.z, pp1.y). Angles are negated
							// because screen y points down, and the sweep runs from the start
							// angle to the end angle. Example: pp2 straight along +z and pp3
							// straight up give start 0 and sweep -90, an arc from the right to the
							// top.
							if (activeView == (int)ViewIndex.ZY) {
								ellips9.X = (int)(nx / 2.0 + scale * pp1.z - scale * bx);
								ellips9.Y = (int)(ny / 2.0 - scale * pp1.y - scale * bx);
								ellips9.Width = (int)(2.0 * scale * bx);
								ellips9.Height = (int)(2.0 * scale * bx);
								bz = Math.Atan2((pp2.y - pp1.y), (pp2.z - pp1.z));
								cx = -bz * 180 / Math.PI;
								bz = Math.Atan2((pp3.y - pp1.y), (pp3.z - pp1.z));
								cy = -bz * 180 / Math.PI;
								if (cy < cx) {
									g.DrawArc(drawPen, ellips9, (float)cx, (float)(cy - cx));
								} else {
									g.DrawArc(drawPen, ellips9, (float)cx, (float)(cy - cx));
								}
								// The mirrored arc below the axis uses the unnegated angles, with
								// start and end swapped and the square centred at -pp1.y. Example:
								// the same points give start 90 and sweep -90, running from the
								// bottom back to the right.
								bz = Math.Atan2((pp2.y - pp1.y), (pp2.z - pp1.z));
								cy = (bz) * 180 / Math.PI;
								bz = Math.Atan2((pp3.y - pp1.y), (pp3.z - pp1.z));
								cx = (bz) * 180 / Math.PI;
								ellips9.Y = (int)(ny / 2.0 + scale * pp1.y - scale * bx);
								if (cy < cx) {
									g.DrawArc(drawPen, ellips9, (float)cx, (float)(cy - cx));
								} else {
									g.DrawArc(drawPen, ellips9, (float)cx, (float)(cy - cx));
								}
							}
						}
					}
					p1 = Model.objM[k].sPt;
					i = (int)(nx / 2 + scale * p1.x - eyeDotDia);
					j = (int)(ny / 2 - scale * p1.y - eyeDotDia);
					g.DrawEllipse(drawPen, i, j, 2 * eyeDotDia, 2 * eyeDotDia);
					g.DrawLine(drawPen, i, j, (i + 2 * eyeDotDia), (j + 2 * eyeDotDia));
					g.DrawLine(drawPen, (i + 2 * eyeDotDia), j, i, (j + 2 * eyeDotDia));
					break;
				default:
					break;
			}
			// The legend and labels use fixed pixel positions, independent of nx and ny. A white
			// 320 by 40 strip at (1, 310) covers any geometry there, then the marker symbol is
			// repeated with its text. The axis letter at the right is x in the XY view and z
			// otherwise.
			g.FillRectangle(textBrush2, 1, 310, 320, 40);
			i = 10;
			j = 318;
			g.DrawEllipse(drawPen, i, j, 8, 8);
			g.DrawLine(drawPen, i, j, (i + 8), (j + 8));
			g.DrawLine(drawPen, (i + 8), j, i, (j + 8));
			Font theFont = new Font("Microsoft Sans Serif", 8);
			g.DrawString(": Center of Mass", theFont, textBrush1, 24, 316);
			g.DrawString("Object displayed in it's null-position", theFont, textBrush1, 30, 331);
			g.DrawString("y", theFont, textBrush1, 165, 12);
			if (activeView == (int)ViewIndex.XY) {
				g.DrawString("x", theFont, textBrush1, 330, 180);
			} else {
				g.DrawString("z", theFont, textBrush1, 330, 180);
			}
			g.Dispose();
		}
	}
}
