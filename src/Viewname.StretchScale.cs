/*
 * Draws a gray tick-mark ruler that starts at a given point and runs along one of four direction
 * vectors held on Model, projected into the orthographic view this form shows. The method takes
 * two components of the chosen vector for the view: x and y for the front view, z and y for the
 * left side view, and x and z for the top view. It steps through 81 positions from the start point
 * and draws short, medium and long ticks at right angles to the ruler. Choosing the R vector first
 * overwrites Model.dirVecR with an axis unit vector, and that change stays on the shared Model
 * after the call.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace sonar {
	public partial class Viewname : Form {
		
		/// <summary>
		/// stretchDir picks the vector: 0 is dirVecR, 1 is dirVecX, 2 is dirVecY and 3 is dirVecZ;
		/// any other value draws nothing. The point (xp, yp) is where the ruler starts, in the
		/// coordinates used before the flip. In the front and side views each y is drawn as rBorder
		/// minus y, so larger y values appear higher on screen. The call draws nothing when the
		/// selected vector's inUse is false or when theViewType is not one of the three handled
		/// views.
		/// </summary>
		void Draw_primitives_3D_StretchScale(Graphics g, Pen pm, Brush bm, int rBorder, int xp, int yp, int stretchDir) {

			int i;

			// pp holds the two ends of the tick being drawn. pt1 lies on the ruler and pt2 is the
			// tick's far end. Both are rewritten on every loop pass.
			PointPair pp = new PointPair();
			float scaleConv;

			// Every tick in every view is drawn with this one gray, 1-pixel pen.
			System.Drawing.Pen pp2 = new System.Drawing.Pen(System.Drawing.Color.Gray);
			pp2.Width = 1;

			// scaleConv is the length in screen units of one whole unit of the direction vector,
			// so the ruler's step is scaleConv / 10 per vector unit. For example, scale 2 with ppi
			// equal to inch gives scaleConv = 2. The step is then 0.2, and the 80 steps span 16
			// units.
			scaleConv = (float)(theViewData.scale * Model.ppi / Model.inch);
			
			// The z coordinates and inUse flags are set here, but the drawing below reads only x
			// and y of each point.
			pp.pt1.x = pp.pt1.y = pp.pt1.z = 0;
			pp.pt2.x = pp.pt2.y = pp.pt2.z = 0;
			pp.pt1.inUse = true;
			pp.pt2.inUse = true;

			// Each view maps two 3D components onto the screen's horizontal and vertical axes. The
			// ticks are drawn in three passes. The first pass marks every step, the second every
			// 5th step and the third every 10th step, with tick lengths of 0.1, 0.2 and 0.3 times
			// scaleConv. Positions that are multiples of 5 or 10 therefore get overlapping ticks,
			// and the longest one shows.
			switch (theViewType) {
				case viewDirection.FRONT_VIEW:
					switch (stretchDir) {
						case 0:
							// The whole R-vector ruler depends on dirVecR.inUse. When it is false,
							// nothing is drawn and dirVecR is left unchanged.
							if ((Model.dirVecR.inUse))
								{

								// Whether or not dirVecVertex exceeds 4, the same reset and the
								// same three passes run. This branch then uses break to leave the
								// stretchDir switch, so the code after it does not draw the ruler
								// a second time.
								if (Model.dirVecVertex > 4)
									{
									// In the front view, dirVecR is forced to the unit x axis on
									// the shared Model before drawing. This replaces whatever
									// direction it held, and callers that read dirVecR later will
									// see (1, 0, 0).
									Model.dirVecR.x = 1;
									Model.dirVecR.y = 0;
									Model.dirVecR.z = 0;

									// This is the fine pass, with 81 ticks at i = 0..80. Along the
									// unit x axis with scaleConv = 20, the ticks land at xp, xp +
									// 2, and so on up to xp + 160.
									for (i = 0; i <= 80; i++)
										{
										// The position along the ruler is i/10 of the vector
										// scaled by scaleConv. For a vector that is not unit
										// length, both the spacing and the tick lengths grow with
										// its magnitude.
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										// Adding (dy, -dx) times the tick length turns the
										// direction a quarter turn, so each tick stands at right
										// angles to the ruler. For the vector (1, 0) and scaleConv
										// = 20, pt2 = (pt1.x, pt1.y - 2). After the flip, that end
										// is 2 pixels lower on screen.
										pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.x;
										// Only the vertical coordinates are flipped here, as
										// rBorder - y. The horizontal values go to the Graphics
										// unchanged.
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									// This is the medium pass, with 17 ticks at every 5th step (i
									// = 0, 5, …, 80). Each is twice as long as a fine tick.
									for (i = 0; i <= 80; i += 5)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.x;
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									// This is the long pass, with 9 ticks at every 10th step (i =
									// 0, 10, …, 80). Each is 0.3 * scaleConv long, so on the unit
									// axis there is one long tick per whole vector unit.
									for (i = 0; i <= 80; i += 10)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.x;
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									// This break leaves the stretchDir switch, not just the if
									// block. Control then reaches the break that closes the
									// FRONT_VIEW case.
									break;
									}

								// When dirVecVertex is 4 or less, the path is the same: it resets
								// dirVecR to the unit x axis and draws the same three passes.
								Model.dirVecR.x = 1;
								Model.dirVecR.y = 0;
								Model.dirVecR.z = 0;

								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}
								}
							// This ends stretchDir 0 for the front view. The R ruler has now been
							// drawn, or skipped because inUse was false.
							break;

						case 1:
							// The X, Y and Z rulers use their vectors exactly as stored on Model
							// and never change them. Their direction and length therefore come
							// from whatever code last set them.
							if ((Model.dirVecX.inUse))
								{
								// The pass structure matches the R ruler, read from dirVecX's x
								// and y components. The z component plays no part in the front
								// view.
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}
								}
							// stretchDir 1 is done for the front view.
							break;

						case 2:
							// The dirVecY ruler, drawn from its x and y components only when inUse
							// is set.
							if ((Model.dirVecY.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}
								}
							// stretchDir 2 is done for the front view.
							break;

						case 3:
							// The dirVecZ ruler in the front view. If the vector points mostly
							// along z, its x and y parts are small. The ruler then shrinks toward
							// the start point, and at (0, 0) every tick collapses to a single
							// point.
							if ((Model.dirVecZ.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}
								}
							// stretchDir 3 is done for the front view.
							break;

						// A stretchDir outside 0..3 draws nothing in this view.
						default:
							break;
					}

					break;

				// The left side view puts 3D z on the screen's horizontal axis and 3D y on its
				// vertical axis. Vertical values are flipped against rBorder, as in the front
				// view.
				case viewDirection.SIDE_VIEW_LEFT:
					switch (stretchDir) {
						case 0:
							// The R ruler for the side view, again skipped entirely when
							// dirVecR.inUse is false.
							if ((Model.dirVecR.inUse))
								{

								// As in the front view, both outcomes of this test reset dirVecR
								// and draw the same three passes. This branch then breaks out of
								// the stretchDir switch.
								if (Model.dirVecVertex > 4)
									{
									// In this view dirVecR is forced to the unit z axis, (0, 0,
									// 1), on the shared Model. Because z maps to the screen's
									// horizontal axis, the ruler runs horizontally from xp.
									Model.dirVecR.x = 0;
									Model.dirVecR.y = 0;
									Model.dirVecR.z = 1;

									for (i = 0; i <= 80; i++)
										{
										// z drives the horizontal position and y the vertical
										// position. With (0, 0, 1) and scaleConv = 20, pt1 = (xp +
										// 2i, yp).
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										// The offset (dy, -dz) makes each tick stand at right
										// angles to the ruler. For the unit z axis, each tick
										// drops by its length in y, which after the flip shows it
										// lower on screen.
										pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.z;
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									for (i = 0; i <= 80; i += 5)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.z;
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									for (i = 0; i <= 80; i += 10)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.y;
										pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.z;
										g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
										}

									// This leaves the stretchDir switch without reaching the
									// identical reset-and-draw code below.
									break;
									}

								// When dirVecVertex is 4 or less, dirVecR gets the same reset to
								// the unit z axis and the same drawing.
								Model.dirVecR.x = 0;
								Model.dirVecR.y = 0;
								Model.dirVecR.z = 1;

								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								}
							break;

						case 1:
							// The dirVecX ruler in the side view, read through its z and y
							// components. An X vector with no z or y part draws every tick at the
							// start point.
							if ((Model.dirVecX.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecX.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecX.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecX.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecX.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								}
							break;

						// The dirVecY ruler in the side view, read through its z and y components.
						case 2:
							if ((Model.dirVecY.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecY.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecY.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecY.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecY.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								}
							break;

						case 3:
							// The dirVecZ ruler in the side view, read through its z and y
							// components.
							if ((Model.dirVecZ.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecZ.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecZ.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.y / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecZ.y;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecZ.z;
									g.DrawLine(pp2, (float)pp.pt1.x, rBorder - (float)pp.pt1.y, (float)pp.pt2.x, rBorder - (float)pp.pt2.y);
									}

								}
							break;

						// A stretchDir outside 0..3 draws nothing in this view.
						default:
							break;
					}

					break;
				// The top view puts 3D x on the screen's horizontal axis and 3D z on its vertical
				// axis. These ticks are drawn without the rBorder flip, so yp and the y values go
				// to the Graphics unchanged and larger z appears lower on screen.
				case viewDirection.TOP_VIEW:
					switch (stretchDir) {
						case 0:
							if ((Model.dirVecR.inUse))
								{

								// Both outcomes again reset dirVecR to (1, 0, 0) and draw the same
								// ticks. This branch then exits the stretchDir switch.
								if (Model.dirVecVertex > 4)
									{
									// In the top view, dirVecR is forced to the unit x axis on the
									// shared Model, the same value the front view uses.
									Model.dirVecR.x = 1;
									Model.dirVecR.y = 0;
									Model.dirVecR.z = 0;

									for (i = 0; i <= 80; i++)
										{
										// x gives the horizontal position and z the vertical
										// position. With (1, 0, 0) and scaleConv = 20, pt1 = (xp +
										// 2i, yp).
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt2 = pp.pt1;
										// The offset is (dz, -dx), a quarter turn of the direction
										// in the x-z plane. For the unit x axis, pt2.y = yp - 2 at
										// scaleConv = 20. With no flip applied, the tick points up
										// on screen, the opposite of the front view.
										pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.z;
										pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.x;
										// Raw coordinates are passed here with no rBorder
										// subtraction, so rBorder has no effect in this view.
										g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
										}

									for (i = 0; i <= 80; i += 5)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.z;
										pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.x;
										g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
										}

									for (i = 0; i <= 80; i += 10)
										{
										pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
										pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
										pp.pt2 = pp.pt1;
										pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.z;
										pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.x;
										g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
										}

									break;
									}

								// When dirVecVertex is 4 or less, dirVecR gets the same reset to
								// the unit x axis and the same three passes.
								Model.dirVecR.x = 1;
								Model.dirVecR.y = 0;
								Model.dirVecR.z = 0;

								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecR.z;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecR.z;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecR.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecR.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecR.z;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecR.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								}
							break;

						case 1:
							// The dirVecX ruler in the top view, read through its x and z
							// components and drawn unflipped.
							if ((Model.dirVecX.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecX.z;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecX.z;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecX.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecX.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecX.z;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecX.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								}
							break;

						case 2:
							// The dirVecY ruler in the top view, read through its x and z
							// components. A Y vector with no x or z part collapses every tick to
							// the start point.
							if ((Model.dirVecY.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecY.z;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecY.z;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecY.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecY.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecY.z;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecY.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								}
							break;

						case 3:
							// The dirVecZ ruler in the top view, read through its x and z
							// components and drawn unflipped.
							if ((Model.dirVecZ.inUse))
								{
								for (i = 0; i <= 80; i++)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .1 * scaleConv * (float)Model.dirVecZ.z;
									pp.pt2.y -= .1 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 5)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .2 * scaleConv * (float)Model.dirVecZ.z;
									pp.pt2.y -= .2 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								for (i = 0; i <= 80; i += 10)
									{
									pp.pt1.x = xp + i * scaleConv * (float)Model.dirVecZ.x / 10.0;
									pp.pt1.y = yp + i * scaleConv * (float)Model.dirVecZ.z / 10.0;
									pp.pt2 = pp.pt1;
									pp.pt2.x += .3 * scaleConv * (float)Model.dirVecZ.z;
									pp.pt2.y -= .3 * scaleConv * (float)Model.dirVecZ.x;
									g.DrawLine(pp2, (float)pp.pt1.x, (float)pp.pt1.y, (float)pp.pt2.x, (float)pp.pt2.y);
									}

								}
							break;

						// A stretchDir outside 0..3 draws nothing in this view.
						default:
							break;
					}

					break;
				// For any view other than front, left side or top, the method returns without
				// drawing anything and leaves Model untouched.
				default:
					break;
			}
		}
	}
}
