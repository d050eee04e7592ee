/*
 * Builds simulation geometry in the shared Model by appending cuboid Microbe objects to Model.objM
 * and creating links between them through Model.objK[0]. The stripe builders cut up to nine
 * parallel stripes into pieces along z, section by section, and give every new piece the same
 * material and group data. They then test fixed probe points to find pairs of touching pieces,
 * link each pair and assign the link stiffness. The plate and tube builders lay out a regular grid
 * or ring of cuboids and link each new cuboid to neighbours that already exist, found by
 * arithmetic on the order in which objects were appended. Each builder first increments
 * Model.lastMicrobeGroupNr so that all of its objects share a new group number, and
 * EnhanceGrid_ThinPlate reuses Type_ThinPlate to fill each selected cuboid with a 2 × 1 × 2 plate.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// A Windows Forms form whose designer part only creates the component container and sets the
	/// title. The profile builders below are static and act on the shared Model;
	/// EnhanceGrid_ThinPlate is the only one that needs an instance of the form.
	/// </summary>
	public class CreateProfile : System.Windows.Forms.Form
	{
		#region === constructor and destructor ===
		/// <summary>
		/// Holds the designer components so that Dispose can release them together;
		/// InitializeComponent creates it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Releases the component container only on explicit disposal (disposing true), not from a
		/// finalizer path, and always passes on to the base form so that its window resources are
		/// freed too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose InitializeComponent never ran or failed before
			// the container was created.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer setup: creates the component container, scales with the font and sets the
		/// caption. No controls are added, so the form itself shows nothing.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Text = "CreateProfile";
		}
		/// <summary>
		/// The form must be constructed before EnhanceGrid_ThinPlate can be called, because that
		/// method is not static.
		/// </summary>
		public CreateProfile()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// creates a stripe (type = normal or burst); used when creating a new profile
		/// </summary>
		/// <param name="nStripes">number of stripes</param>
		/// <param name="nSections">number of sections</param>
		/// <param name="ro">density of the stripe</param>
		/// <param name="colIdx">color index</param>
		/// <param name="iActMethodIdx">interaction method</param>
		/// <param name="iActModeIdx">interaction mode</param>
		/// <param name="matIdx">material reference number</param>
		/// <param name="x11">start corner</param>
		/// <param name="y11">start corner</param>
		/// <param name="z11">start corner</param>
		/// <param name="x12">end corner</param>
		/// <param name="y12">end corner</param>
		/// <param name="z12">end corner</param>
		/// <returns> true = everything went right</returns>
		public static bool Type_Stripes_v2(int nStripes, int nSections, double ro, double E, double G, double C1, double C2, int colIdx,
									    int iActMethodIdx, int iActModeIdx, int matIdx,
									    double x11, double y11, double z11, double x12, double y12, double z12,
									    double x21, double y21, double z21, double x22, double y22, double z22,
									    double x31, double y31, double z31, double x32, double y32, double z32,
									    double x41, double y41, double z41, double x42, double y42, double z42,
									    double x51, double y51, double z51, double x52, double y52, double z52,
									    double x61, double y61, double z61, double x62, double y62, double z62,
									    double x71, double y71, double z71, double x72, double y72, double z72,
									    double x81, double y81, double z81, double x82, double y82, double z82,
									    double x91, double y91, double z91, double x92, double y92, double z92,
									    double z1, int n1, double z2, int n2,
									    double z3, int n3, double z4, int n4,
									    double z5, int n5, double z6, int n6,
									    double z7, int n7, double z8, int n8,
									    double z9, int n9,
									    int nLinks,
									    double k1x, double k1y, double k2x, double k2y, double k3x, double k3y,
									    double k4x, double k4y, double k5x, double k5y, double k6x, double k6y,
									    double k7x, double k7y, double k8x, double k8y, double k9x, double k9y,
									    double k10x, double k10y, double k11x, double k11y, double k12x, double k12y,
									    double k13x, double k13y, double k14x, double k14y, double k15x, double k15y,
									    double k16x, double k16y, double k17x, double k17y, double k18x, double k18y)
		{
			// create new group:
			Model.lastMicrobeGroupNr++;

			// r is the z length of one piece in the current section, r11 and r12 are the lower and
			// upper z of the current piece before clipping, and r99 is the upper z after clipping
			// to the end of the current stripe.
			double	r=0.0;
			double	r11=0.0, r12=0.0, r99;
			int		a, b, i, n, o, j, k, l, m;
			// stripeBeg..stripeEnd becomes the index range of the objects this call adds. It
			// starts as an empty range (end below begin), so the check after the piece loops can
			// tell whether any object was created.
			int		stripeBeg, stripeEnd;
			// linkBeg..linkEnd covers every link this call creates in both link passes. Their
			// stiffness is set at the end.
			int		linkBeg, linkEnd;
			// xLinkBeg..xLinkEnd covers only the links of the second (end-face) pass, which later
			// get a stiffness computed from the geometry of the two linked pieces.
			int		xLinkBeg, xLinkEnd;
			// Number of pieces of the section being linked; re-read from n1..n9 for every section
			// in both link passes.
			int		piecesForLinks=0;
			// Summed length of all sections before the current one; it shifts each section to
			// start after the previous ones.
			double  startDist=0.0;

			// ext3D is used as a value here. A is the point handed to the neighbour search and to
			// link creation, while B and C only keep the two probe heights of the first link pass.
			ext3D A=new ext3D(), B=new ext3D(), C=new ext3D();

			// The range assumes that Model.lastMicrobe equals Model.objM.Count−1 on entry. Each
			// new object gets the index Count−1 after its Add, so the new objects then fill
			// exactly stripeBeg..stripeEnd.
			stripeBeg=Model.lastMicrobe+1;
			stripeEnd=Model.lastMicrobe;

			// Links are counted the same way through Model.lastLink, which the link creation calls
			// are relied on to advance.
			linkBeg=Model.lastLink+1;
			linkEnd=Model.lastLink;

			// First Piece
			if(n1>0)
			{
				// Piece length of section 1. Example: z1=10, n1=4 gives r=2.5. The n1>0 guard
				// above prevents a division by zero.
				r=z1/n1;
				for(i=1; i<=n1; i++)
				{
					// Piece i spans [z11+(i−1)·r, z11+i·r]. With z11=0 and r=2.5 the four pieces
					// are [0,2.5], [2.5,5], [5,7.5] and [7.5,10].
					r11=z11+((i-1)*r);
					r12=z11+(i*r);
					// Each z slice is cut once for every stripe. Stripe k takes its end z from
					// z_k2 and its footprint from x_k1,y_k1 to x_k2,y_k2, and the cases cover
					// stripes 1 to 9.
					for(k=1; k<=nStripes; k++)
					{
						// Starts from the unclipped top, then the switch lowers it to the stripe's
						// own end so that stripes of different length stop where each one ends.
						r99=r12;
						switch(k)
						{
						  // Example for stripe 1 with z12=6 and the slices above: [5,7.5] is cut
						  // to [5,6], while [7.5,10] gets r99=6, which is not above r11=7.5, so it
						  // is skipped below.
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						// Only pieces with positive length after clipping become objects, so a
						// stripe that ends before a slice starts gets no object for that slice.
						if(r99>r11)
						{
							// The object's id comes from pre-incrementing Model.microbeID, and its
							// list index comes from the list count. The two counters are kept
							// separately.
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							// The object is first set up as a new cuboid, and only then is its
							// geometry given, so the geometry call works on a cuboid primitive.
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							// Only z comes from the slicing. The x/y rectangle is the stripe's own
							// pair of corners, so every piece of a stripe has the same footprint.
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Second Piece
			if(n2>0)
			{
				// Section 2 slices its length z2 into n2 pieces. Its base is z21 plus the length
				// z1 of section 1. Example: z21=0, z1=10, z2=6, n2=3 gives r=2 and pieces [10,12],
				// [12,14], [14,16], each clipped per stripe as in section 1.
				r=z2/n2;
				// The per-stripe clipping below still uses each stripe's own end z_k2, whichever
				// section is being sliced.
				startDist=z1; // offset...
				for(i=1; i<=n2; i++)
				{
					r11=startDist+z21+((i-1)*r);
					r12=startDist+z21+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Third Piece
			if(n3>0)
			{
				// Section 3: base is z31 plus z1+z2, with z3/n3 as the piece length. Clipping,
				// skipping and object creation are the same as in the sections above.
				r=z3/n3;
				startDist=z1+z2; // offset...
				for(i=1; i<=n3; i++)
				{
					r11=startDist+z31+((i-1)*r);
					r12=startDist+z31+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Fourth Piece
			if(n4>0)
			{
				// Section 4: base is z41 plus the lengths of sections 1 to 3, with z4/n4 as the
				// piece length.
				r=z4/n4;
				startDist=z1+z2+z3; // offset...
				for(i=1; i<=n4; i++)
				{
					r11=startDist+z41+((i-1)*r);
					r12=startDist+z41+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}
			
			// Fifth Piece
			if(n5>0)
			{
				// Section 5: base is z51 plus the lengths of sections 1 to 4, with z5/n5 as the
				// piece length.
				r=z5/n5;
				startDist=z1+z2+z3+z4; // offset...
				for(i=1; i<=n5; i++)
				{
					r11=startDist+z51+((i-1)*r);
					r12=startDist+z51+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Sixth Piece
			if(n6>0)
			{
				// Section 6: base is z61 plus the lengths of sections 1 to 5, with z6/n6 as the
				// piece length.
				r=z6/n6;
				startDist=z1+z2+z3+z4+z5; // offset...
				for(i=1; i<=n6; i++)
				{
					r11=startDist+z61+((i-1)*r);
					r12=startDist+z61+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}
			
			// Seventh Piece
			if(n7>0)
			{
				// Section 7: base is z71 plus the lengths of sections 1 to 6, with z7/n7 as the
				// piece length.
				r=z7/n7;
				startDist=z1+z2+z3+z4+z5+z6; // offset...
				for(i=1; i<=n7; i++)
				{
					r11=startDist+z71+((i-1)*r);
					r12=startDist+z71+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Eight Piece
			if(n8>0)
			{
				// Section 8: base is z81 plus the lengths of sections 1 to 7, with z8/n8 as the
				// piece length.
				r=z8/n8;
				startDist=z1+z2+z3+z4+z5+z6+z7; // offset...
				for(i=1; i<=n8; i++)
				{
					r11=startDist+z81+((i-1)*r);
					r12=startDist+z81+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Ninth Piece
			if(n9>0)
			{
				// Section 9: base is z91 plus the lengths of sections 1 to 8, with z9/n9 as the
				// piece length.
				r=z9/n9;
				startDist=z1+z2+z3+z4+z5+z6+z7+z8; // offset...
				for(i=1; i<=n9; i++)
				{
					r11=startDist+z91+((i-1)*r);
					r12=startDist+z91+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// finish the objects:
			stripeEnd=Model.lastMicrobe;
			// No piece had positive length, so nothing is linked and the call reports false. The
			// group number incremented at the start stays incremented.
			if(stripeEnd<stripeBeg) return false; // no object was created

			// Every new piece gets the same group, colour, interaction data, material and
			// coefficients, so the whole profile acts as one group.
			for(i=stripeBeg; i<=stripeEnd; i++)
			{
				Model.objM[i].objGroupNr=Model.lastMicrobeGroupNr;
				Model.objM[i].colorIndex=colIdx;
				Model.objM[i].iActMethod=iActMethodIdx;
				// The index is cast straight to the interactionMode enum, so it must be a valid
				// value of that enum.
				Model.objM[i].iActMode=(interactionMode)iActModeIdx;
				Model.objM[i].matRefNr=matIdx;
				Model.objM[i].c_iActLinear=C1;
				Model.objM[i].c_iActQuad=C2;
				Model.objM[i].ro=ro;
				// Mass is density times the object's volume V, so it is set after the geometry
				// loops. Example: ro=2 and V=3 give M=6. setMomentOfInertia is called after M is
				// assigned.
				Model.objM[i].M=Model.objM[i].ro*Model.objM[i].V;
				Model.objM[i].setMomentOfInertia();
				Model.objM[i].Emodul=E;
			}

			// The object tree is refreshed once, after all objects exist and before any link is
			// made.
			if(ObjectTool.Active) ObjectTool.treeView1_setupObjectStructure(); // update the object tool view

			// create links in Z direction between starting and ending points:
			if(nLinks>0)
			{
				// First link pass: for each section up to nSections, the slicing is repeated to
				// get each piece's z range. The objects themselves are not looked up here, and
				// sections above 9 keep zero pieces and are skipped.
				for(a=1; a<=nSections; a++)
				{
					piecesForLinks=0;
					startDist=0.0;
					switch(a)
					{
						case 1: { piecesForLinks=n1; break; }
						case 2: { piecesForLinks=n2; break; }
						case 3: { piecesForLinks=n3; break; }
						case 4: { piecesForLinks=n4; break; }
						case 5: { piecesForLinks=n5; break; }
						case 6: { piecesForLinks=n6; break; }
						case 7: { piecesForLinks=n7; break; }
						case 8: { piecesForLinks=n8; break; }
						case 9: { piecesForLinks=n9; break; }
					}

					if(piecesForLinks>0)
					{
						// Runs only when the section has pieces, so each division by n_a has a
						// non-zero divisor. The piece length and offset must match the slicing
						// loops above.
						switch(a)
						{
						  case 1: { r=z1/n1; startDist=0.0;     break; }
						  case 2: { r=z2/n2; startDist=z1;    break; }
						  case 3: { r=z3/n3; startDist=z1+z2; break; }
						  case 4: { r=z4/n4; startDist=z1+z2+z3; break; }
						  case 5: { r=z5/n5; startDist=z1+z2+z3+z4; break; }
						  case 6: { r=z6/n6; startDist=z1+z2+z3+z4+z5; break; }
						  case 7: { r=z7/n7; startDist=z1+z2+z3+z4+z5+z6; break; }
						  case 8: { r=z8/n8; startDist=z1+z2+z3+z4+z5+z6+z7; break; }
						  case 9: { r=z9/n9; startDist=z1+z2+z3+z4+z5+z6+z7+z8; break; }
						}
						for(i=1; i<=piecesForLinks; i++)
						{
							// These formulas must stay identical to the ones in the creation
							// loops, or the probe heights would fall outside the pieces they are
							// meant to hit.
							switch(a)
							{
						      case 1: { r11=startDist+z11+((i-1)*r); r12=startDist+z11+(i*r); break; }
						      case 2: { r11=startDist+z21+((i-1)*r); r12=startDist+z21+(i*r); break; }
						      case 3: { r11=startDist+z31+((i-1)*r); r12=startDist+z31+(i*r); break; }
						      case 4: { r11=startDist+z41+((i-1)*r); r12=startDist+z41+(i*r); break; }
						      case 5: { r11=startDist+z51+((i-1)*r); r12=startDist+z51+(i*r); break; }
						      case 6: { r11=startDist+z61+((i-1)*r); r12=startDist+z61+(i*r); break; }
						      case 7: { r11=startDist+z71+((i-1)*r); r12=startDist+z71+(i*r); break; }
						      case 8: { r11=startDist+z81+((i-1)*r); r12=startDist+z81+(i*r); break; }
						      case 9: { r11=startDist+z91+((i-1)*r); r12=startDist+z91+(i*r); break; }
							}
							// Probe heights lie 10% of a piece above its bottom (B) and 10% below
							// its top (C). Example: r=2.5 and r12=5 give B.z=2.75 and C.z=4.75.
							// Stripe clipping is not applied here.
							A.z=r12; // upper level
							B.z=A.z-0.9*r; // lower level
							C.z=A.z-0.1*r;
							o=0;
							// Each link position j takes its x,y from the pair k_jx,k_jy. A j
							// above 18 matches no case and probes at x=y=0.
							for(j=1; j<=nLinks; j++)
							{
								A.x=A.y=0;
								A.inUse=true;
								switch(j)
								{
									case  1: { A.x=k1x;  A.y=k1y;  break; }
									case  2: { A.x=k2x;  A.y=k2y;  break; }
									case  3: { A.x=k3x;  A.y=k3y;  break; }
									case  4: { A.x=k4x;  A.y=k4y;  break; }
									case  5: { A.x=k5x;  A.y=k5y;  break; }
									case  6: { A.x=k6x;  A.y=k6y;  break; }
									case  7: { A.x=k7x;  A.y=k7y;  break; }
									case  8: { A.x=k8x;  A.y=k8y;  break; }
									case  9: { A.x=k9x;  A.y=k9y;  break; }
									case 10: { A.x=k10x; A.y=k10y; break; }
									case 11: { A.x=k11x; A.y=k11y; break; }
									case 12: { A.x=k12x; A.y=k12y; break; }
									case 13: { A.x=k13x; A.y=k13y; break; }
									case 14: { A.x=k14x; A.y=k14y; break; }
									case 15: { A.x=k15x; A.y=k15y; break; }
									case 16: { A.x=k16x; A.y=k16y; break; }
									case 17: { A.x=k17x; A.y=k17y; break; }
									case 18: { A.x=k18x; A.y=k18y; break; }
								}
								// The point is tried at both heights in turn. A.z is overwritten
								// each time, so the r12 stored above only served to derive B and
								// C.
								for(b=1; b<=2; b++)
								{
									o=0;
									n=m=0;
									if(b==1) A.z=B.z;
									if(b==2) A.z=C.z;
									// Every object of this call is tested. A result of
									// Point_Relative_Cuboid at or below zero counts as a hit; m
									// keeps the first hit and n the second.
									for(k=stripeBeg; k<=stripeEnd; k++)
									{
										l=Model.op3D.Point_Relative_Cuboid(A, k);
										if(l<=0)
										{
											o++;
											if(o==1) m=k;
											else
											{
												// At a third hit the scan stops early, because three
												// or more hits are already treated as an error
												// below.
												if(o!=2) break; // more than 2 objects found
												n=k;
											}
										}
									}
									// Three or more objects at one probe point: a message box is
									// shown and the call returns false. Objects and links created
									// before this point stay in the model.
									if(o>2)
									{
										MessageBox.Show("number of found neighbours > 2 in function 'Type_Stripes()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									}
									// Exactly two hits give one normal link between m and n,
									// anchored at A at the probe height. One hit or none creates
									// nothing.
									if(o==2)
									{
										// The creation method is called through the link at index
										// 0. Each new link raises Model.lastLink, which linkEnd
										// and the stiffness loop rely on.
										Model.objK[0].CreateLinkNormal_MMP(m, n, A);
										o++;
									}
								}
							}// end 'for each link'
						} // end 'for each stripe piece in the selected stripe'
					}
				} // end 'for each stripe-structure'
			}

			// Taken between the two passes, so xLinkBeg..xLinkEnd holds only the end-face links of
			// the pass below.
			xLinkBeg=Model.lastLink+1;

			// create NEW links in X direction between starting and ending points:
			if(nLinks>0)
			{
				// Second link pass: each clipped piece is probed at the centre of its stripe's
				// footprint on its top face (z=r99). The hits are then the piece itself and
				// whatever starts at that face, typically the next piece of the same stripe.
				for(a=1; a<=nSections; a++)
				{
					piecesForLinks=0;
					startDist=0.0;
					switch(a)
					{
						case 1: { piecesForLinks=n1; break; }
						case 2: { piecesForLinks=n2; break; }
						case 3: { piecesForLinks=n3; break; }
						case 4: { piecesForLinks=n4; break; }
						case 5: { piecesForLinks=n5; break; }
						case 6: { piecesForLinks=n6; break; }
						case 7: { piecesForLinks=n7; break; }
						case 8: { piecesForLinks=n8; break; }
						case 9: { piecesForLinks=n9; break; }
					}

					if(piecesForLinks>0)
					{
						switch(a)
						{
						  case 1: { r=z1/n1; startDist=0.0;     break; }
						  case 2: { r=z2/n2; startDist=z1;    break; }
						  case 3: { r=z3/n3; startDist=z1+z2; break; }
						  case 4: { r=z4/n4; startDist=z1+z2+z3; break; }
						  case 5: { r=z5/n5; startDist=z1+z2+z3+z4; break; }
						  case 6: { r=z6/n6; startDist=z1+z2+z3+z4+z5; break; }
						  case 7: { r=z7/n7; startDist=z1+z2+z3+z4+z5+z6; break; }
						  case 8: { r=z8/n8; startDist=z1+z2+z3+z4+z5+z6+z7; break; }
						  case 9: { r=z9/n9; startDist=z1+z2+z3+z4+z5+z6+z7+z8; break; }
						}

						for(i=1; i<=piecesForLinks; i++)
						{
							switch(a)
							{
						      case 1: { r11=startDist+z11+((i-1)*r); r12=startDist+z11+(i*r); break; }
						      case 2: { r11=startDist+z21+((i-1)*r); r12=startDist+z21+(i*r); break; }
						      case 3: { r11=startDist+z31+((i-1)*r); r12=startDist+z31+(i*r); break; }
						      case 4: { r11=startDist+z41+((i-1)*r); r12=startDist+z41+(i*r); break; }
						      case 5: { r11=startDist+z51+((i-1)*r); r12=startDist+z51+(i*r); break; }
						      case 6: { r11=startDist+z61+((i-1)*r); r12=startDist+z61+(i*r); break; }
						      case 7: { r11=startDist+z71+((i-1)*r); r12=startDist+z71+(i*r); break; }
						      case 8: { r11=startDist+z81+((i-1)*r); r12=startDist+z81+(i*r); break; }
						      case 9: { r11=startDist+z91+((i-1)*r); r12=startDist+z91+(i*r); break; }
							}

							// The clipping and the r99>r11 test must repeat the creation loop, so
							// probes are placed only where a piece was actually created.
							for(k=1; k<=nStripes; k++)
							{
								r99=r12;
								switch(k)
								{
									case  1: { if(r99>z12) r99=z12; break;}
									case  2: { if(r99>z22) r99=z22; break;}
									case  3: { if(r99>z32) r99=z32; break;}
									case  4: { if(r99>z42) r99=z42; break;}
									case  5: { if(r99>z52) r99=z52; break;}
									case  6: { if(r99>z62) r99=z62; break;}
									case  7: { if(r99>z72) r99=z72; break;}
									case  8: { if(r99>z82) r99=z82; break;}
									case  9: { if(r99>z92) r99=z92; break;}
								}
								if(r99>r11)
								{
									// The probe sits exactly on the top face, where two
									// consecutive pieces meet.
									A.z=r99;
									A.x=A.y=0;
									A.inUse=true;
									switch(k)
									{
									  // Footprint centre. Example: x11=0, x12=2, y11=0, y12=1 give
									  // A=(1, 0.5).
									  case 1: { A.x=0.5*(x11+x12); A.y=0.5*(y11+y12);  break; }
									  case 2: { A.x=0.5*(x21+x22); A.y=0.5*(y21+y22);  break; }
									  case 3: { A.x=0.5*(x31+x32); A.y=0.5*(y31+y32);  break; }
									  case 4: { A.x=0.5*(x41+x42); A.y=0.5*(y41+y42);  break; }
									  case 5: { A.x=0.5*(x51+x52); A.y=0.5*(y51+y52);  break; }
									  case 6: { A.x=0.5*(x61+x62); A.y=0.5*(y61+y62);  break; }
									  case 7: { A.x=0.5*(x71+x72); A.y=0.5*(y71+y72);  break; }
									  case 8: { A.x=0.5*(x81+x82); A.y=0.5*(y81+y82);  break; }
									  case 9: { A.x=0.5*(x91+x92); A.y=0.5*(y91+y92);  break; }
									}
									// search nearby objects:
									o=0;
									n=m=0;
									// Same hit counting as the first pass: m and n keep the first
									// two hits and the scan stops at a third.
									for(j=stripeBeg; j<=stripeEnd; j++)
									{
										l=Model.op3D.Point_Relative_Cuboid(A, j);
										if(l<=0)
										{
											o++;
											if(o==1) m=j;
											else
											{
												if(o!=2) break; // more than 2 objects found
												n=j;
											}
										}
									}
									// link...
									if(o>2)
									{
										MessageBox.Show("number of found neighbours > 2 in function 'Type_Stripes()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									}
									// Exactly two hits give one link at the shared face. The
									// topmost piece of a stripe usually finds only itself and gets
									// no link here.
									if(o==2)
									{
										Model.objK[0].CreateLinkNormal_MMP(m, n, A);
									}
								}
							}
						}
					}
				} // end 'for each stripe-structure'
			} // create links between the stripe start and end pieces

			// set link stiffness:
			linkEnd=Model.lastLink;
			// Both ends read lastLink after the second pass, so the end-face links form the tail
			// of linkBeg..linkEnd.
			xLinkEnd=Model.lastLink;
			// No link was made: the objects stay and the call still succeeds.
			if(linkEnd<linkBeg) return true; // there are no link to create for this type
			for(i=linkBeg; i<=linkEnd; i++)
			{
				// Every link of this call first gets 0.5; the end-face links are overwritten with
				// a fitted value below.
				Model.objK[i].kc=0.5;
			}

			// fit it:
			if(xLinkEnd>=xLinkBeg)
			{
				for(i=xLinkBeg; i<=xLinkEnd; i++)
				{
					// obj1 and obj2 are the indices of the two objects the link joins, used to
					// read their cuboid sizes.
					m=Model.objK[i].obj1;
					n=Model.objK[i].obj2;

					double width1, height1, depth1;
					// The absolute corner coordinates of the first surface are used as
					// half-extents. The formula below relies on this: 4·width·height is the full
					// cross-section only if width and height are half sizes.
					if(Model.objM[m].primType==primitiveType.CUBOID)
					{
						width1=Math.Abs(Model.objM[m].primData.surface.s1.pt1.x);
						height1=Math.Abs(Model.objM[m].primData.surface.s1.pt1.y);
						depth1=Math.Abs(Model.objM[m].primData.surface.s1.pt1.z);
					}
					else
					{
						// A link to a non-cuboid object aborts with false. Links already fitted
						// keep their new value, and the rest keep 0.5.
						MessageBox.Show("error: unexpected object type in function 'Type_Stripes_v2()");
						return false;
					}

					double width2, height2, depth2;
					if(Model.objM[n].primType==primitiveType.CUBOID)
					{
						width2=Math.Abs(Model.objM[n].primData.surface.s1.pt1.x);
						height2=Math.Abs(Model.objM[n].primData.surface.s1.pt1.y);
						depth2=Math.Abs(Model.objM[n].primData.surface.s1.pt1.z);
					}
					else
					{
						MessageBox.Show("error: unexpected object type in function 'Type_Stripes_v2()");
						return false;
					}

					double avgCrossSection=0.0;
					double sectionTmp1, sectionTmp2;
					double totalLengthHalf;

					// Full cross-section of each piece normal to z, from its half width and half
					// height.
					sectionTmp1=4*width1*height1;
					sectionTmp2=4*width2*height2;
					avgCrossSection=0.5*(sectionTmp1+sectionTmp2);

					// The sum of the two half depths is the centre-to-centre distance when two
					// pieces meet face to face along z.
					totalLengthHalf=depth1+depth2;

					// Stiffness as E·A/L. Example: half sizes 0.5 × 0.25 on both pieces give
					// A=0.5, half depths 1 and 1 give L=2, so kc=0.25·E.
					Model.objK[i].kc=E*avgCrossSection/totalLengthHalf;
				}
			}

			// bye
			return true;

		}


		/// <summary>
		/// creates a stripe (type = normal or burst); used when creating a new profile
		/// </summary>
		/// <param name="nStripes">number of stripes</param>
		/// <param name="nSections">number of sections</param>
		/// <param name="ro">density of the stripe</param>
		/// <param name="colIdx">color index</param>
		/// <param name="iActMethodIdx">interaction method</param>
		/// <param name="iActModeIdx">interaction mode</param>
		/// <param name="matIdx">material reference number</param>
		/// <param name="x11">start corner</param>
		/// <param name="y11">start corner</param>
		/// <param name="z11">start corner</param>
		/// <param name="x12">end corner</param>
		/// <param name="y12">end corner</param>
		/// <param name="z12">end corner</param>
		/// <returns> true = everything went right</returns>
		public static bool Type_Stripes(int nStripes, int nSections, double ro, double E, double G, double C1, double C2, int colIdx,
									    int iActMethodIdx, int iActModeIdx, int matIdx,
									    double x11, double y11, double z11, double x12, double y12, double z12,
									    double x21, double y21, double z21, double x22, double y22, double z22,
									    double x31, double y31, double z31, double x32, double y32, double z32,
									    double x41, double y41, double z41, double x42, double y42, double z42,
									    double x51, double y51, double z51, double x52, double y52, double z52,
									    double x61, double y61, double z61, double x62, double y62, double z62,
									    double x71, double y71, double z71, double x72, double y72, double z72,
									    double x81, double y81, double z81, double x82, double y82, double z82,
									    double x91, double y91, double z91, double x92, double y92, double z92,
									    double z1, int n1, double z2, int n2,
									    double z3, int n3, double z4, int n4,
									    double z5, int n5, double z6, int n6,
									    double z7, int n7, double z8, int n8,
									    double z9, int n9,
									    int nLinks,
									    double k1x, double k1y, double k2x, double k2y, double k3x, double k3y,
									    double k4x, double k4y, double k5x, double k5y, double k6x, double k6y,
									    double k7x, double k7y, double k8x, double k8y, double k9x, double k9y,
									    double k10x, double k10y, double k11x, double k11y, double k12x, double k12y,
									    double k13x, double k13y, double k14x, double k14y, double k15x, double k15y,
									    double k16x, double k16y, double k17x, double k17y, double k18x, double k18y)
		{
			// create new group:
			Model.lastMicrobeGroupNr++;

			// Same slicing and the same two link passes as Type_Stripes_v2, but with no separate
			// range for end-face links: every link made here ends with kc=1.0.
			double 	r=0.0;
			double	r11=0.0, r12=0.0, r99;
			int		a, b, i, n, o, j, k, l, m;
			int		stripeBeg, stripeEnd;
			int		linkBeg, linkEnd;
			int		piecesForLinks=0;
			double  startDist=0.0;

			ext3D A=new ext3D(), B=new ext3D(), C=new ext3D();

			// As in Type_Stripes_v2, this relies on Model.lastMicrobe being objM.Count−1 on entry,
			// so that stripeBeg..stripeEnd covers exactly the new objects.
			stripeBeg=Model.lastMicrobe+1;
			stripeEnd=Model.lastMicrobe;

			linkBeg=Model.lastLink+1;
			linkEnd=Model.lastLink;

			// First Piece
			if(n1>0)
			{
				// Section 1: pieces of length z1/n1 start at z11, and each stripe clips them at
				// its own end z_k2. Example: z1=10, n1=4 and z12=6 give stripe 1 the pieces
				// [0,2.5], [2.5,5], [5,6].
				r=z1/n1;
				for(i=1; i<=n1; i++)
				{
					r11=z11+((i-1)*r);
					r12=z11+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						// A piece whose clipped top is not above its bottom is skipped, so short
						// stripes get fewer objects.
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    // Stripe k keeps its own x/y footprint and takes only z from the
							    // slice.
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Second Piece
			if(n2>0)
			{
				// Section 2 starts at z21 plus z1. Example: z21=0, z1=10, z2=6, n2=3 give [10,12],
				// [12,14], [14,16].
				r=z2/n2;
				startDist=z1; // offset...
				for(i=1; i<=n2; i++)
				{
					r11=startDist+z21+((i-1)*r);
					r12=startDist+z21+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Third Piece
			if(n3>0)
			{
				// Section 3: base z31 plus z1+z2, piece length z3/n3.
				r=z3/n3;
				startDist=z1+z2; // offset...
				for(i=1; i<=n3; i++)
				{
					r11=startDist+z31+((i-1)*r);
					r12=startDist+z31+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Fourth Piece
			if(n4>0)
			{
				// Section 4: base z41 plus the lengths of sections 1 to 3.
				r=z4/n4;
				startDist=z1+z2+z3; // offset...
				for(i=1; i<=n4; i++)
				{
					r11=startDist+z41+((i-1)*r);
					r12=startDist+z41+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Fifth Piece
			if(n5>0)
			{
				// Section 5: base z51 plus the lengths of sections 1 to 4.
				r=z5/n5;
				startDist=z1+z2+z3+z4; // offset...
				for(i=1; i<=n5; i++)
				{
					r11=startDist+z51+((i-1)*r);
					r12=startDist+z51+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Sixth Piece
			if(n6>0)
			{
				// Section 6: base z61 plus the lengths of sections 1 to 5.
				r=z6/n6;
				startDist=z1+z2+z3+z4+z5; // offset...
				for(i=1; i<=n6; i++)
				{
					r11=startDist+z61+((i-1)*r);
					r12=startDist+z61+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Seventh Piece
			if(n7>0)
			{
				// Section 7: base z71 plus the lengths of sections 1 to 6.
				r=z7/n7;
				startDist=z1+z2+z3+z4+z5+z6; // offset...
				for(i=1; i<=n7; i++)
				{
					r11=startDist+z71+((i-1)*r);
					r12=startDist+z71+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Eight Piece
			if(n8>0)
			{
				// Section 8: base z81 plus the lengths of sections 1 to 7.
				r=z8/n8;
				startDist=z1+z2+z3+z4+z5+z6+z7; // offset...
				for(i=1; i<=n8; i++)
				{
					r11=startDist+z81+((i-1)*r);
					r12=startDist+z81+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// Ninth Piece
			if(n9>0)
			{
				// Section 9: base z91 plus the lengths of sections 1 to 8.
				r=z9/n9;
				startDist=z1+z2+z3+z4+z5+z6+z7+z8; // offset...
				for(i=1; i<=n9; i++)
				{
					r11=startDist+z91+((i-1)*r);
					r12=startDist+z91+(i*r);
					for(k=1; k<=nStripes; k++)
					{
						r99=r12;
						switch(k)
						{
						  case  1: { if(r99>z12) r99=z12; break;}
						  case  2: { if(r99>z22) r99=z22; break;}
						  case  3: { if(r99>z32) r99=z32; break;}
						  case  4: { if(r99>z42) r99=z42; break;}
						  case  5: { if(r99>z52) r99=z52; break;}
						  case  6: { if(r99>z62) r99=z62; break;}
						  case  7: { if(r99>z72) r99=z72; break;}
						  case  8: { if(r99>z82) r99=z82; break;}
						  case  9: { if(r99>z92) r99=z92; break;}
						}
						if(r99>r11)
						{
							Model.objM.Add(new Microbe(++Model.microbeID));
							// rebuild the model:
							Model.lastMicrobe=Model.objM.Count-1;
							Model.objM[Model.lastMicrobe].setupNewCuboid();
							switch(k)
							{
							    case 1:	{ Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x11, y11, r11, x12,  y12,  r99); break; }
							    case 2: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x21, y21, r11, x22,  y22,  r99); break; }
							    case 3: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x31, y31, r11, x32,  y32,  r99); break; }
							    case 4: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x41, y41, r11, x42,  y42,  r99); break; }
							    case 5: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x51, y51, r11, x52,  y52,  r99); break; }
							    case 6: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x61, y61, r11, x62,  y62,  r99); break; }
							    case 7: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x71, y71, r11, x72,  y72,  r99); break; }
							    case 8: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x81, y81, r11, x82,  y82,  r99); break; }
							    case 9: { Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x91, y91, r11, x92,  y92,  r99); break; }
							}
						}
					}
				}
			}

			// finish the objects:
			stripeEnd=Model.lastMicrobe;
			// Nothing was created, so the call returns false; the group counter keeps its
			// increment.
			if(stripeEnd<stripeBeg) return false; // no object was created

			for(i=stripeBeg; i<=stripeEnd; i++)
			{
				// All new pieces share one group number and the same material, interaction and
				// colour settings.
				Model.objM[i].objGroupNr=Model.lastMicrobeGroupNr;
				Model.objM[i].colorIndex=colIdx;
				Model.objM[i].iActMethod=iActMethodIdx;
				Model.objM[i].iActMode=(interactionMode)iActModeIdx;
				Model.objM[i].matRefNr=matIdx;
				Model.objM[i].c_iActLinear=C1;
				Model.objM[i].c_iActQuad=C2;
				Model.objM[i].ro=ro;
				// Mass is density times volume and is set after the geometry is built;
				// setMomentOfInertia is called after M is set.
				Model.objM[i].M=Model.objM[i].ro*Model.objM[i].V;
				Model.objM[i].setMomentOfInertia();
				Model.objM[i].Emodul=E;
			}

			// The tree view is refreshed only when the object tool is open.
			if(ObjectTool.Active) ObjectTool.treeView1_setupObjectStructure(); // update the object tool view

			// create links in Z direction between starting and ending points:
			if(nLinks>0)
			{
				// First link pass: the slicing is repeated per section to get each piece's z
				// range. Sections with no pieces, and sections above 9, are skipped.
				for(a=1; a<=nSections; a++)
				{
					piecesForLinks=0;
					startDist=0.0;
					switch(a)
					{
						case 1: { piecesForLinks=n1; break; }
						case 2: { piecesForLinks=n2; break; }
						case 3: { piecesForLinks=n3; break; }
						case 4: { piecesForLinks=n4; break; }
						case 5: { piecesForLinks=n5; break; }
						case 6: { piecesForLinks=n6; break; }
						case 7: { piecesForLinks=n7; break; }
						case 8: { piecesForLinks=n8; break; }
						case 9: { piecesForLinks=n9; break; }
					}

					if(piecesForLinks>0)
					{
						// These piece lengths and offsets must match the creation loops exactly,
						// or the probes will miss the pieces.
						switch(a)
						{
						  case 1: { r=z1/n1; startDist=0.0;     break; }
						  case 2: { r=z2/n2; startDist=z1;    break; }
						  case 3: { r=z3/n3; startDist=z1+z2; break; }
						  case 4: { r=z4/n4; startDist=z1+z2+z3; break; }
						  case 5: { r=z5/n5; startDist=z1+z2+z3+z4; break; }
						  case 6: { r=z6/n6; startDist=z1+z2+z3+z4+z5; break; }
						  case 7: { r=z7/n7; startDist=z1+z2+z3+z4+z5+z6; break; }
						  case 8: { r=z8/n8; startDist=z1+z2+z3+z4+z5+z6+z7; break; }
						  case 9: { r=z9/n9; startDist=z1+z2+z3+z4+z5+z6+z7+z8; break; }
						}
						for(i=1; i<=piecesForLinks; i++)
						{
							switch(a)
							{
						      case 1: { r11=startDist+z11+((i-1)*r); r12=startDist+z11+(i*r); break; }
						      case 2: { r11=startDist+z21+((i-1)*r); r12=startDist+z21+(i*r); break; }
						      case 3: { r11=startDist+z31+((i-1)*r); r12=startDist+z31+(i*r); break; }
						      case 4: { r11=startDist+z41+((i-1)*r); r12=startDist+z41+(i*r); break; }
						      case 5: { r11=startDist+z51+((i-1)*r); r12=startDist+z51+(i*r); break; }
						      case 6: { r11=startDist+z61+((i-1)*r); r12=startDist+z61+(i*r); break; }
						      case 7: { r11=startDist+z71+((i-1)*r); r12=startDist+z71+(i*r); break; }
						      case 8: { r11=startDist+z81+((i-1)*r); r12=startDist+z81+(i*r); break; }
						      case 9: { r11=startDist+z91+((i-1)*r); r12=startDist+z91+(i*r); break; }
							}
							// Probe heights are 10% above the bottom and 10% below the top of the
							// slice. Example: r=2.5 and r12=5 give 2.75 and 4.75.
							A.z=r12; // upper level
							B.z=A.z-0.9*r; // lower level
							C.z=A.z-0.1*r;
							o=0;
							// Up to 18 user positions k_jx,k_jy are probed. Positions beyond 18
							// fall back to x=y=0.
							for(j=1; j<=nLinks; j++)
							{
								A.x=A.y=0;
								A.inUse=true;
								switch(j)
								{
									case  1: { A.x=k1x;  A.y=k1y;  break; }
									case  2: { A.x=k2x;  A.y=k2y;  break; }
									case  3: { A.x=k3x;  A.y=k3y;  break; }
									case  4: { A.x=k4x;  A.y=k4y;  break; }
									case  5: { A.x=k5x;  A.y=k5y;  break; }
									case  6: { A.x=k6x;  A.y=k6y;  break; }
									case  7: { A.x=k7x;  A.y=k7y;  break; }
									case  8: { A.x=k8x;  A.y=k8y;  break; }
									case  9: { A.x=k9x;  A.y=k9y;  break; }
									case 10: { A.x=k10x; A.y=k10y; break; }
									case 11: { A.x=k11x; A.y=k11y; break; }
									case 12: { A.x=k12x; A.y=k12y; break; }
									case 13: { A.x=k13x; A.y=k13y; break; }
									case 14: { A.x=k14x; A.y=k14y; break; }
									case 15: { A.x=k15x; A.y=k15y; break; }
									case 16: { A.x=k16x; A.y=k16y; break; }
									case 17: { A.x=k17x; A.y=k17y; break; }
									case 18: { A.x=k18x; A.y=k18y; break; }
								}
								for(b=1; b<=2; b++)
								{
									o=0;
									n=m=0;
									if(b==1) A.z=B.z;
									if(b==2) A.z=C.z;
									// A result of Point_Relative_Cuboid at or below zero counts as
									// a hit; m and n keep the first two hits.
									for(k=stripeBeg; k<=stripeEnd; k++)
									{
										l=Model.op3D.Point_Relative_Cuboid(A, k);
										if(l<=0)
										{
											o++;
											if(o==1) m=k;
											else
											{
												if(o!=2) break; // more than 2 objects found
												n=k;
											}
										}
									}
									// Three or more objects at one point abort with false;
									// everything built so far stays in the model.
									if(o>2)
									{
										MessageBox.Show("number of found neighbours > 2 in function 'Type_Stripes()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									}
									// Exactly two hits create one normal link at the probe point.
									if(o==2)
									{
										Model.objK[0].CreateLinkNormal_MMP(m, n, A);
										o++;
									}
								}
							}// end 'for each link'
						} // end 'for each stripe piece in the selected stripe'
					}
				} // end 'for each stripe-structure'
			}

			// create NEW links in X direction between starting and ending points:
			if(nLinks>0)
			{
				// Second link pass: each clipped piece is probed at its footprint centre on its
				// top face, so consecutive pieces of one stripe meet there.
				for(a=1; a<=nSections; a++)
				{
					piecesForLinks=0;
					startDist=0.0;
					switch(a)
					{
						case 1: { piecesForLinks=n1; break; }
						case 2: { piecesForLinks=n2; break; }
						case 3: { piecesForLinks=n3; break; }
						case 4: { piecesForLinks=n4; break; }
						case 5: { piecesForLinks=n5; break; }
						case 6: { piecesForLinks=n6; break; }
						case 7: { piecesForLinks=n7; break; }
						case 8: { piecesForLinks=n8; break; }
						case 9: { piecesForLinks=n9; break; }
					}

					if(piecesForLinks>0)
					{
						switch(a)
						{
						  case 1: { r=z1/n1; startDist=0.0;     break; }
						  case 2: { r=z2/n2; startDist=z1;    break; }
						  case 3: { r=z3/n3; startDist=z1+z2; break; }
						  case 4: { r=z4/n4; startDist=z1+z2+z3; break; }
						  case 5: { r=z5/n5; startDist=z1+z2+z3+z4; break; }
						  case 6: { r=z6/n6; startDist=z1+z2+z3+z4+z5; break; }
						  case 7: { r=z7/n7; startDist=z1+z2+z3+z4+z5+z6; break; }
						  case 8: { r=z8/n8; startDist=z1+z2+z3+z4+z5+z6+z7; break; }
						  case 9: { r=z9/n9; startDist=z1+z2+z3+z4+z5+z6+z7+z8; break; }
						}

						for(i=1; i<=piecesForLinks; i++)
						{
							switch(a)
							{
						      case 1: { r11=startDist+z11+((i-1)*r); r12=startDist+z11+(i*r); break; }
						      case 2: { r11=startDist+z21+((i-1)*r); r12=startDist+z21+(i*r); break; }
						      case 3: { r11=startDist+z31+((i-1)*r); r12=startDist+z31+(i*r); break; }
						      case 4: { r11=startDist+z41+((i-1)*r); r12=startDist+z41+(i*r); break; }
						      case 5: { r11=startDist+z51+((i-1)*r); r12=startDist+z51+(i*r); break; }
						      case 6: { r11=startDist+z61+((i-1)*r); r12=startDist+z61+(i*r); break; }
						      case 7: { r11=startDist+z71+((i-1)*r); r12=startDist+z71+(i*r); break; }
						      case 8: { r11=startDist+z81+((i-1)*r); r12=startDist+z81+(i*r); break; }
						      case 9: { r11=startDist+z91+((i-1)*r); r12=startDist+z91+(i*r); break; }
							}

							for(k=1; k<=nStripes; k++)
							{
								r99=r12;
								switch(k)
								{
									case  1: { if(r99>z12) r99=z12; break;}
									case  2: { if(r99>z22) r99=z22; break;}
									case  3: { if(r99>z32) r99=z32; break;}
									case  4: { if(r99>z42) r99=z42; break;}
									case  5: { if(r99>z52) r99=z52; break;}
									case  6: { if(r99>z62) r99=z62; break;}
									case  7: { if(r99>z72) r99=z72; break;}
									case  8: { if(r99>z82) r99=z82; break;}
									case  9: { if(r99>z92) r99=z92; break;}
								}
								// Same clipping and skip rule as creation, so a probe is placed
								// only on a piece that exists.
								if(r99>r11)
								{
									A.z=r99;
									A.x=A.y=0;
									A.inUse=true;
									switch(k)
									{
									  // Example: x21=1, x22=3, y21=0, y22=2 put the probe at (2,
									  // 1) for stripe 2.
									  case 1: { A.x=0.5*(x11+x12); A.y=0.5*(y11+y12);  break; }
									  case 2: { A.x=0.5*(x21+x22); A.y=0.5*(y21+y22);  break; }
									  case 3: { A.x=0.5*(x31+x32); A.y=0.5*(y31+y32);  break; }
									  case 4: { A.x=0.5*(x41+x42); A.y=0.5*(y41+y42);  break; }
									  case 5: { A.x=0.5*(x51+x52); A.y=0.5*(y51+y52);  break; }
									  case 6: { A.x=0.5*(x61+x62); A.y=0.5*(y61+y62);  break; }
									  case 7: { A.x=0.5*(x71+x72); A.y=0.5*(y71+y72);  break; }
									  case 8: { A.x=0.5*(x81+x82); A.y=0.5*(y81+y82);  break; }
									  case 9: { A.x=0.5*(x91+x92); A.y=0.5*(y91+y92);  break; }
									}
									// search nearby objects:
									o=0;
									n=m=0;
									// Counts the objects containing the face point; the scan stops
									// at a third hit.
									for(j=stripeBeg; j<=stripeEnd; j++)
									{
										l=Model.op3D.Point_Relative_Cuboid(A, j);
										if(l<=0)
										{
											o++;
											if(o==1) m=j;
											else
											{
												if(o!=2) break; // more than 2 objects found
												n=j;
											}
										}
									}
									// link...
									if(o>2)
									{
										MessageBox.Show("number of found neighbours > 2 in function 'Type_Stripes()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									}
									// Exactly two hits create one normal link at the face point.
									if(o==2)
									{
										Model.objK[0].CreateLinkNormal_MMP(m, n, A);
									}
								}
							}
						}
					}
				} // end 'for each stripe-structure'
			} // create links between the stripe start and end pieces

			// set link stiffness:
			linkEnd=Model.lastLink;
			// No link was created: the objects remain and the call succeeds.
			if(linkEnd<linkBeg) return true; // there are no link to create for this type
			for(i=linkBeg; i<=linkEnd; i++)
			{
				// Every link made by this call, from both passes, gets the same stiffness 1.0.
				Model.objK[i].kc=1.0;
			}

			return true;
		}
		
		/// <summary>
		/// Builds a plate by passing all arguments on to Type_ThinPlate unchanged, so it has the
		/// same grid, links, checks and result.
		/// </summary>
		public static bool Type_UniformPlate(double x1, double y1, double z1, double x2, double y2, double z2,
										  int nx, int ny, int nz,
										  double ro,
										  double E, double G, double C1, double C2,
										  int colIdx, int iActMethodIdx, int iActModeIdx, int matIdx )
		{
			bool ret = Type_ThinPlate(  x1, y1, z1, x2, y2, z2, nx, ny, nz, ro, E, G, C1, C2, colIdx, iActMethodIdx, iActModeIdx, matIdx ); 
			
			return ret;
		}

		/// <summary>
		/// Fills the box between the two corners with nx × nz cuboids (ny must be 1). As each
		/// cuboid is created it is linked to the cuboid below it in z and to the one before it in
		/// x, with normal, corner and bending links.
		/// </summary>
		public static bool Type_ThinPlate(  double x1, double y1, double z1, double x2, double y2, double z2,
										  int nx, int ny, int nz,
										  double ro,
										  double E, double G, double C1, double C2,
										  int colIdx, int iActMethodIdx, int iActModeIdx, int matIdx )
		{
			// A new group number is taken before validation, so it is used up even when the call
			// rejects its input.
			Model.lastMicrobeGroupNr++;
			int i, j, m, n;
			double	xl, yl, zl, xr, yr, zr;
			double	dx, dy, dz, swap;
			double area_plate, length_plate, avgC;
			// These are value-type locals set field by field. Each link call receives the point's
			// current values, so reusing A, B and C across links is intended.
			ext3D A, B, C;
			A.inUse=B.inUse=C.inUse=true;

			// A zero count in any direction is rejected before any division by nx, ny or nz.
			if( nx*ny*nz==0 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_UniformPlate() -> the number of ojects must be > 0 in all directions." );
				return false;
			}
			// Only one layer in y is allowed, so dy is the full plate thickness and the neighbour
			// index arithmetic only has to handle x and z.
			if( ny>1 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_UniformPlate() -> in this version of sonar the plate must be located in the X-Z-plane.\r\nthe plate must have just 1 object in y-direction." );
				return false;
			}

			// The corners are sorted per axis so that dx, dy and dz are never negative.
			if( x2<x1 ) { swap=x1; x1=x2; x2=swap; }
			if( y2<y1 ) { swap=y1; y1=y2; y2=swap; }
			if( z2<z1 ) { swap=z1; z1=z2; z2=swap; }

			// Cell size. Example: x from 0 to 4 with nx=2, y from 0 to 0.1 with ny=1, z from 0 to
			// 6 with nz=3 give dx=2, dy=0.1, dz=2.
			dx=(x2-x1)/nx; dy=(y2-y1)/ny; dz=(z2-z1)/nz;

			// create the plate:
			for( j=0; j<nz; j++ )
			{
				// Objects are appended row by row: x runs fastest, then z. This order fixes the
				// neighbour indices used below.
				for( i=0; i<(int)nx; i++ )
				{
					Model.objM.Add(new Microbe(++Model.microbeID));
					// The new object's index is Count−1. The neighbour arithmetic below assumes
					// that nothing else is appended during the loop.
					Model.lastMicrobe = Model.objM.Count - 1;
					Model.objM[Model.lastMicrobe].setupNewCuboid();
		
					// Cell (i, j) spans [x1+i·dx, x1+(i+1)·dx] in x, the whole thickness in y and
					// [z1+j·dz, z1+(j+1)·dz] in z.
					xl=x1 + i*dx; xr=xl+dx;
					yl=y1;	  yr=yl+dy;
					zl=z1 + j*dz; zr=zl+dz;

					Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(xl, yl, zl,
																	  xr, yr, zr);
					Model.objM[Model.lastMicrobe].ro=ro;
					// Mass is density times the volume of the cuboid just built, and
					// setMomentOfInertia is called after it.
					Model.objM[Model.lastMicrobe].M=Model.objM[Model.lastMicrobe].ro*Model.objM[Model.lastMicrobe].V;
					Model.objM[Model.lastMicrobe].setMomentOfInertia();

					Model.objM[Model.lastMicrobe].Emodul=E;

					Model.objM[Model.lastMicrobe].c_iActLinear=C1;
					Model.objM[Model.lastMicrobe].c_iActQuad=C2;

					Model.objM[Model.lastMicrobe].colorIndex=colIdx;
					Model.objM[Model.lastMicrobe].iActMethod=iActMethodIdx;
					Model.objM[Model.lastMicrobe].iActMode=(interactionMode)iActModeIdx;
					Model.objM[Model.lastMicrobe].matRefNr=matIdx;
					Model.objM[Model.lastMicrobe].objGroupNr=Model.lastMicrobeGroupNr;
					
					//connect to the first neighbours:
					if(j > 0)
					{
						// With x running fastest, the cell directly below in z (row j−1, same i)
						// was created exactly nx objects earlier.
						m=Model.lastMicrobe;
						n=Model.lastMicrobe-nx;

						// The link point is the centre of the bottom face shared with the cell
						// below.
						A.x=0.5*(xl+xr); A.y=0.5*(yl+yr); A.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, A); // normal links


						// The stiffness scale is E·A/L for the shared face of area dx·dy and the
						// centre spacing dz.
						area_plate=dx*dy;
						length_plate=dz;

						// The centre link carries 80% of E·A/L. Example: E=1000, dx=2, dy=0.1,
						// dz=2 give 0.8·1000·0.2/2 = 80.
						avgC=0.8*E*area_plate/length_plate;
						// Each stiffness is written to the newest link, relying on each create
						// call appending one link and advancing Model.lastLink.
						Model.objK[Model.lastLink].kc=avgC;

						// Two more links sit at the ends of the shared bottom edge, at x=xl and
						// x=xr, mid-thickness.
						B.x=xl; B.y=0.5*(yl+yr); B.z=zl;
						C.x=xr; C.y=0.5*(yl+yr); C.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, B); // from center to corner
						Model.objK[0].CreateLinkNormal_MMP(m, n, C); // from center to corner
						// Each corner link gets 10%, so the three links together give 1.0·E·A/L.
						// In the example above that is 10 each.
						avgC=0.1*E*area_plate/length_plate;
						Model.objK[Model.lastLink].kc=avgC;
						// lastLink−1 is the first of the two corner links just created.
						Model.objK[Model.lastLink-1].kc=avgC;
						
						// A bending link at the face centre resists rotation between the two
						// cells; its stiffness is a fixed 1.2e-6, independent of E and the cell
						// size.
						Model.objK[0].CreateLinkBend_MMP(m, n, A, linkType.BEND_X);
						avgC=1.2e-6;
						Model.objK[Model.lastLink].kc=avgC;
					}
					if(i > 0)
					{
						// The cell to the left in x is the object created immediately before,
						// which exists only when i>0.
						m=Model.lastMicrobe;
						n=Model.lastMicrobe-1;

						// The link point is the centre of the left face shared with that cell.
						A.x=xl; A.y=0.5*(yl+yr); A.z=0.5*(zl+zr);
						Model.objK[0].CreateLinkNormal_MMP(m, n, A); // normal links


						// For the x neighbour the shared face has area dz·dy and the centre
						// spacing is dx.
						area_plate=dz*dy;
						length_plate=dx;

						// Again 80% of E·A/L goes to the centre link. Example: E=1000, dz=2,
						// dy=0.1, dx=2 give 80.
						avgC=0.8*E*area_plate/length_plate;
						Model.objK[Model.lastLink].kc=avgC;

						// The corner links sit at the bottom and top ends of the shared left edge.
						B.x=xl; B.y=0.5*(yl+yr); B.z=zl;
						C.x=xl; C.y=0.5*(yl+yr); C.z=zr;
						Model.objK[0].CreateLinkNormal_MMP(m, n, B); // from center to corner
						Model.objK[0].CreateLinkNormal_MMP(m, n, C); // from center to corner
						// 10% each for the two corner links, set on the last two links created.
						avgC=0.1*E*area_plate/length_plate;
						Model.objK[Model.lastLink].kc=avgC;
						Model.objK[Model.lastLink-1].kc=avgC;
						
						// Bending link between horizontal neighbours, with the same fixed
						// stiffness as the z direction.
						Model.objK[0].CreateLinkBend_MMP(m, n, A, linkType.BEND_Z);
						avgC=1.2e-6;
						Model.objK[Model.lastLink].kc=avgC;
					}
					
				}
			} // end 'for each plate piece'
			// Both trees are rebuilt after the whole plate exists, since objects and links were
			// added.
			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupLinkStructure();
			}

			// Returns true on every path that gets past the input checks.
			return true;
		}


		/// <summary>
		/// Same grid and validation as Type_ThinPlate, but each shared face is tied by four normal
		/// links at its corners instead of centre, corner and bending links.
		/// </summary>
		public static bool Type_StandardPlate(	double x1, double y1, double z1, double x2, double y2, double z2,
										  int nx, int ny, int nz,
										  double ro,
										  double E, double G, double C1, double C2,
										  int colIdx, int iActMethodIdx, int iActModeIdx, int matIdx )
		{
			Model.lastMicrobeGroupNr++;
			int i, j, m, n;
			double	xl, yl, zl, xr, yr, zr;
			double	dx, dy, dz, swap;
			double area_plate, length_plate, avgC;
			ext3D A, B, C, D;
			// Value-type locals; each link call receives the point as it stands at that moment.
			A.inUse=B.inUse=C.inUse=D.inUse=true;

			// Zero counts are rejected before the cell sizes are divided out.
			if( nx*ny*nz==0 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_UniformPlate() -> the number of ojects must be > 0 in all directions." );
				return false;
			}
			if( ny>1 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_UniformPlate() -> in this version of sonar the plate must be located in the X-Z-plane.\r\nthe plate must have just 1 object in y-direction." );
				return false;
			}

			// Corners sorted per axis so every cell size is positive.
			if( x2<x1 ) { swap=x1; x1=x2; x2=swap; }
			if( y2<y1 ) { swap=y1; y1=y2; y2=swap; }
			if( z2<z1 ) { swap=z1; z1=z2; z2=swap; }

			// Example: a box 4 × 0.1 × 6 with nx=2, ny=1, nz=3 gives cells 2 × 0.1 × 2.
			dx=(x2-x1)/nx; dy=(y2-y1)/ny; dz=(z2-z1)/nz;

			// create the plate:
			for( j=0; j<nz; j++ )
			{
				// Row-major order with x fastest, so the cell below is nx objects back and the
				// left cell is one back.
				for( i=0; i<(int)nx; i++ )
				{
					Model.objM.Add(new Microbe(++Model.microbeID));
					Model.lastMicrobe = Model.objM.Count - 1;
					Model.objM[Model.lastMicrobe].setupNewCuboid();
		
					xl=x1 + i*dx; xr=xl+dx;
					yl=y1;	  yr=yl+dy;
					zl=z1 + j*dz; zr=zl+dz;

					Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(xl, yl, zl,
																	  xr, yr, zr);
					Model.objM[Model.lastMicrobe].ro=ro;
					Model.objM[Model.lastMicrobe].M=Model.objM[Model.lastMicrobe].ro*Model.objM[Model.lastMicrobe].V;
					Model.objM[Model.lastMicrobe].setMomentOfInertia();

					Model.objM[Model.lastMicrobe].Emodul=E;

					Model.objM[Model.lastMicrobe].c_iActLinear=C1;
					Model.objM[Model.lastMicrobe].c_iActQuad=C2;

					Model.objM[Model.lastMicrobe].colorIndex=colIdx;
					Model.objM[Model.lastMicrobe].iActMethod=iActMethodIdx;
					Model.objM[Model.lastMicrobe].iActMode=(interactionMode)iActModeIdx;
					Model.objM[Model.lastMicrobe].matRefNr=matIdx;
					Model.objM[Model.lastMicrobe].objGroupNr=Model.lastMicrobeGroupNr;
					
					//connect to the first neighbours:
					if(j > 0)
					{
						m=Model.lastMicrobe;
						// Index of the neighbour one row lower in z, valid because rows are
						// appended whole.
						n=Model.lastMicrobe-nx;

						// The four links sit at the four corners of the shared bottom face (xl/xr
						// crossed with yl/yr at z=zl).
						A.x=xl; A.y=yl; A.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, A); // normal links
						B.x=xl; B.y=yr; B.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, B); // normal links
						C.x=xr; C.y=yl; C.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, C); // normal links
						D.x=xr; D.y=yr; D.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, D); // normal links

						area_plate=dx*dy;
						length_plate=dz;
						// The four links split E·A/L evenly. Example: E=1000, dx=2, dy=0.1, dz=2
						// give 0.25·1000·0.2/2 = 25 each, 100 in total.
						avgC=0.25*E*area_plate/length_plate;
						// The last four links are the corner links just made, relying on each
						// create call adding exactly one link.
						Model.objK[Model.lastLink].kc=avgC;
						Model.objK[Model.lastLink-1].kc=avgC;
						Model.objK[Model.lastLink-2].kc=avgC;
						Model.objK[Model.lastLink-3].kc=avgC;
					}
					if(i > 0)
					{
						m=Model.lastMicrobe;
						// The left neighbour was appended just before this cell.
						n=Model.lastMicrobe-1;

						// Corners of the shared left face at x=xl: both y edges crossed with zl
						// and zr.
						A.x=xl; A.y=yl; A.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, A); // normal links
						B.x=xl; B.y=yr; B.z=zl;
						Model.objK[0].CreateLinkNormal_MMP(m, n, B); // normal links
						C.x=xl; C.y=yl; C.z=zr;
						Model.objK[0].CreateLinkNormal_MMP(m, n, C); // normal links
						D.x=xl; D.y=yr; D.z=zr;
						Model.objK[0].CreateLinkNormal_MMP(m, n, D); // normal links

						area_plate=dz*dy;
						length_plate=dx;
						// Face area dz·dy over spacing dx, split into quarters across the four
						// corner links.
						avgC=0.25*E*area_plate/length_plate;
						Model.objK[Model.lastLink].kc=avgC;
						Model.objK[Model.lastLink-1].kc=avgC;
						Model.objK[Model.lastLink-2].kc=avgC;
						Model.objK[Model.lastLink-3].kc=avgC;
					}
				}
			} // end 'for each plate piece'
			// Object and link trees are refreshed together once the plate is finished.
			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupLinkStructure();
			}

			// Returns true once the input checks have passed.
			return true;
		}

		/// <summary>
		/// creates a thin plate of 2 x 1 x 2 objects within the limits of each selected cuboid object
		/// </summary>
		/// <returns>false = no object selected</returns>
		public bool EnhanceGrid_ThinPlate()
		{
			// With Model.lastMicrobe not above zero, nothing is scanned and the method still
			// returns true without a message.
			if(Model.lastMicrobe>0)
			{
				int i;
				// Fails early with a message when nothing is selected; this is the only path that
				// returns false.
				int k=Model.CountSelectedMicrobes();
				if(k<1)
				{
					MessageBox.Show("there is no object selected?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}

				// The scan starts at index 1 and reads Model.lastMicrobe on each pass. The plates
				// appended by Type_ThinPlate therefore fall inside the scan too, and are split in
				// turn only if they are in use and selected.
				for(i=1; i<=Model.lastMicrobe; i++)
				{
					if(Model.objM[i].inUse  &&  Model.objM[i].selected)
					{
						// Either the object's own primitive type or the type stored in its
						// primitive data marks it as a cuboid.
						if(Model.objM[i].primType==primitiveType.CUBOID  ||
						   Model.objM[i].primData.primType==primitiveType.CUBOID)
						{
							// primData.size is treated as the full size, since half of it is added
							// on either side of the centre below.
							double width=Model.objM[i].primData.size.x;
							double height=Model.objM[i].primData.size.y;
							double depth=Model.objM[i].primData.size.z;

							// bPt is used as the cuboid's centre for the bounds.
							double x=Model.objM[i].bPt.x;
							double y=Model.objM[i].bPt.y;
							double z=Model.objM[i].bPt.z;

							// Builds a 2 × 1 × 2 plate over the cuboid's bounds, copying its
							// density, modulus, interaction and colour settings and passing 0.3
							// times the modulus as G. The source object is left in place and the
							// result of Type_ThinPlate is not checked.
							Type_ThinPlate(	x-0.5*width, y-0.5*height, z-0.5*depth, 
											x+0.5*width, y+0.5*height, z+0.5*depth,
											2, 1, 2, // nx=2, ny=1, nz=2
											Model.objM[i].ro, 
											Model.objM[i].Emodul, Model.objM[i].Emodul*0.3, Model.objM[i].c_iActLinear, Model.objM[i].c_iActQuad, Model.objM[i].colorIndex, 
											Model.objM[i].iActMethod, (int)Model.objM[i].iActMode, Model.objM[i].matRefNr );
						}
					}
				} // end 'scene search'
			}
			// Reached whether or not any selected cuboid was found.
			return true;
		}

		// thin tube
		public static bool Type_ThinTube(  double x1, double y1, double z1, double x2, double y2, double z2,
										  double ra, double ri,
										  int nu, int nr, int nz,
										  double ro,
										  double E, double G, double C1, double C2,
										  int colIdx, int iActMethodIdx, int iActModeIdx, int matIdx )
		{
			// Group number taken before the checks, as in the plate builders.
			Model.lastMicrobeGroupNr++;
			int u, r, j, m ;
			double	xl, yl, zl, xr, yr, zr;
			double	dx, dy, dz, swap;
			double area_tube, avgC;
			double Axr, Ayr, Axi, Ayi;
			double phi;
			// Value-type locals: A to D are link points, PtCenter and PtOrientation feed the
			// rotation of each block.
			ext3D A, B, C, D;
			ext3D PtCenter, PtOrientation;
			A.inUse=B.inUse=C.inUse=D.inUse=true;

			// Zero counts are rejected before phi, dy and dz are divided out.
			if( nu*nr*nz==0 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_ThinTube() -> the number of ojects must be > 0 in all directions." );
				return false;
			}
			// Only one layer through the wall is allowed, so dy is the full wall thickness ra−ri.
			if( nr>1 )
			{
				MessageBox.Show( "error: function CreateProfile/Type_ThinTube() -> in this version of sonar the tube must be extruded in Z-diretion.\r\nthe tube must have just 1 object in radial direction." );
				return false;
			}

			if( x2<x1 ) { swap=x1; x1=x2; x2=swap; }
			if( y2<y1 ) { swap=y1; y1=y2; y2=swap; }
			if( z2<z1 ) { swap=z1; z1=z2; z2=swap; }

			// Angle per segment around the tube axis. Example: nu=6 gives phi=π/3.
			phi=2.0*Math.PI/nu;
			// dx is the chord at the mean radius (ra+ri)/2. Example: ra=2, ri=1, nu=6 give
			// dx=3·sin(π/6)=1.5.
			dx=(ra+ri)*Math.Sin(phi/2.0);
			dy=(ra-ri)/nr;
			// dz is the height of one ring; the rings are stacked from z=0 upward.
			dz=(z2-z1)/nz;
			double height_tube=Math.Sqrt((ra+ri)*(ra+ri)/4.0-dx*dx/4.0);

			// create the tube:
			for( j=0; j<nz; j++ )
			{
				// Objects are appended ring by ring, segment u fastest. The segment before is one
				// back, and the same segment in the ring below is nu back.
				for( u=0; u<(int)nu; u++ )
				{
					Model.objM.Add(new Microbe(++Model.microbeID));
					Model.lastMicrobe = Model.objM.Count - 1;
					Model.objM[Model.lastMicrobe].setupNewCuboid();
		
					// Each block is first built centred on x=0 and then rotated into place.
					xl=-0.5*dx;		xr=0.5*dx;
					// yl is the distance from the axis to a chord of length dx on the outer
					// circle, so the outer corners lie on radius ra. Example: ra=2, dx=1.5 give
					// yl=√3.4375≈1.854 and, with dy=1, yr≈0.854.
					yl=ra-(ra-Math.Sqrt(ra*ra-dx*dx/4.0));	  yr=yl-dy;
					// Ring j spans z from j·dz to (j+1)·dz.
					zl=j*dz;	zr=(j+1)*dz;

					Model.objM[Model.lastMicrobe].setupCuboidGeometry_z( xl, yl, zl, xr, yr, zr );
					PtCenter.x=PtCenter.y=PtCenter.z=0;
					PtCenter.inUse=true;
					// The block is turned about the z axis through the origin by u·phi, so segment
					// u is rotated u steps from segment 0.
					PtOrientation.x=PtOrientation.y=0; PtOrientation.z=u*phi;
					PtOrientation.inUse=true;
					Model.objM[Model.lastMicrobe].rotate(PtCenter, PtOrientation);

					Model.objM[Model.lastMicrobe].ro=ro;
					// Mass is density times volume after the geometry and rotation, then the
					// moment of inertia is set.
					Model.objM[Model.lastMicrobe].M=Model.objM[Model.lastMicrobe].ro*Model.objM[Model.lastMicrobe].V;
					Model.objM[Model.lastMicrobe].setMomentOfInertia();

					Model.objM[Model.lastMicrobe].Emodul=E;

					Model.objM[Model.lastMicrobe].c_iActLinear=C1;
					Model.objM[Model.lastMicrobe].c_iActQuad=C2;

					Model.objM[Model.lastMicrobe].colorIndex=colIdx;
					Model.objM[Model.lastMicrobe].iActMethod=iActMethodIdx;
					Model.objM[Model.lastMicrobe].iActMode=(interactionMode)iActModeIdx;
					Model.objM[Model.lastMicrobe].matRefNr=matIdx;
					Model.objM[Model.lastMicrobe].objGroupNr=Model.lastMicrobeGroupNr;
					
					// A to D lie on the inner (ri) and outer (ra) radius along the line at angle
					// π/2−(u−0.5)·phi, at the bottom (A, B) and top (C, D) of the ring. They are
					// the points that tie segment u to segment u−1. Example: u=1 with phi=π/3
					// gives an angle of π/3.
					Axi=ri*Math.Cos(-((double)u-0.5)*phi+Math.PI/2.0);
					Ayi=ri*Math.Sin(-((double)u-0.5)*phi+Math.PI/2.0);
					Axr=ra*Math.Cos(-((double)u-0.5)*phi+Math.PI/2.0);
					Ayr=ra*Math.Sin(-((double)u-0.5)*phi+Math.PI/2.0);
					A.x=Axi; A.y=Ayi; A.z=j*dz;
					B.x=Axr; B.y=Ayr; B.z=j*dz;
					C.x=Axi; C.y=Ayi; C.z=(j+1)*dz;
					D.x=Axr; D.y=Ayr; D.z=(j+1)*dz;

					//connect to the first neighbours:
					m=Model.lastMicrobe;
					// Segment 0 has no earlier segment in its ring; it is tied to the last segment
					// when that one is created.
					if(u > 0)
					{
						// The previous segment of the same ring was appended just before.
						r=Model.lastMicrobe-1;
						Model.objK[0].CreateLinkNormal_MMP(m, r, A); // normal links
						Model.objK[0].CreateLinkNormal_MMP(m, r, B); // normal links
						Model.objK[0].CreateLinkNormal_MMP(m, r, C); // normal links
						Model.objK[0].CreateLinkNormal_MMP(m, r, D); // normal links

						// The circumferential stiffness uses the wall face dy·dz over the chord
						// spacing dx, split over four links. Example: E=1000, dy=1, dz=1, dx=1.5
						// give about 166.7 per link.
						area_tube=dy*dz;
						height_tube=dx;
						avgC=0.25*E*area_tube/height_tube;
						Model.objK[Model.lastLink].kc=avgC;
						Model.objK[Model.lastLink-1].kc=avgC;
						Model.objK[Model.lastLink-2].kc=avgC;
						Model.objK[Model.lastLink-3].kc=avgC;

						// The last segment of a ring also closes the ring back to segment 0.
						if(u==nu-1)
						{
							// For u=nu−1 the angle π/2−(nu−0.5)·phi equals π/2+phi/2 modulo 2π.
							// Example: nu=6 gives −4π/3, the same line as 2π/3, which is the side
							// of segment 0 not yet linked.
							Axi=ri*Math.Cos(-((double)u+0.5)*phi+Math.PI/2.0);
							Ayi=ri*Math.Sin(-((double)u+0.5)*phi+Math.PI/2.0);
							Axr=ra*Math.Cos(-((double)u+0.5)*phi+Math.PI/2.0);
							Ayr=ra*Math.Sin(-((double)u+0.5)*phi+Math.PI/2.0);
							A.x=Axi; A.y=Ayi; A.z=j*dz;
							B.x=Axr; B.y=Ayr; B.z=j*dz;
							C.x=Axi; C.y=Ayi; C.z=(j+1)*dz;
							D.x=Axr; D.y=Ayr; D.z=(j+1)*dz;

							m=Model.lastMicrobe;
							// The first segment of this ring lies nu−1 objects back.
							r=Model.lastMicrobe-nu+1;
							Model.objK[0].CreateLinkNormal_MMP(m, r, A); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, B); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, C); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, D); // normal links

							area_tube=dy*dz;
							height_tube=dx;
							avgC=0.25*E*area_tube/height_tube;
							// The closing links get the same circumferential stiffness as the
							// other segment links.
							Model.objK[Model.lastLink].kc=avgC;
							Model.objK[Model.lastLink-1].kc=avgC;
							Model.objK[Model.lastLink-2].kc=avgC;
							Model.objK[Model.lastLink-3].kc=avgC;
						}
					}
						// From the second ring on, each segment is also tied to the same segment
						// in the ring below.
						if(j>0)
						{
							// A and B lie on the edge at angle π/2−(u−0.5)·phi, C and D on the
							// edge at π/2−(u+0.5)·phi; all four are on the plane z=j·dz between
							// the rings.
							Axi=ri*Math.Cos(-((double)u-0.5)*phi+Math.PI/2.0);
							Ayi=ri*Math.Sin(-((double)u-0.5)*phi+Math.PI/2.0);
							Axr=ra*Math.Cos(-((double)u-0.5)*phi+Math.PI/2.0);
							Ayr=ra*Math.Sin(-((double)u-0.5)*phi+Math.PI/2.0);
							A.x=Axi; A.y=Ayi; A.z=j*dz;
							B.x=Axr; B.y=Ayr; B.z=j*dz;
							Axi=ri*Math.Cos(-((double)u+0.5)*phi+Math.PI/2.0);
							Ayi=ri*Math.Sin(-((double)u+0.5)*phi+Math.PI/2.0);
							Axr=ra*Math.Cos(-((double)u+0.5)*phi+Math.PI/2.0);
							Ayr=ra*Math.Sin(-((double)u+0.5)*phi+Math.PI/2.0);
							C.x=Axi; C.y=Ayi; C.z=j*dz;
							D.x=Axr; D.y=Ayr; D.z=j*dz;

							m=Model.lastMicrobe;
							// The same segment in the ring below lies nu objects back.
							r=Model.lastMicrobe-nu;
							Model.objK[0].CreateLinkNormal_MMP(m, r, A); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, B); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, C); // normal links
							Model.objK[0].CreateLinkNormal_MMP(m, r, D); // normal links
							

							// The axial stiffness uses the cross-section dy·dx over the ring
							// height dz, split over four links. Example: E=1000, dy=1, dx=1.5,
							// dz=1 give 375 per link.
							area_tube=dy*dx;
							height_tube=dz;
							avgC=0.25*E*area_tube/height_tube;
							Model.objK[Model.lastLink].kc=avgC;
							Model.objK[Model.lastLink-1].kc=avgC;
							Model.objK[Model.lastLink-2].kc=avgC;
							Model.objK[Model.lastLink-3].kc=avgC;
						}

				}
			} // end 'for each tube piece'
			// Both object and link trees are rebuilt once the whole tube exists.
			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupLinkStructure();
			}

			// Returns true once the input checks have passed.
			return true;
		}

	}
}
