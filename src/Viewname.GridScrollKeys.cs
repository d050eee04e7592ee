/*
 * Draws the left-hand ruler and background grid of an orthographic view, and turns mouse, keyboard
 * and scroll-bar input into panning or into shape previews. Every placement uses pixel = origin +
 * pixelsPerUnit * position. Panning, arrow keys and the scroll bars shift the origin fields x0, y0
 * and z0 of theViewData in place and then call Refresh, which repaints ruler and grid. Front and
 * side views flip the vertical axis by drawing at height minus pixel, while the top view does not.
 * Viewname_MouseMove dispatches on Model.activeOperation and Model.status_activeOperation, calls
 * Refresh before each preview drawn straight onto the window, and stores the point in oldMouse
 * last, so the next call sees only the incremental move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// Static, so it is shared by every Viewname window. Viewname_KeyDown sets it for the four
		/// arrow keys; any other key or Viewname_KeyUp clears it. While it is set, the scroll-bar
		/// handlers leave the origin alone.
		/// </summary>
		private static bool arrowKeyPressed;

		/// <summary>
		/// Paints the vertical ruler in the 20-pixel strip at the left edge: a translucent
		/// background, a border at x = 20, small, half and main ticks of length 3, 6 and 9 ending
		/// at x = 19, then rotated number labels. A pass is skipped when its spacing is zero, and
		/// perspective views get no ruler.
		/// </summary>
		private void Draw_View_Scale_y(object sender, PaintEventArgs e)
		{
			switch (this.theViewData.viewType)
			{
			case viewDirection.PERSPECTIVE_VIEWPOINT:
			case viewDirection.PERSPECTIVE_ISOMETRIC:
				return;
			}
			long origin;
			long pixel;
			int markLength;
			int markEnd;
			double smallMark;
			double halfMark;
			double mainMark;
			double mainNumber;
			double unitFactor;
			double start;
			double pos;
			Graphics graphics = e.Graphics;
			Rectangle rect = new Rectangle(0, 0, 20, base.Bounds.Height);
			SolidBrush brush = new SolidBrush(Color.FromArgb(128, 210, 221, 236));
			graphics.FillRectangle(brush, rect);
			Pen pen = new Pen(Color.Black);
			Font font = new Font("Small Fonts", 7f);
			int markX = 19;
			// Each pass first walks back until its pixel is at or below this value, so the first
			// ticks drawn lie above the visible strip and no gap shows at the top edge.
			long topLimit = -70L;
			// Small ticks at or next to position zero are left out, where the longer half and main
			// ticks fall; sums of smallMark rarely land exactly on zero, hence the tolerance.
			double epsilon = 0.001;
			graphics.DrawLine(pen, 20, 0, 20, base.Bounds.Height);
			long height = base.Bounds.Height;
			// Pixels per world unit at the current zoom; every tick, label and grid line is placed
			// as origin + pixelsPerUnit * position.
			double pixelsPerUnit = (double)this.theViewData.scale * Model.ppi / Model.inch;
			// The top view's vertical axis is Z; front, side and any other view use Y.
			switch (this.theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
			case viewDirection.SIDE_VIEW_LEFT:
				origin = this.theViewData.y0;
				smallMark = this.theViewData.smallMarkY;
				halfMark = this.theViewData.halfMarkY;
				mainMark = this.theViewData.mainMarkY;
				mainNumber = this.theViewData.mainNumberY;
				break;
			case viewDirection.TOP_VIEW:
				origin = this.theViewData.z0;
				smallMark = this.theViewData.smallMarkZ;
				halfMark = this.theViewData.halfMarkZ;
				mainMark = this.theViewData.mainMarkZ;
				mainNumber = this.theViewData.mainNumberZ;
				break;
			default:
				origin = this.theViewData.y0;
				smallMark = this.theViewData.smallMarkY;
				halfMark = this.theViewData.halfMarkY;
				mainMark = this.theViewData.mainMarkY;
				mainNumber = this.theViewData.mainNumberY;
				break;
			}
			// Divisors that turn a ruler position into its label in the model's length unit. The
			// table treats positions as centimetres, so for METER a position of 250 is labelled
			// 2.5. Unknown units fall back to 1.
			switch (Model.modelParam.unitWorld)
			{
			case unitSystem_length.MICROMETER:
				unitFactor = 0.0001;
				break;
			case unitSystem_length.MILLIMETER:
				unitFactor = 0.1;
				break;
			case unitSystem_length.CENTIMETER:
				unitFactor = 1.0;
				break;
			case unitSystem_length.DECIMETER:
				unitFactor = 10.0;
				break;
			case unitSystem_length.METER:
				unitFactor = 100.0;
				break;
			case unitSystem_length.KILOMETER:
				unitFactor = 100000.0;
				break;
			default:
				unitFactor = 1.0;
				break;
			}
			// Snaps -origin/pixelsPerUnit to a multiple of mainMark by truncating toward zero,
			// giving a position whose pixel is near the top edge. With origin 100, pixelsPerUnit
			// 10 and mainMark 5: 100/10/5 = 2, so start = -10 and its pixel is 100 + 10 * -10 = 0.
			start = -(mainMark * 1.0) * (long)(origin / pixelsPerUnit / (mainMark * 1.0));
			if (smallMark != 0.0)
			{
				markLength = 3;
				markEnd = markX - markLength;
				pos = start;
				pixel = (long)(origin + pixelsPerUnit * pos);
				// In that example pos goes to -15 (pixel -50) and then -20 (pixel -100), which
				// ends the walk-back. Stepping by mainMark keeps pos a multiple of the main
				// spacing, so finer ticks stay aligned with main ones.
				while (pixel > topLimit)
				{
					pos -= mainMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
				}
				// One more step back, because the forward loop adds its spacing before drawing; in
				// the example it starts from -25.
				pos -= mainMark;
				// Runs until a tick's pixel passes the window height, so the last tick drawn may
				// lie just past the edge.
				while (pixel <= height)
				{
					pos += smallMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
					// Positions above zero are placed one pixel further along.
					if (pos > 0.0)
					{
						pixel++;
					}
					if (pos > epsilon | pos < -epsilon)
					{
						// The top view draws at pixel directly, so larger positions appear lower;
						// other views draw at height minus pixel, so larger positions appear
						// higher.
						if (this.theViewData.viewType == viewDirection.TOP_VIEW)
						{
							graphics.DrawLine(pen, (float)markX, (float)pixel, (float)markEnd, (float)pixel);
						}
						else
						{
							graphics.DrawLine(pen, (float)markX, (float)(height - pixel), (float)markEnd, (float)(height - pixel));
						}
					}
				}
			}
			start = -(mainMark * 1.0) * (long)(origin / pixelsPerUnit / (mainMark * 1.0));
			if (halfMark != 0.0)
			{
				markLength = 6;
				markEnd = markX - markLength;
				pos = start;
				pixel = (long)(origin + pixelsPerUnit * pos);
				while (pixel > topLimit)
				{
					pos -= mainMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
				}
				pos -= mainMark;
				while (pixel <= height)
				{
					pos += halfMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
					if (pos > 0.0)
					{
						pixel++;
					}
					if (this.theViewData.viewType == viewDirection.TOP_VIEW)
					{
						graphics.DrawLine(pen, (float)markX, (float)pixel, (float)markEnd, (float)pixel);
					}
					else
					{
						graphics.DrawLine(pen, (float)markX, (float)(height - pixel), (float)markEnd, (float)(height - pixel));
					}
				}
			}
			start = -(mainMark * 1.0) * (long)(origin / pixelsPerUnit / (mainMark * 1.0));
			if (mainMark != 0.0)
			{
				markLength = 9;
				markEnd = markX - markLength;
				pos = start;
				pixel = (long)(origin + pixelsPerUnit * pos);
				while (pixel > topLimit)
				{
					pos -= mainMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
				}
				pos -= mainMark;
				while (pixel <= height)
				{
					pos += mainMark;
					pixel = (long)(origin + pixelsPerUnit * pos);
					if (pos > 0.0)
					{
						pixel++;
					}
					if (this.theViewData.viewType == viewDirection.TOP_VIEW)
					{
						graphics.DrawLine(pen, (float)markX, (float)pixel, (float)markEnd, (float)pixel);
					}
					else
					{
						graphics.DrawLine(pen, (float)markX, (float)(height - pixel), (float)markEnd, (float)(height - pixel));
					}
				}
			}
			// Labels are placed at x = -1 rather than in the tick column.
			markX = -1;
			start = -(mainNumber * 1.0) * (long)(origin / pixelsPerUnit / (mainNumber * 1.0));
			if (mainNumber != 0.0)
			{
				// The label pass snaps to multiples of mainNumber instead of mainMark and starts
				// one mainNumber earlier before walking back.
				pos = start - mainNumber * 1.0;
				pixel = (long)(origin + pixelsPerUnit * pos);
				while (pixel > topLimit)
				{
					pos -= mainNumber;
					pixel = (long)(origin + pixelsPerUnit * pos);
				}
				pos -= mainNumber;
				while (pixel <= height)
				{
					pos += mainNumber;
					double value = pos / unitFactor;
					// Labels sit one pixel further along than ticks at the same position, plus the
					// same extra pixel for positive positions.
					pixel = (long)(origin + pixelsPerUnit * pos) + 1L;
					if (pos > 0.0)
					{
						pixel++;
					}
					// Sums of mainNumber that should be zero can end slightly off and would print
					// as a tiny exponent value, so they are forced to exactly 0.
					if (Math.Abs(value) < 1E-10)
					{
						value = 0.0;
					}
					string s = Convert.ToString(value);
					StringFormat stringFormat = new StringFormat();
					// Text runs vertically and is centred on its placement point, so each label is
					// centred on its position along the ruler.
					stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
					stringFormat.Alignment = StringAlignment.Center;
					if (this.theViewData.viewType == viewDirection.TOP_VIEW)
					{
						graphics.DrawString(s, font, Brushes.Black, (float)markX, (float)pixel, stringFormat);
					}
					else
					{
						graphics.DrawString(s, font, Brushes.Black, (float)markX, (float)(height - pixel), stringFormat);
					}
				}
			}
		}

		/// <summary>
		/// Paints the background grid in levels chosen by theGridDensity: 1 or less draws half,
		/// main and number spacing lines, 2 draws main and number lines, 3 only number lines, and
		/// higher values draw none. Each level has its own pen, darker for wider spacing, and an
		/// axis is skipped when its spacing is zero. Perspective views get no grid.
		/// </summary>
		private void Draw_View_Grid(object sender, PaintEventArgs e)
		{
			switch (this.theViewData.viewType)
			{
			case viewDirection.PERSPECTIVE_VIEWPOINT:
			case viewDirection.PERSPECTIVE_ISOMETRIC:
				return;
			}
			long originX;
			long originY;
			long pixelX;
			long pixelY;
			double halfMark;
			double mainMark;
			double mainNumber;
			double start;
			double pos;
			Graphics graphics = e.Graphics;
			Pen gridPen = new Pen(Color.FromArgb(128, 204, 217, 234));
			Pen gridPen2 = new Pen(Color.FromArgb(128, 193, 208, 230));
			Pen gridPen3 = new Pen(Color.FromArgb(128, 176, 196, 222));
			// Walk-back bound for both axes: each pass steps back by mainMark or mainNumber until
			// its pixel is at or before 20, the width of the ruler strip.
			long leftLimit = 20L;
			Rectangle bounds = base.Bounds;
			long height = bounds.Height;
			double pixelsPerUnit = (double)this.theViewData.scale * Model.ppi / Model.inch;
			// The horizontal screen axis is X for front and top views and Z for the side view.
			// Vertical is Y except in the top view, where it is Z. One set of spacings, taken from
			// the horizontal axis, serves both directions.
			switch (this.theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
				originX = this.theViewData.x0;
				originY = this.theViewData.y0;
				halfMark = this.theViewData.halfMarkX;
				mainMark = this.theViewData.mainMarkX;
				mainNumber = this.theViewData.mainNumberX;
				break;
			case viewDirection.SIDE_VIEW_LEFT:
				originX = this.theViewData.z0;
				originY = this.theViewData.y0;
				halfMark = this.theViewData.halfMarkZ;
				mainMark = this.theViewData.mainMarkZ;
				mainNumber = this.theViewData.mainNumberZ;
				break;
			case viewDirection.TOP_VIEW:
				originX = this.theViewData.x0;
				originY = this.theViewData.z0;
				halfMark = this.theViewData.halfMarkX;
				mainMark = this.theViewData.mainMarkX;
				mainNumber = this.theViewData.mainNumberX;
				break;
			default:
				originX = this.theViewData.x0;
				originY = this.theViewData.y0;
				halfMark = this.theViewData.halfMarkX;
				mainMark = this.theViewData.mainMarkX;
				mainNumber = this.theViewData.mainNumberX;
				break;
			}
			if (this.theGridDensity <= 1)
			{
				// Same snapping as the ruler: -origin/pixelsPerUnit truncated to a multiple of
				// mainMark, so half-spacing lines fall on a lattice anchored at multiples of
				// mainMark.
				start = -(mainMark * 1.0) * (long)(originX / pixelsPerUnit / (mainMark * 1.0));
				if (halfMark != 0.0)
				{
					pos = start;
					pixelX = (long)(originX + pixelsPerUnit * pos);
					while (pixelX > leftLimit)
					{
						pos -= mainMark;
						pixelX = (long)(originX + pixelsPerUnit * pos);
					}
					// Vertical lines span y = 21 to 18 pixels above the bottom of the clip
					// rectangle. The loop stops once a line passes the form's right bound.
					while (pixelX <= this.Bounds.Right)
					{
						pos += halfMark;
						pixelX = (long)(originX + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelX++;
						}
						graphics.DrawLine(gridPen, (float)pixelX, 21f, (float)pixelX, (float)(e.ClipRectangle.Bottom - 18));
					}
				}
				start = -(mainMark * 1.0) * (long)(originY / pixelsPerUnit / (mainMark * 1.0));
				if (halfMark != 0.0)
				{
					pos = start;
					pixelY = (long)(originY + pixelsPerUnit * pos);
					while (pixelY > leftLimit)
					{
						pos -= mainMark;
						pixelY = (long)(originY + pixelsPerUnit * pos);
					}
					while (pixelY <= this.Bounds.Height)
					{
						pos += halfMark;
						pixelY = (long)(originY + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelY++;
						}
						// Horizontal lines start at x = 21, beside the ruler. The top view uses
						// pixelY directly, front and side views flip it to height minus pixelY,
						// and lines within the top 20 pixels are skipped. Any other view type
						// draws no horizontal lines.
						switch (this.theViewData.viewType)
						{
						case viewDirection.TOP_VIEW:
							if (pixelY > 20L)
							{
								graphics.DrawLine(gridPen, 21f, (float)pixelY, (float)(e.ClipRectangle.Right - 18), (float)pixelY);
							}
							break;
						case viewDirection.FRONT_VIEW:
						case viewDirection.SIDE_VIEW_LEFT:
							if (height - pixelY > 20L)
							{
								graphics.DrawLine(gridPen, 21f, (float)(height - pixelY), (float)(e.ClipRectangle.Right - 18), (float)(height - pixelY));
							}
							break;
						}
					}
				}
			}
			// Main-spacing level, drawn when density is 2 or less, with the same walk-back and
			// direction rules as the half-spacing level.
			if (this.theGridDensity <= 2)
			{
				start = -(mainMark * 1.0) * (long)(originX / pixelsPerUnit / (mainMark * 1.0));
				if (mainMark != 0.0)
				{
					pos = start;
					pixelX = (long)(originX + pixelsPerUnit * pos);
					while (pixelX > leftLimit)
					{
						pos -= mainMark;
						pixelX = (long)(originX + pixelsPerUnit * pos);
					}
					while (pixelX <= this.Bounds.Right)
					{
						pos += mainMark;
						pixelX = (long)(originX + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelX++;
						}
						graphics.DrawLine(gridPen2, (float)pixelX, 21f, (float)pixelX, (float)(e.ClipRectangle.Bottom - 18));
					}
				}
				start = -(mainMark * 1.0) * (long)(originY / pixelsPerUnit / (mainMark * 1.0));
				if (mainMark != 0.0)
				{
					pos = start;
					pixelY = (long)(originY + pixelsPerUnit * pos);
					while (pixelY > leftLimit)
					{
						pos -= mainMark;
						pixelY = (long)(originY + pixelsPerUnit * pos);
					}
					while (pixelY <= this.Bounds.Height)
					{
						pos += mainMark;
						pixelY = (long)(originY + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelY++;
						}
						switch (this.theViewData.viewType)
						{
						case viewDirection.TOP_VIEW:
							if (pixelY > 20L)
							{
								graphics.DrawLine(gridPen2, 21f, (float)pixelY, (float)(e.ClipRectangle.Right - 18), (float)pixelY);
							}
							break;
						case viewDirection.FRONT_VIEW:
						case viewDirection.SIDE_VIEW_LEFT:
							if (height - pixelY > 20L)
							{
								graphics.DrawLine(gridPen2, 21f, (float)(height - pixelY), (float)(e.ClipRectangle.Right - 18), (float)(height - pixelY));
							}
							break;
						}
					}
				}
			}
			// Number-spacing level, drawn when density is 3 or less.
			if (this.theGridDensity <= 3)
			{
				start = -(mainNumber * 1.0) * (long)(originX / pixelsPerUnit / (mainNumber * 1.0));
				if (mainNumber != 0.0)
				{
					pos = start;
					pixelX = (long)(originX + pixelsPerUnit * pos);
					while (pixelX > leftLimit)
					{
						pos -= mainNumber;
						pixelX = (long)(originX + pixelsPerUnit * pos);
					}
					while (pixelX <= this.Bounds.Right)
					{
						pos += mainNumber;
						pixelX = (long)(originX + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelX++;
						}
						graphics.DrawLine(gridPen3, (float)pixelX, 21f, (float)pixelX, (float)(e.ClipRectangle.Bottom - 18));
					}
				}
				start = -(mainNumber * 1.0) * (long)(originY / pixelsPerUnit / (mainNumber * 1.0));
				if (mainNumber != 0.0)
				{
					// Only the horizontal number lines start one step earlier, matching the
					// ruler's label pass.
					pos = start - mainNumber * 1.0;
					pixelY = (long)(originY + pixelsPerUnit * pos);
					while (pixelY > leftLimit)
					{
						pos -= mainNumber;
						pixelY = (long)(originY + pixelsPerUnit * pos);
					}
					while (pixelY <= this.Bounds.Height)
					{
						pos += mainNumber;
						pixelY = (long)(originY + pixelsPerUnit * pos);
						if (pos > 0.0)
						{
							pixelY++;
						}
						switch (this.theViewData.viewType)
						{
						case viewDirection.TOP_VIEW:
							if (pixelY > 20L)
							{
								graphics.DrawLine(gridPen3, 21f, (float)pixelY, (float)(e.ClipRectangle.Right - 18), (float)pixelY);
							}
							break;
						case viewDirection.FRONT_VIEW:
						case viewDirection.SIDE_VIEW_LEFT:
							if (height - pixelY > 20L)
							{
								graphics.DrawLine(gridPen3, 21f, (float)(height - pixelY), (float)(e.ClipRectangle.Right - 18), (float)(height - pixelY));
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Pans by mouse movement. Status 1 records the start point and shows the hand cursor, 2
		/// shifts the origin and repaints, and 3 restores the form's cursor and repaints.
		/// </summary>
		private void DrawView_Pan(int theViewNr, Point mouse, int modifier, int op_status)
		{
			switch (op_status)
			{
			case 1:
				Viewname.startMouse = mouse;
				Viewname.oldMouse = mouse;
				Cursor.Current = Cursors.Hand;
				break;
			case 2:
			{
				Viewname.newMouse = mouse;
				// Deltas are measured from oldMouse, which Viewname_MouseMove overwrites after
				// every call, so each call applies only the movement since the previous event.
				int dx = Viewname.newMouse.X - Viewname.oldMouse.X;
				int dy = Viewname.newMouse.Y - Viewname.oldMouse.Y;
				if (dx != 0 || dy != 0)
				{
					switch (this.theViewData.viewType)
					{
					case viewDirection.FRONT_VIEW:
						this.theViewData.x0 += dx;
						// Screen Y grows downward but these views draw Y upward, so the vertical
						// delta is subtracted; the top view's Z is not flipped and is added.
						this.theViewData.y0 -= dy;
						base.Refresh();
						break;
					case viewDirection.SIDE_VIEW_LEFT:
						this.theViewData.z0 += dx;
						this.theViewData.y0 -= dy;
						base.Refresh();
						break;
					case viewDirection.TOP_VIEW:
						this.theViewData.x0 += dx;
						this.theViewData.z0 += dy;
						base.Refresh();
						break;
					}
				}
				break;
			}
			case 3:
				Cursor.Current = this.Cursor;
				base.Refresh();
				break;
			}
		}

		/// <summary>
		/// Preview of a line from the start point to the mouse. It draws straight onto the window
		/// through CreateGraphics and keeps nothing, so the caller's Refresh before each call
		/// erases the previous preview.
		/// </summary>
		private void DrawView_Line(int theViewNr, Point mouse, int modifier, int op_status)
		{
			Graphics graphics = CreateGraphics();
			Pen pen = new Pen(Color.Blue);
			switch (op_status)
			{
			case 1:
				Viewname.startMouse = mouse;
				Viewname.oldMouse = mouse;
				break;
			case 2:
				Viewname.newMouse = mouse;
				graphics.DrawLine(pen, Viewname.startMouse.X, Viewname.startMouse.Y, Viewname.newMouse.X, Viewname.newMouse.Y);
				break;
			}
			graphics.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Three-step arc preview. Status 1 fixes the centre, 3 fixes startAngPt, which sets both
		/// radius and starting angle, and 4 draws the arc toward the current mouse direction.
		/// </summary>
		private void DrawView_Arc(int theViewNr, Point mouse, int modifier, int op_status)
		{
			Graphics graphics = CreateGraphics();
			Pen pen = new Pen(Color.Blue);
			switch (op_status)
			{
			case 1:
				Viewname.startMouse = mouse;
				Viewname.oldMouse = mouse;
				break;
			case 3:
				Viewname.startAngPt = mouse;
				break;
			case 4:
			{
				Viewname.newMouse = mouse;
				int dx = Viewname.startAngPt.X - Viewname.startMouse.X;
				int dy = Viewname.startAngPt.Y - Viewname.startMouse.Y;
				// The radius is the truncated distance from the centre to startAngPt; a zero
				// radius draws nothing.
				int radius = (int)Math.Sqrt((double)(dx * dx + dy * dy));
				if (radius > 0)
				{
					// Atan2 gives angles in degrees from -180 to 180 in screen coordinates, where
					// Y grows downward, so they increase clockwise, as DrawArc measures them.
					float startAngle = (float)(180.0 * Math.Atan2((double)(Viewname.startAngPt.Y - Viewname.startMouse.Y), (double)(Viewname.startAngPt.X - Viewname.startMouse.X)) / 3.1415926535897931);
					float endAngle = (float)(180.0 * Math.Atan2((double)(mouse.Y - Viewname.startMouse.Y), (double)(mouse.X - Viewname.startMouse.X)) / 3.1415926535897931);
					float sweepAngle = endAngle - startAngle;
					// Either branch gives an arc running counterclockwise on screen from
					// startAngPt to the mouse. With start 0 and end 90, the swap gives start 90
					// and sweep 360 - 90 + 0 = 270. With start 90 and end 0, no swap happens and
					// the sweep is 0 - 90 = -90.
					if (endAngle > startAngle)
					{
						sweepAngle = startAngle;
						startAngle = endAngle;
						endAngle = sweepAngle;
						sweepAngle = 360f - startAngle + endAngle;
					}
					// The bounding square is centred on the start point, with side 2 * radius.
					graphics.DrawArc(pen, (float)(Viewname.startMouse.X - radius), (float)(Viewname.startMouse.Y - radius), (float)(2 * radius), (float)(2 * radius), startAngle, sweepAngle);
				}
				break;
			}
			}
			graphics.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Circle preview centred on the start point; its radius is the truncated distance to the
		/// current mouse.
		/// </summary>
		private void DrawView_Circle(int theViewNr, Point mouse, int modifier, int op_status)
		{
			Graphics graphics = CreateGraphics();
			Pen pen = new Pen(Color.Blue);
			switch (op_status)
			{
			case 1:
				Viewname.startMouse = mouse;
				Viewname.oldMouse = mouse;
				break;
			case 2:
			{
				Viewname.newMouse = mouse;
				int dx = Viewname.newMouse.X - Viewname.startMouse.X;
				int dy = Viewname.newMouse.Y - Viewname.startMouse.Y;
				int radius = (int)Math.Sqrt((double)(dx * dx + dy * dy));
				graphics.DrawEllipse(pen, Viewname.startMouse.X - radius, Viewname.startMouse.Y - radius, 2 * radius, 2 * radius);
				break;
			}
			}
			graphics.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Dashed preview of the rectangle spanned by the start point and the mouse; MouseMove uses
		/// it for selection and zoom-to-rectangle.
		/// </summary>
		private void DrawView_SelectionRect(int theViewNr, Point mouse, int modifier, int op_status)
		{
			Graphics graphics = CreateGraphics();
			Pen pen = new Pen(Color.Gray);
			float[] dashPattern = new float[2]
			{
				5f,
				3f
			};
			pen.DashPattern = dashPattern;
			switch (op_status)
			{
			case 1:
				Viewname.startMouse = mouse;
				Viewname.oldMouse = mouse;
				break;
			case 2:
			{
				Viewname.newMouse = mouse;
				int width = Viewname.newMouse.X - Viewname.startMouse.X;
				int height = Viewname.newMouse.Y - Viewname.startMouse.Y;
				Point point = Viewname.startMouse;
				// Dragging left or up gives negative sizes, so the corner moves to the mouse and
				// the size is negated. The rectangle then always has its top-left corner and a
				// non-negative size.
				if (width < 0)
				{
					point.X = Viewname.newMouse.X;
					width = -width;
				}
				if (height < 0)
				{
					point.Y = Viewname.newMouse.Y;
					height = -height;
				}
				graphics.DrawRectangle(pen, point.X, point.Y, width, height);
				break;
			}
			}
			graphics.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Puts the thumb back at 5000 when the pointer leaves. The thumb handler measures from
		/// (Maximum - Minimum) / 2, so the bar acts like a spring-centred control.
		/// </summary>
		private void hScrollBar1_MouseLeave(object sender, EventArgs e)
		{
			this.hScrollBar1.Value = 5000;
		}

		private void vScrollBar1_MouseLeave(object sender, EventArgs e)
		{
			this.vScrollBar1.Value = 5000;
		}

		/// <summary>
		/// Converts horizontal scroll events to an origin shift: 20 pixels for small steps and the
		/// form width less 70 for pages. Decrement moves the origin positive and increment
		/// negative.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			int offset = 0;
			int smallStep = 20;
			int pageStep = base.Bounds.Right - base.Bounds.Left - 70;
			switch (e.Type)
			{
			case ScrollEventType.LargeDecrement:
				offset = pageStep;
				break;
			case ScrollEventType.LargeIncrement:
				offset = -pageStep;
				break;
			case ScrollEventType.SmallDecrement:
				offset = smallStep;
				break;
			case ScrollEventType.SmallIncrement:
				offset = -smallStep;
				break;
			case ScrollEventType.ThumbPosition:
			{
				int maximum = this.hScrollBar1.Maximum;
				int minimum = this.hScrollBar1.Minimum;
				int middle = (maximum - minimum) / 2;
				int value = this.hScrollBar1.Value;
				// The shift is proportional to the thumb's distance from the middle. With Minimum
				// 0, Maximum 10000 and value 7500, middle is 5000 and the offset is -pageStep *
				// 2500 / 10000, a quarter page. Other event types leave the offset at zero but
				// still repaint.
				offset -= pageStep * (value - middle) / (maximum - minimum);
				break;
			}
			}
			switch (this.theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
			case viewDirection.TOP_VIEW:
				// While an arrow key is held, the origin is not moved here, so only
				// Viewname_KeyDown pans.
				if (!Viewname.arrowKeyPressed)
				{
					this.theViewData.x0 += offset;
				}
				break;
			case viewDirection.SIDE_VIEW_LEFT:
				if (!Viewname.arrowKeyPressed)
				{
					this.theViewData.z0 += offset;
				}
				break;
			}
			base.Refresh();
		}

		/// <summary>
		/// Vertical counterpart of hScrollBar1_Scroll; pages use the form height less 70.
		/// </summary>
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			int offset = 0;
			int smallStep = 20;
			int pageStep = base.Bounds.Bottom - base.Bounds.Top - 70;
			switch (e.Type)
			{
			case ScrollEventType.LargeDecrement:
				offset = pageStep;
				break;
			case ScrollEventType.LargeIncrement:
				offset = -pageStep;
				break;
			case ScrollEventType.SmallDecrement:
				offset = smallStep;
				break;
			case ScrollEventType.SmallIncrement:
				offset = -smallStep;
				break;
			case ScrollEventType.ThumbPosition:
			{
				int maximum = this.vScrollBar1.Maximum;
				int minimum = this.vScrollBar1.Minimum;
				int middle = (maximum - minimum) / 2;
				int value = this.vScrollBar1.Value;
				offset -= pageStep * (value - middle) / (maximum - minimum);
				break;
			}
			}
			switch (this.theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
			case viewDirection.SIDE_VIEW_LEFT:
				if (!Viewname.arrowKeyPressed)
				{
					// Front and side views flip Y, so the offset is subtracted; the top view's Z
					// is added.
					this.theViewData.y0 -= offset;
				}
				break;
			case viewDirection.TOP_VIEW:
				if (!Viewname.arrowKeyPressed)
				{
					this.theViewData.z0 += offset;
				}
				break;
			}
			base.Refresh();
		}

		/// <summary>
		/// Records Shift and arrow-key state in the shared static flags, pans the view 20 pixels
		/// per arrow press, then redraws the element point marks.
		/// </summary>
		private void Viewname_KeyDown(object sender, KeyEventArgs e)
		{
			// Only a press of Shift itself sets the flag; any other key clears it.
			if (e.KeyCode == Keys.ShiftKey)
			{
				Viewname.shiftKeyPressed = true;
			}
			else
			{
				Viewname.shiftKeyPressed = false;
			}
			// Key values 37 to 40 are Left, Up, Right and Down.
			switch (e.KeyValue)
			{
			case 37:
			case 38:
			case 39:
			case 40:
				Viewname.arrowKeyPressed = true;
				break;
			default:
				Viewname.arrowKeyPressed = false;
				break;
			}
			int step = 20;
			switch (this.theViewData.viewType)
			{
			// Arrows move the viewing window, not the content. In the front view Up lowers y0, and
			// because Y is drawn at height minus pixel the drawing shifts down the screen. Left
			// raises x0 and shifts it right.
			case viewDirection.FRONT_VIEW:
				switch (e.KeyValue)
				{
				case 38:
					this.theViewData.y0 -= step;
					break;
				case 40:
					this.theViewData.y0 += step;
					break;
				case 37:
					this.theViewData.x0 += step;
					break;
				case 39:
					this.theViewData.x0 -= step;
					break;
				}
				base.Refresh();
				break;
			case viewDirection.SIDE_VIEW_LEFT:
				switch (e.KeyValue)
				{
				case 38:
					this.theViewData.y0 -= step;
					break;
				case 40:
					this.theViewData.y0 += step;
					break;
				case 37:
					this.theViewData.z0 += step;
					break;
				case 39:
					this.theViewData.z0 -= step;
					break;
				}
				base.Refresh();
				break;
			// The top view does not flip Z, so Up raises z0 to shift the drawing down.
			case viewDirection.TOP_VIEW:
				switch (e.KeyValue)
				{
				case 38:
					this.theViewData.z0 += step;
					break;
				case 40:
					this.theViewData.z0 -= step;
					break;
				case 37:
					this.theViewData.x0 += step;
					break;
				case 39:
					this.theViewData.x0 -= step;
					break;
				}
				base.Refresh();
				break;
			}
			// Runs for every key, including non-arrow keys and perspective views that skip the
			// repaint above.
			Model.drawAllElementPointMarks();
		}

		/// <summary>
		/// Releasing any key clears both flags, so the scroll bars pan again.
		/// </summary>
		private void Viewname_KeyUp(object sender, KeyEventArgs e)
		{
			Viewname.shiftKeyPressed = false;
			Viewname.arrowKeyPressed = false;
		}

		/// <summary>
		/// Drives every interactive operation. With the left button held it dispatches on
		/// Model.activeOperation and passes Model.status_activeOperation through; without it, it
		/// sets the cursor or calls Scanner. Arc previews in status 3 or 4 follow the mouse even
		/// with no button held, and oldMouse is updated last.
		/// </summary>
		public void Viewname_MouseMove(object sender, MouseEventArgs e)
		{
			// Takes keyboard focus on every move, so KeyDown and KeyUp reach the view under the
			// pointer.
			Focus();
			Point point = e.Location;
			Viewname.stretchNewMouse = point;
			if (e.Button == MouseButtons.Left)
			{
				switch (Model.activeOperation)
				{
				// Primitive creation: repaint to erase the last preview, then draw the new one for
				// that shape.
				case activeEditOperation.NEW_OBJ_OPERATION_CUBOID:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_CUBOID);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_SPHERE:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_SPHERE);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_CYLINDER:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_CYLINDER);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_TUBE:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_TUBE);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_CONE:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_CONE);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_TORUS:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_TORUS);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT);
					break;
				case activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT:
					Refresh();
					DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT);
					break;
				// Line and circle force status 2, the move state in which their preview methods
				// draw.
				case activeEditOperation.NEW_ELEM_OPERATION_LINE:
					Model.status_activeOperation = 2;
					Refresh();
					DrawView_Line(theViewData.viewNr, point, 0, Model.status_activeOperation);
					break;
				case activeEditOperation.NEW_ELEM_OPERATION_ARC:
					// Arc steps: status 1 or 2 previews the radius line from the centre; status 3
					// becomes 4 and previews the arc itself.
					if (Model.status_activeOperation > 2)
					{
						res = true;
					}
					if (Model.status_activeOperation == 1)
					{
						Model.status_activeOperation = 2;
					}
					if (Model.status_activeOperation == 2)
					{
						Refresh();
						DrawView_Line(theViewData.viewNr, point, 0, Model.status_activeOperation);
					}
					if (Model.status_activeOperation == 3)
					{
						Model.status_activeOperation = 4;
					}
					if (Model.status_activeOperation == 4)
					{
						Refresh();
						DrawView_Arc(theViewData.viewNr, point, 0, Model.status_activeOperation);
					}
					break;
				case activeEditOperation.NEW_ELEM_OPERATION_CIRCLE:
					Model.status_activeOperation = 2;
					Refresh();
					DrawView_Circle(theViewData.viewNr, point, 0, Model.status_activeOperation);
					break;
				case activeEditOperation.SELECTION_RECT:
				case activeEditOperation.ZOOM2RECT_OPERATION:
				case activeEditOperation.SELECTION_RECT_LINK:
					Refresh();
					DrawView_SelectionRect(theViewData.viewNr, point, 0, Model.status_activeOperation);
					break;
				case activeEditOperation.PAN_OPERATION:
					Refresh();
					DrawView_Pan(theViewData.viewNr, point, 0, Model.status_activeOperation);
					break;
				// Transform operations pass the start point, the previous move's point and the
				// current point to Model, with status 2.
				case activeEditOperation.DRAG_OPERATION:
					Model.doTranslate(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 2);
					break;
				case activeEditOperation.ROTATE_OPERATION:
					Model.doRotate(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 2);
					break;
				case activeEditOperation.SWEEP_OPERATIOIN:
					Model.doSweep(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 2);
					break;
				case activeEditOperation.STRETCH_OPERATION:
					Model.doStretch(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 2);
					break;
				}
			}
			else
			{
				// Without a button, the hover area is the client rectangle extended 90 pixels
				// downward.
				Rectangle rectangle = RectangleToClient(base.Bounds);
				rectangle.Height += 90;
				if (rectangle.Contains(point))
				{
					if (Model.activeOperation == activeEditOperation.PAN_OPERATION)
					{
						Cursor.Current = Cursors.Hand;
					}
					else
					{
						Scanner(point);
					}
				}
			}
			// Repeated outside the button branch so the arc preview also follows the mouse when no
			// button is held.
			activeEditOperation activeOperation = Model.activeOperation;
			if (activeOperation == activeEditOperation.NEW_ELEM_OPERATION_ARC)
			{
				if (Model.status_activeOperation == 3)
				{
					Model.status_activeOperation = 4;
				}
				if (Model.status_activeOperation == 4)
				{
					Refresh();
					DrawView_Arc(theViewData.viewNr, point, 0, Model.status_activeOperation);
				}
			}
			// Must stay last: Pan and the Model transforms take deltas from oldMouse, so updating
			// it earlier would make every delta zero.
			Viewname.oldMouse = point;
		}
	}
}
