/*
 * Builds a chain model from a stored point path: copies of template objects are placed along the
 * path, oriented by the direction between neighbouring points, put into one fresh group number,
 * and tied together with NORMAL links whose constant kc is scaled from S. RollerChain and
 * chainType pick a builder by typeNr. The builders share the static Model tables: they read pData,
 * objED and template objM entries and append new objects and links through Model.lastMicrobe and
 * Model.lastLink. RollerChain_Type1 and Type1 then call Close_Method_1 to link the first main link
 * to the last inner rolls. Transform_Type1_2_Type2 later reworks an existing model by object
 * names, swapping links for name-based interaction rules.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Summary description for CreateChain.
	/// </summary>
	public class CreateChain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// The designer container is disposed only when disposing is true; the base Form is
		/// disposed in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "CreateChain";
		}

		#endregion
		/// <summary>
		/// Only the designer setup runs here; the chain builders are static and need no instance of
		/// this form.
		/// </summary>
		public CreateChain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dispatches on typeNr: 1 builds through RollerChain_Type1 and 2 through
		/// RollerChain_Type2. Any other typeNr creates nothing, and every path returns 0, so the
		/// result carries no success information.
		/// </summary>
		public static int RollerChain(int typeNr, int e1, int nK, int nA, int o1, int o2, int nB, int o3, int o4, int b1, 
			int b2, int s1, int s2, int t1, int t2, double S, double C1, double C2)
		{
			int dr = 0;
			switch(typeNr)
			{
				case 1: dr = RollerChain_Type1(e1, nK, nA, o1, o2, nB, o3, o4, b1, b2, s1, s2, t1, t2, S, C1, C2); break;
				case 2: dr = RollerChain_Type2(e1, nK, nA, o1, o2, nB, o3, o4, b1, b2, s1, s2, t1, t2, S, C1, C2); break;
			}
			return dr;
		}

		/// <summary>
		/// Same dispatch as RollerChain for the plain chain builders Type1 and Type2. Note the
		/// different parameter order: here nB follows o4, while RollerChain takes nB between o2 and
		/// o3.
		/// </summary>
		public static int chainType(int typeNr, int e1, int nK, int nA, int o1, int o2, int o3, int o4, int nB, int o5, int o6, int o7, int o8, 
			int b1, int b2, double S, double C1, double C2)
		{
			int dr = 0;
			switch(typeNr)
			{
				case 1: dr = Type1(e1, nK, nA, o1, o2, o3, o4, nB, o5, o6, o7, o8, b1, b2, S, C1, C2); break;
				case 2: dr = Type2(e1, nK, nA, o1, o2, o3, o4, nB, o5, o6, o7, o8, b1, b2, S, C1, C2); break;
			}
			return dr;
		}

		/// <summary>
		/// Builds a roller chain on path e1: main link copies of b1 at points n-1 down to 2,
		/// sidebolt copies of s1 at points n-2 down to 1, and t1 copies linked into each main link.
		/// Rolls from o1/o2 sit on odd segments and rolls from o3/o4 on even segments, each linked
		/// to the main links at both segment ends. The even rolls are also linked to the sidebolts.
		/// The chain is then closed with Close_Method_1. Failed checks show a message box and
		/// return 0 before Model is touched; success also returns 0.
		/// </summary>
		public static int RollerChain_Type1(int e1, int nK, int nA, int o1, int o2, int nB, int o3, int o4, int b1, 
			int b2, int s1, int s2, int t1, int t2, double S, double C1, double C2)
		{
			int b = 0, n, dataIdx, obj, n1, n2, n3, g_Nr, m1=0, m2=0, a;
			ext3D v1, v2, pu, pv, pv1, pv2, pv3, pnA, pAng;
			int[] ida = new int[4];
			int[] idb = new int[4];
			double defaultLinkConst = 0.01;
			int[] mc;
			double l1, l2;

			// Only o1 and o2 (o3 and o4 for the inner section) are mapped to parts, so nA or nB
			// above 2 is refused before any part is copied.
			if ((nA > 2)||(nB > 2))
			{
				MessageBox.Show("error in function RollerChain(): only 2 objects per chain link are implemented so far");
				return 0;
			}
			// With nK zero or negative, n comes from the path length and is rounded up to even:
			// elemLength 8 gives 7, then 8. A positive nK is used as given, but it must be even.
			// The builder reads path points dataIdx+1 through dataIdx+n-1.
			if (nK <= 0)
			{
				n = Model.objED[e1].elemLength - 1;
				if((n % 2) != 0) n++;
			}
			else
			{
				n = nK;
				if((n % 2) != 0)
				{
					MessageBox.Show("error: the number of chain links must be an even number");
					return 0;
				}
			}
			// This check runs after the nA/nB upper limit, so nA and nB end up in 1..2 here; a
			// zero would also make 1.0/nA below divide by zero.
			if ((nA <= 0)||(nB <= 0))
			{
				MessageBox.Show("error: the number of chain elements must be > 0 for each section");
				return 0;
			}
		

			// dataIdx is the offset of the path's first point in Model.pData; every b below
			// indexes relative to it.
			dataIdx = Model.objED[e1].pDataIdx;
			ida[0] = ida[1] = ida[2] = ida[3] = 0;
			obj = 0;
			// pnA is the zero point handed to rotate for every roll; only pAng changes per
			// segment.
			pnA.x = 0; pnA.y = 0; pnA.z = 0;
			pnA.inUse = true;
// reserve a microbeGroupNr for this complex object:
			Model.lastMicrobeGroupNr++;
			g_Nr = Model.lastMicrobeGroupNr;
			n1 = 0;
			n2 = 0;
			n3 = 0;
			m2 = m1 = 0;
			
			// mc[b] holds the object number of the main link copy at path point b. Only indices
			// 2..n-1 are filled, so mc[1] stays 0.
			mc = new int[n+1];
// the main links:
			for (b=n-1;b>1;b--)
			{
					// Each duplicate appends a new object, and Model.lastMicrobe is read right
					// after to obtain its number. This read must stay directly after the duplicate
					// call.
					Model.objM[b1].duplicate(true);
					pu = Model.pData[dataIdx + b];
					n1 = Model.lastMicrobe;
					mc[b] = Model.lastMicrobe;
					// n2 keeps the first main link created, the one at point n-1. Close_Method_1
					// uses it as the fixed end when the ring is closed.
					if (b == n-1) n2 = n1;
					Model.objM[n1].translate(3002, pu);
					Model.objM[n1].objGroupNr = g_Nr;
			}
			// the sidebolts:
			int[] s_t = new int[n+1];
			// Sidebolts run one point lower than the main links, from n-2 down to 1. This lets the
			// even-segment rolls reach s_t[b-1] when b is 2.
			for (b=n-2;b>0;b--)
			{
					Model.objM[s1].duplicate(true);
					pu = Model.pData[dataIdx + b];
					n3 = Model.lastMicrobe;
					s_t[b] = Model.lastMicrobe;
					Model.objM[Model.lastMicrobe].translate(3002, pu);
					Model.objM[Model.lastMicrobe].objGroupNr = g_Nr;
			}
		
			// Spacing from the first two used points of this path; this
			// value is overwritten by the per-segment value in the roll loops below.
			l1 = Model.calc3D.Distance_Point_Point(Model.pData[dataIdx + 2], Model.pData[dataIdx + 1]);
			// kc = S * 1e-9 * (100 / segment length) * (1/nA + 1/nB). For example, S = 5000,
			// length 10 and nA = nB = 2 give 5000e-9 * 10 * 1.0 = 5e-5. Shorter segments and fewer
			// rolls per section give stiffer links.
			defaultLinkConst = S;
			defaultLinkConst *= 1.0E-9;
			defaultLinkConst *= 100.0 / l1;
			defaultLinkConst *= 1.0/nA + 1.0/nB;
//chain-links: create all cone-links between microbes of the main links
			for (b=n-1;b>1;b--)
			{
					// Each t1 copy goes to the same point as its main link. It is tied to that
					// link twice, once at the copy's top z offset and once at its basis z offset.
					Model.objM[t1].duplicate(true);
					pu = Model.pData[dataIdx + b];
					Model.objM[Model.lastMicrobe].translate(3002, pu);
					Model.objM[Model.lastMicrobe].objGroupNr = g_Nr;
					pv3 = pu; pv3.z = pv3.z + Model.objM[Model.lastMicrobe].primData.topPt.z;
					Model.objK[0].CreateLinkNormal_MMP(Model.lastMicrobe, mc[b], pv3);
					pv3 = pu; pv3.z = pv3.z + Model.objM[Model.lastMicrobe].primData.basisPt.z;
					Model.objK[0].CreateLinkNormal_MMP(Model.lastMicrobe, mc[b], pv3);
 					// kc is written to the two newest link numbers, which are the two links made
 					// just above. A link creation inserted between these lines would shift which
 					// links get the value.
 					Model.objK[Model.lastLink-1].kc = defaultLinkConst;
 					Model.objK[Model.lastLink].kc = defaultLinkConst;
			}


// create the rolls and the links between the rolls in the first link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				// Segment length between point b and b-1 drives this iteration's kc.
				l1 = Model.calc3D.Distance_Point_Point(pu, pv);
				pAng.x = 0;
				pAng.y = 0;
				// Negated heading of the segment in the xy plane. From (0,0) to (10,10), Atan2
				// gives π/4, so the roll is turned by -π/4 about z.
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				// Odd b marks a segment of the first (outer) section. Since n is even, n-1 is odd,
				// so the outermost segment always belongs here.
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						switch(a)
						{
							case 0: obj = o1; break;
							case 1: obj = o2; break;
						}
						Model.objM[obj].duplicate(true);
						ida[a] = Model.lastMicrobe;
						// The roll goes to the xy midpoint of the segment and keeps its own bPt.z
						// as height, so the template's height above the path is kept.
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[ida[a]].bPt.z;

						// Rotation uses the origin pnA and runs before the translation; the copy
						// is turned and then moved to the midpoint.
						Model.objM[ida[a]].rotate(pnA, pAng);
						Model.objM[ida[a]].translate(3002, pu);
						Model.objM[ida[a]].objGroupNr = g_Nr;
					}
				}
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[ida[a]].bPt.z;
						// l2 is half the roll's height, measured between primData.topPt.z and
						// primData.basisPt.z.
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						n1 = mc[b];
						// Two links join the roll to the main link at point b, one at l2 above and
						// one at l2 below the roll's bPt height. Together they hold both ends of
						// the roll.
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[ida[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						// The roll is also tied to the main link at the lower segment end. The
						// smallest odd b is 3, so mc[2] is the lowest index used here.
						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
	}

// create the rolls and the links between the rolls in the second link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				l1 = Model.calc3D.Distance_Point_Point(pu, pv);
				pAng.x = 0;
				pAng.y = 0;
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				// Even b marks an inner-section segment, built from templates o3 and o4.
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						switch(a)
						{
							case 0: obj = o3; break;
							case 1: obj = o4; break;
						}
						Model.objM[obj].duplicate(true);
						idb[a] = Model.lastMicrobe;
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[idb[a]].bPt.z;
						Model.objM[idb[a]].rotate(pnA, pAng);
						Model.objM[idb[a]].translate(3002, pu);
						Model.objM[idb[a]].objGroupNr = g_Nr;
					}
					// Rolls on the last segment (b == 2) are kept in m1/m2 for Close_Method_1. The
					// loop counts down, so these are the final inner rolls created.
					if (b == 2) {m1=idb[0]; m2=idb[1];}
				}
				// Recomputed per segment from this iteration's l1. After the loop,
				// defaultLinkConst holds the value for segment 2–1, which is the value passed to
				// Close_Method_1.
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);

						n1 = mc[b];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				// b > 2 skips the lower-end link on segment 2–1, because no main link exists at
				// point 1 and mc[1] is 0.
				if (((b % 2) == 0)&&(b > 2))
				{
					for(a=0;a<nB;a++)
					{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);

						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[idb[a]].bPt.z;
						// Four links join each inner roll to the sidebolt at point b. They sit at
						// the bolt's mean radius, half of radius plus radius2, along +x, -x, +y
						// and -y. All four then receive kc through the four newest link numbers.
						pv3 = pv1; pv3.x = pv3.x + 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b], pv3);
						pv3 = pv1; pv3.x = pv3.x - 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b], pv3);
						pv3 = pv1; pv3.y = pv3.y + 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b], pv3);
						pv3 = pv1; pv3.y = pv3.y - 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b], pv3);
 						Model.objK[Model.lastLink-3].kc = defaultLinkConst;
 						Model.objK[Model.lastLink-2].kc = defaultLinkConst;
 						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
 						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[idb[a]].bPt.z;
						pv3 = pv2; pv3.x = pv3.x + 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						// This set ties the roll to the sidebolt at the lower point b-1. The
						// offset still uses the radii of s_t[b]; s_t[1] exists because sidebolts
						// go down to point 1.
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b-1], pv3);
						pv3 = pv2; pv3.x = pv3.x - 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b-1], pv3);
						pv3 = pv2; pv3.y = pv3.y + 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b-1], pv3);
						pv3 = pv2; pv3.y = pv3.y - 0.5*(Model.objM[s_t[b]].primData.radius + Model.objM[s_t[b]].primData.radius2);
						Model.objK[0].CreateLinkNormal_MMP(idb[a], s_t[b-1], pv3);
 						Model.objK[Model.lastLink-3].kc = defaultLinkConst;
 						Model.objK[Model.lastLink-2].kc = defaultLinkConst;
 						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
 						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
			}
			// Views are refreshed once, after all objects and links exist.
			Model.UpdateAllViews();
//close the rolls: points at the end of the chain in space

			pu = Model.pData[dataIdx + n -1];
			pv = Model.pData[dataIdx + 1];
			// v1 and v2 take their heights from the template objects o3 and o4, not from the
			// placed copies.
			v1 = v2 = pv;
			v1.z = Model.objM[o3].bPt.z;
			v2.z = Model.objM[o4].bPt.z;

			// nB is at most 2 here, so Close_Method_1 reads only m1/m2 and v1/v2. The zeros and
			// the trailing pu arguments are never used.
			Close_Method_1(g_Nr, defaultLinkConst, n2, nB, m1, m2, 0, 0, pu, v1, v2, pu, pu);
			Model.modelParam.Pref_sonarMsgID = 1;
			MessageBox.Show("please save the model now and open it with the program sonar-SIM.\n"
				+"In sonar-SIM use the function 'close the chain..' to finish the creation-process.", "sonar", 
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return 0;
		}

		public static int RollerChain_Type2(int e1, int nK, int nA, int o1, int o2, int nB, int o3, int o4, int b1, 
			int b2, int s1, int s2, int t1, int t2, double S, double C1, double C2)
		{
			return 0;
		}

		/// <summary>
		/// Plain chain builder that places up to four rolls per segment in each section: o1–o4 on
		/// odd segments and o5–o8 on even segments. Only the lowest and the highest of these eight
		/// templates get links to the main links. It does not close the chain and returns 0 on
		/// every path.
		/// </summary>
		public static int Type2(int e1, int nK, int nA, int o1, int o2, int o3, int o4, int nB, int o5, int o6, int o7, int o8, 
			int b1, int b2, double S, double C1, double C2)
		{
			int b = 0, n, obj, dataIdx, n1, g_Nr;
			ext3D pnA, pAng, pu, pv, pv2, pv1;
			int[] ida = new int[4];
			int[] idb = new int[4];
			double defaultLinkConst = 0.01;
			int a;
			int[] mc;
			double l1, l2;
			int p1, p2;

			// Four template slots per section (o1–o4, o5–o8) bound nA and nB. The nK rule and
			// positive-count check match the other builders.
			if ((nA > 4)||(nB > 4))
			{
				MessageBox.Show("error in function CreateChain(): only 4 objects per chain link are implemented so far");
				return 0;
			}
			if (nK <= 0)
			{
				n = Model.objED[e1].elemLength - 1;
				if((n % 2) != 0) n++;
			}
			else
			{
				n = nK;
				if((n % 2) != 0)
				{
					MessageBox.Show("error: the number of chain links must be an even number");
					return 0;
				}
			}
			if ((nA <= 0)||(nB <= 0))
			{
				MessageBox.Show("error: the number of chain elements must be > 0 for each section");
				return 0;
			}
		

			dataIdx = Model.objED[e1].pDataIdx;
			ida[0] = ida[1] = ida[2] = ida[3] = 0;
			obj = 0;
			pnA.x = 0; pnA.y = 0; pnA.z = 0;
			pnA.inUse = true;
// reserve a microbeGroupNr for this complex object:
			Model.lastMicrobeGroupNr++;
			g_Nr = Model.lastMicrobeGroupNr;
			n1 = 0;
			
// determine the lowest and the highest objects:
			l1 = Model.objM[o1].bPt.z;
			l2 = Model.objM[o1].bPt.z;
			p1 = 0;
			p2 = 0;
			// Positions 0–3 stand for o1–o4 and 4–7 for o5–o8. Both scans start at o1's height
			// with position 0, and strict comparisons keep the first template on ties. If all
			// heights are equal, p1 and p2 both stay 0, and no inner roll gets a link.
			if ((nA > 0) && (Model.objM[o1].bPt.z < l1)) {p1 = 0; l1 = Model.objM[o1].bPt.z;}
			if ((nA > 1) && (Model.objM[o2].bPt.z < l1)) {p1 = 1; l1 = Model.objM[o2].bPt.z;}
			if ((nA > 2) && (Model.objM[o3].bPt.z < l1)) {p1 = 2; l1 = Model.objM[o3].bPt.z;}
			if ((nA > 3) && (Model.objM[o4].bPt.z < l1)) {p1 = 3; l1 = Model.objM[o4].bPt.z;}
			if ((nA > 0) && (Model.objM[o1].bPt.z > l2)) {p2 = 0; l2 = Model.objM[o1].bPt.z;}
			if ((nA > 1) && (Model.objM[o2].bPt.z > l2)) {p2 = 1; l2 = Model.objM[o2].bPt.z;}
			if ((nA > 2) && (Model.objM[o3].bPt.z > l2)) {p2 = 2; l2 = Model.objM[o3].bPt.z;}
			if ((nA > 3) && (Model.objM[o4].bPt.z > l2)) {p2 = 3; l2 = Model.objM[o4].bPt.z;}
// for the inner link:
			if ((nB > 0) && (Model.objM[o5].bPt.z < l1)) {p1 = 4; l1 = Model.objM[o5].bPt.z;}
			// The inner templates compete in the same scan, so p1 or p2 may point into the inner
			// section and leave the outer section with only one linked roll position.
			if ((nB > 1) && (Model.objM[o6].bPt.z < l1)) {p1 = 5; l1 = Model.objM[o6].bPt.z;}
			if ((nB > 2) && (Model.objM[o7].bPt.z < l1)) {p1 = 6; l1 = Model.objM[o7].bPt.z;}
			if ((nB > 3) && (Model.objM[o8].bPt.z < l1)) {p1 = 7; l1 = Model.objM[o8].bPt.z;}
			if ((nB > 0) && (Model.objM[o5].bPt.z > l2)) {p2 = 4; l2 = Model.objM[o5].bPt.z;}
			if ((nB > 1) && (Model.objM[o6].bPt.z > l2)) {p2 = 5; l2 = Model.objM[o6].bPt.z;}
			if ((nB > 2) && (Model.objM[o7].bPt.z > l2)) {p2 = 6; l2 = Model.objM[o7].bPt.z;}
			if ((nB > 3) && (Model.objM[o8].bPt.z > l2)) {p2 = 7; l2 = Model.objM[o8].bPt.z;}

			// mc[b] holds the main link copy at point b; only indices 2..n-1 are filled.
			mc = new int[n+1];
// the main links:
			for (b=n-1;b>1;b--)
			{
					Model.objM[b1].duplicate(true);
					pu = Model.pData[dataIdx + b];
					n1 = Model.lastMicrobe;
					mc[b] = Model.lastMicrobe;
					Model.objM[n1].translate(3002, pu);
					Model.objM[n1].objGroupNr = g_Nr;
			}
// create the rolls and the links between the rolls in the first link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				pAng.x = 0;
				pAng.y = 0;
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						switch(a)
						{
							case 0: obj = o1; break;
							case 1: obj = o2; break;
							case 2: obj = o3; break;
							case 3: obj = o4; break;
						}
						Model.objM[obj].duplicate(true);
						ida[a] = Model.lastMicrobe;
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[ida[a]].bPt.z;
						Model.objM[ida[a]].rotate(pnA, pAng);
						Model.objM[ida[a]].translate(3002, pu);
						Model.objM[ida[a]].objGroupNr = g_Nr;
					}
				}
				// pv still holds point b-1 from the start of this iteration, so l1 is the current
				// segment's length.
				l1 = Model.calc3D.Distance_Point_Point(Model.pData[dataIdx + b], pv);
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						// Only the lowest (p1) and highest (p2) roll positions are linked; other
						// rolls are placed but get no links from this builder.
						if (a == p1 || a == p2)
						{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[ida[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						n1 = mc[b];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
						}
					}
				}
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						if (a == p1 || a == p2)
						{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[ida[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
						}
					}
				}
				
			}

// create the rolls and the links between the rolls in the second link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				pAng.x = 0;
				pAng.y = 0;
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						switch(a)
						{
							case 0: obj = o5; break;
							case 1: obj = o6; break;
							case 2: obj = o7; break;
							case 3: obj = o8; break;
						}
						Model.objM[obj].duplicate(true);
						idb[a] = Model.lastMicrobe;
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[idb[a]].bPt.z;
						Model.objM[idb[a]].rotate(pnA, pAng);
						Model.objM[idb[a]].translate(3002, pu);
						Model.objM[idb[a]].objGroupNr = g_Nr;
					}
				}
				l1 = Model.calc3D.Distance_Point_Point(Model.pData[dataIdx + b], pv);
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						// a + 4 maps inner roll a to positions 4–7, the numbering used when p1 and
						// p2 were chosen.
						if (a + 4 == p1 || a + 4 == p2)
						{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);
						n1 = mc[b];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
						}
					}
				}
				// Segment 2–1 has no main link at point 1 (mc[1] is 0), so its lower-end links are
				// skipped.
				if (((b % 2) == 0)&&(b > 2))
				{
					for(a=0;a<nB;a++)
					{
						if (a + 4 == p1 || a + 4 == p2)
						{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);
						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
						}
					}
				}
			}
			// Unlike Type1, no closing links are made here and no message is shown.
			Model.UpdateAllViews();
			return 0;
		}

		/// <summary>
		/// Plain chain builder: main links from b1 at points n-1 down to 2, up to four rolls per
		/// segment (o1–o4 on odd, o5–o8 on even segments), and every roll linked to the main links
		/// at both segment ends. The chain is then closed with Close_Method_1 using the last inner
		/// rolls. It returns 0 whether it builds or refuses.
		/// </summary>
		public static int Type1(int e1, int nK, int nA, int o1, int o2, int o3, int o4, int nB, int o5, int o6, int o7, int o8, 
			int b1, int b2, double S, double C1, double C2)
		{
			int b = 0, n, obj, dataIdx, n1, n2, g_Nr;
			ext3D pnA, pAng, pu, pv, pv2, pv1, v1, v2, v3, v4;
			int[] ida = new int[4];
			int[] idb = new int[4];
			double defaultLinkConst = 0.01;
			int m1=0, m2=0, m3=0, m4=0, a;
			int[] mc;
			double l1, l2;

			if ((nA > 4)||(nB > 4))
			{
				MessageBox.Show("error in function CreateChain(): only 4 objects per chain link are implemented so far");
				return 0;
			}
			if (nK <= 0)
			{
				n = Model.objED[e1].elemLength - 1;
				if((n % 2) != 0) n++;
			}
			else
			{
				n = nK;
				if((n % 2) != 0)
				{
					MessageBox.Show("error: the number of chain links must be an even number");
					return 0;
				}
			}
			if ((nA <= 0)||(nB <= 0))
			{
				MessageBox.Show("error: the number of chain elements must be > 0 for each section");
				return 0;
			}
		

			dataIdx = Model.objED[e1].pDataIdx;
			ida[0] = ida[1] = ida[2] = ida[3] = 0;
			obj = 0;
			pnA.x = 0; pnA.y = 0; pnA.z = 0;
			pnA.inUse = true;
// reserve a microbeGroupNr for this complex object:
			Model.lastMicrobeGroupNr++;
			g_Nr = Model.lastMicrobeGroupNr;
			n1 = 0;
			n2 = 0;
			
			mc = new int[n+1];
// the main links:
			for (b=n-1;b>1;b--)
			{
					Model.objM[b1].duplicate(true);
					pu = Model.pData[dataIdx + b];
					n1 = Model.lastMicrobe;
					mc[b] = Model.lastMicrobe;
					// n2 keeps the first main link, the one at point n-1, as the fixed end for
					// closing the chain.
					if (b == n-1) n2 = n1;
					Model.objM[n1].translate(3002, pu);
					Model.objM[n1].objGroupNr = g_Nr;
			}
// create the rolls and the links between the rolls in the first link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				l1 = Model.calc3D.Distance_Point_Point(pu, pv);
				pAng.x = 0;
				pAng.y = 0;
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						switch(a)
						{
							case 0: obj = o1; break;
							case 1: obj = o2; break;
							case 2: obj = o3; break;
							case 3: obj = o4; break;
						}
						Model.objM[obj].duplicate(true);
						ida[a] = Model.lastMicrobe;
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[ida[a]].bPt.z;
						Model.objM[ida[a]].rotate(pnA, pAng);
						Model.objM[ida[a]].translate(3002, pu);
						Model.objM[ida[a]].objGroupNr = g_Nr;
					}
				}
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				// This builder halves the constant. With S = 5000, length 10 and nA = nB = 2, kc
				// is 2.5e-5 instead of 5e-5.
				defaultLinkConst *= 0.5;
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[ida[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						n1 = mc[b];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				if ((b % 2) != 0)
				{
					for(a=0;a<nA;a++)
					{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[ida[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[ida[a]].primData.topPt.z - Model.objM[ida[a]].primData.basisPt.z);

						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, ida[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				
			}

// create the rolls and the links between the rolls in the second link: lateral rolls
			for (b=n-1;b>1;b--)
			{
				pu = Model.pData[dataIdx + b];
				pv = Model.pData[dataIdx + b - 1];
				l1 = Model.calc3D.Distance_Point_Point(pu, pv);
				pAng.x = 0;
				pAng.y = 0;
				pAng.z = - Math.Atan2((pv.y - pu.y), (pv.x - pu.x));
				pAng.inUse = true;
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						switch(a)
						{
							case 0: obj = o5; break;
							case 1: obj = o6; break;
							case 2: obj = o7; break;
							case 3: obj = o8; break;
						}
						Model.objM[obj].duplicate(true);
						idb[a] = Model.lastMicrobe;
						pu.x = 0.5 * (Model.pData[dataIdx + b].x + Model.pData[dataIdx + b - 1].x);
						pu.y = 0.5 * (Model.pData[dataIdx + b].y + Model.pData[dataIdx + b - 1].y);
						pu.z = Model.objM[idb[a]].bPt.z;
						Model.objM[idb[a]].rotate(pnA, pAng);
						Model.objM[idb[a]].translate(3002, pu);
						Model.objM[idb[a]].objGroupNr = g_Nr;
					}
					// All four slots are copied even when nB is below 4. Unfilled idb entries stay
					// 0, but Close_Method_1 reads only the first nB of them.
					if (b == 2) {m1=idb[0]; m2=idb[1]; m3=idb[2]; m4=idb[3];}
				}
				defaultLinkConst = S;
				defaultLinkConst *= 1.0E-9;
				defaultLinkConst *= 100.0 / l1;
				defaultLinkConst *= 1.0/nA + 1.0/nB;
				defaultLinkConst *= 0.5;
				if ((b % 2) == 0)
				{
					for(a=0;a<nB;a++)
					{
						pv1 = Model.pData[dataIdx + b];
						pv1.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);

						n1 = mc[b];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv1.x, pv1.y, pv1.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
				// No main link exists at point 1, so segment 2–1 gets no lower-end links.
				if (((b % 2) == 0)&&(b > 2))
				{
					for(a=0;a<nB;a++)
					{
						pv2 = Model.pData[dataIdx + b - 1];
						pv2.z = Model.objM[idb[a]].bPt.z;
						l2 = 0.5 * Math.Abs(Model.objM[idb[a]].primData.topPt.z - Model.objM[idb[a]].primData.basisPt.z);

						n1 = mc[b-1];
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z + l2);
						Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, idb[a], n1, pv2.x, pv2.y, pv2.z - l2);
						Model.objK[Model.lastLink-1].kc = defaultLinkConst;
						Model.objK[Model.lastLink].kc = defaultLinkConst;
					}
				}
			}
			Model.UpdateAllViews();
//close the rolls: 4 points at the end of the chain in space

			pu = Model.pData[dataIdx + n -1];
			pv = Model.pData[dataIdx + 1];
			// All four closing targets sit at point 1, each at the bPt height of its inner
			// template o5–o8.
			v1 = v2 = v3 = v4 = pv;
			v1.z = Model.objM[o5].bPt.z;
			v2.z = Model.objM[o6].bPt.z;
			v3.z = Model.objM[o7].bPt.z;
			v4.z = Model.objM[o8].bPt.z;

			// K1 is the halved kc left from segment 2–1, the last iteration of the inner loop.
			Close_Method_1(g_Nr, defaultLinkConst, n2, nB, m1, m2, m3, m4, pu, v1, v2, v3, v4);
			Model.modelParam.Pref_sonarMsgID = 1;
			MessageBox.Show("please save the model now and open it with the program sonar-SIM.\n"
				+"In sonar-SIM use the function 'close the chain..' to finish the creation-process.", "sonar", 
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return 0;
		}
//////////////////////////////////////////////////////////////
// Close the Chain with method_1
		private static bool Close_Method_1(int gNr, double K1, int oB, int nA, 
			int o1, int o2, int o3, int o4, 
			ext3D p1, ext3D p2_1, ext3D p2_2, ext3D p2_3, ext3D p2_4)
		{
			ext3D t1;
			double l1;
			// Closes the chain by linking object oB to up to nA objects o1..o4, each with two
			// links. One link is at half the object's height above its target point and one is at
			// that distance below. p1 is moved to the same height as each target, so every link
			// runs level. The constant is K1 scaled by
			// Model.modelParam.Pref_CloseChain_LinkFactor. gNr is not read, and true is returned
			// on every path.
			double K2 = K1 * Model.modelParam.Pref_CloseChain_LinkFactor;

			// nA counts how many of o1..o4 are linked; nA 2 uses only o1/o2 and p2_1/p2_2.
			if(nA > 0) 
			{
				l1 = 0.5 * Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
				t1 = p2_1; t1.z += l1;
				p1.z = t1.z;
				// The link endpoints are p1 on oB and t1 on o1. p1 is a by-value copy, so its z
				// changes stay inside this method.
				Model.objK[0].CreateLinkNormal_MMPP(oB, o1, p1, t1);
				t1 = p2_1; t1.z -= l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o1, p1, t1);
				Model.objK[Model.lastLink-1].kc = K2;
				Model.objK[Model.lastLink].kc = K2;
			}
			if(nA > 1)
			{
				l1 = 0.5 * Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
				t1 = p2_2; t1.z += l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o2, p1, t1);
				t1 = p2_2; t1.z -= l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o2, p1, t1);
				Model.objK[Model.lastLink-1].kc = K2;
				Model.objK[Model.lastLink].kc = K2;
			}
			if(nA > 2)
			{
				l1 = 0.5 * Math.Abs(Model.objM[o3].primData.topPt.z - Model.objM[o3].primData.basisPt.z);
				t1 = p2_3; t1.z += l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o3, p1, t1);
				t1 = p2_3; t1.z -= l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o3, p1, t1);
				Model.objK[Model.lastLink-1].kc = K2;
				Model.objK[Model.lastLink].kc = K2;
			}
			if(nA > 3)
			{
				l1 = 0.5 * Math.Abs(Model.objM[o4].primData.topPt.z - Model.objM[o4].primData.basisPt.z);
				t1 = p2_4; t1.z += l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o4, p1, t1);
				t1 = p2_4; t1.z -= l1;
				p1.z = t1.z;
				Model.objK[0].CreateLinkNormal_MMPP(oB, o4, p1, t1);
				Model.objK[Model.lastLink-1].kc = K2;
				Model.objK[Model.lastLink].kc = K2;
			}
			return true;
		}

//////////////////////////////////////////////////////////////
// Close the Chain with method_2
		private bool Close_Method_2(int gNr, int nA,int o1,int o2,int o3,int o4,int oB)
		{
			return true;
		}

		/// <summary>
		/// Reworks a built model by object names. Links between ZAHNLASCHE and BOLZEN objects are
		/// switched off, and their kc is moved into c_iActLinear. Interaction modes and name-pair
		/// rules are set, old rules on ZAHNLASCHE are disabled, and FUEHRUNGSLASCHE–BOLZEN links
		/// are stiffened. objNr is not read, and true is returned on every path.
		/// </summary>
		public static bool Transform_Type1_2_Type2(int objNr)
		{
			int n, n1, n2;
			objectClass c1, c2;
			double a = 0;			
			string n3, n4,n5, n6,n7, n8;

			// Tables are scanned from 1 to their last number inclusive; slot 0 of objK is used in
			// this file only as the receiver of creation calls.
			for(n = 1; n <= Model.lastLink; n++)
			{
					c1 = Model.objK[n].class1;
					c2 = Model.objK[n].class2;
					if ((c1 == objectClass.OBJECT) && (c2 == objectClass.OBJECT))
					{
						n1 = Model.objK[n].obj1;
						n2 = Model.objK[n].obj2;
						if (((Model.objM[n1].name == "ZAHNLASCHE") && (Model.objM[n2].name == "BOLZEN"))
						||((Model.objM[n2].name == "ZAHNLASCHE") && (Model.objM[n1].name == "BOLZEN")))
						{
							// a keeps the first positive kc found, so later links of this pair do
							// not change it. A link whose kc is 0 or below leaves a open for the
							// next one.
							if (a <=0) a = Model.objK[n].kc;
							// The link is kept in the table but marked unused.
							Model.objK[n].inUse = false;
						}
					}
			}
			// ZAHNLASCHE objects become ACTIVE and the five other named kinds PASSIVE; objects
			// with any other name keep their mode.
			for (n = 1; n <= Model.lastMicrobe;n++)
			{
				if (Model.objM[n].name == "ZAHNLASCHE") Model.objM[n].iActMode = interactionMode.ACTIVE;
				else if (Model.objM[n].name == "FUEHRUNGSLASCHE") Model.objM[n].iActMode = interactionMode.PASSIVE;
				else if (Model.objM[n].name == "BOLZEN") Model.objM[n].iActMode = interactionMode.PASSIVE;
				else if (Model.objM[n].name == "KETTENRAD") Model.objM[n].iActMode = interactionMode.PASSIVE;
				else if (Model.objM[n].name == "SPANNER_ZENTRAL") Model.objM[n].iActMode = interactionMode.PASSIVE;
				else if (Model.objM[n].name == "SPANNER_LATERAL") Model.objM[n].iActMode = interactionMode.PASSIVE;

			}

			n3 = "ZAHNLASCHE";
			n4 = "FUEHRUNGSLASCHE";
			n5 = "BOLZEN";
			n6 = "KETTENRAD";
			n7 = "SPANNER_ZENTRAL";
			n8 = "SPANNER_LATERAL";

			// Creates 21 rules, one for each unordered pair of the six names, each pair once and
			// including each name with itself. Running the method again adds the same rules a
			// second time.
			Model.iActRuleByName[0].CreateNew(n3, n3, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n3, n4, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n3, n5, iActModeByName.MODE_IACT_RADIAL);
			Model.iActRuleByName[0].CreateNew(n3, n6, iActModeByName.MODE_IACT_RADIAL);
			Model.iActRuleByName[0].CreateNew(n3, n7, iActModeByName.MODE_IACT_RADIAL);
			Model.iActRuleByName[0].CreateNew(n3, n8, iActModeByName.MODE_IACT_NO_DIRECTION);

			Model.iActRuleByName[0].CreateNew(n4, n4, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n4, n5, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n4, n6, iActModeByName.MODE_IACT_AXIAL);
			Model.iActRuleByName[0].CreateNew(n4, n7, iActModeByName.MODE_IACT_RADIAL);
			Model.iActRuleByName[0].CreateNew(n4, n8, iActModeByName.MODE_IACT_NO_DIRECTION);

			Model.iActRuleByName[0].CreateNew(n5, n5, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n5, n6, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n5, n7, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n5, n8, iActModeByName.MODE_IACT_AXIAL);

			Model.iActRuleByName[0].CreateNew(n6, n6, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n6, n7, iActModeByName.MODE_IACT_NO_DIRECTION);
			Model.iActRuleByName[0].CreateNew(n6, n8, iActModeByName.MODE_IACT_NO_DIRECTION);

			Model.iActRuleByName[0].CreateNew(n7, n7, iActModeByName.MODE_IACT_NO_DIRECTION);			
			Model.iActRuleByName[0].CreateNew(n7, n8, iActModeByName.MODE_IACT_NO_DIRECTION);			

			Model.iActRuleByName[0].CreateNew(n8, n8, iActModeByName.MODE_IACT_NO_DIRECTION);			


			// Interaction direction is reset on every object before the per-object rules are
			// changed.
			for (n = 1; n <= Model.lastMicrobe;n++)
			{
				Model.objM[n].iActDirection = 0;
			}
			// Any per-object rule that touches a ZAHNLASCHE object is marked unused, and that
			// object's iActRules flag is cleared. This leaves such objects to the name-based
			// rules.
			for(n = 1; n <= Model.lastiActRule; n++)
			{
				n1 = Model.iActRule[n].obj1;
				n2 = Model.iActRule[n].obj2;
				if (Model.objM[n1].name == "ZAHNLASCHE")
				{
					Model.iActRule[n].inUse = false;
					Model.objM[n1].iActRules = false;
				}
				if (Model.objM[n2].name == "ZAHNLASCHE")
				{
					Model.iActRule[n].inUse = false;
					Model.objM[n2].iActRules = false;
				}
			}
			// Each FUEHRUNGSLASCHE–BOLZEN link has its kc doubled; a second run doubles it again.
			for(n = 1; n <= Model.lastLink; n++)
			{
					c1 = Model.objK[n].class1;
					c2 = Model.objK[n].class2;
					if ((c1 == objectClass.OBJECT) && (c2 == objectClass.OBJECT))
					{
						n1 = Model.objK[n].obj1;
						n2 = Model.objK[n].obj2;
						if (((Model.objM[n1].name == "FUEHRUNGSLASCHE") && (Model.objM[n2].name == "BOLZEN"))
						||((Model.objM[n2].name == "FUEHRUNGSLASCHE") && (Model.objM[n1].name == "BOLZEN")))
						{
							Model.objK[n].kc *= 2;
						}
					}
			}
			// The stiffness taken from the removed links becomes the linear interaction constant
			// of ZAHNLASCHE and BOLZEN objects. If no positive kc was found, only a message is
			// shown.
			if (a > 0)
			{
				for (n = 1; n <= Model.lastMicrobe;n++)
				{
					if (Model.objM[n].name == "ZAHNLASCHE") Model.objM[n].c_iActLinear = a;
					if (Model.objM[n].name == "BOLZEN") Model.objM[n].c_iActLinear = a;
				}
			}
			else
			{
				MessageBox.Show("error: missing value for variable 'iActConst_stored'");
			}
			// The object tool tree is rebuilt only while it is active, so it shows the new rules.
			if (ObjectTool.Active)
			{
				ObjectTool.RebuildObjectTool();
				ObjectTool.iActRuleByName_Tree.Expand();
			}
			return true;
		}
	}	
}
