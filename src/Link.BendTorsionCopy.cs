/*
 * Builds and maintains spring links between microbes and fixpoints in the shared Model lists. The
 * create methods convert a global attachment point into each microbe's local frame by subtracting
 * its base point and applying RT_INV. They then add a joint slot to the microbe's kPt by raising
 * nk, and append a new Link to Model.objK while advancing linkID and lastLink. Coord reverses that
 * mapping to give world end positions, and Link_GetAngle measures the relative rotation of the
 * joined bodies against stored rest angles. copy and copyToIndex duplicate links, and FlushCopy
 * trims Model.objK back to lastLink and to links whose microbe indices do not exceed lastMicrobe.
 */
using System;
using System.Windows.Forms;

namespace sonar {
	public partial class Link {

		#region CreateLinks

		/// <summary>
		/// Adds a bending link between microbes m1Idx and m2Idx that meet at global point gPt,
		/// records a new joint slot on each microbe and appends the link to Model.objK. It returns
		/// false without changing anything when either microbe has more than 542 joints or
		/// theLinkType is not a bend kind; otherwise it returns true. kc and dc come from the
		/// bending preferences.
		/// </summary>
		public bool CreateLinkBend_MMP(int m1Idx, int m2Idx, ext3D gPt, linkType theLinkType) {
			// use Microbe local coord. system
			//
			ext3D coord1, coord2, local1, local2;
			int link1Nr, link2Nr;

			// The limit test runs before nk is raised, so nk 542 still passes and yields joint
			// slot 543, while nk 543 is rejected. Both checks come before every write, so a
			// failure leaves both microbes and Model.objK untouched.
			if (Model.objM[m1Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			if (Model.objM[m2Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			// Only BEND, BEND_X and BEND_Z pass; Link_GetAngle handles all three, with BEND and
			// BEND_X sharing one branch.
			switch (theLinkType) {
				case linkType.BEND:
				case linkType.BEND_X:
				case linkType.BEND_Z:
					break;
				default:
					MessageBox.Show("error: function 'CreateLinkBend_MMP() -> missing exact link type");
					return false;
			}

			// Shift gPt so it is relative to the microbe's base point, then rotate it into the
			// microbe's local frame with RT_INV; Coord later applies RT and adds bPt back to
			// recover the world position. Example: gPt (3,1,0) with bPt (1,1,0) gives (2,0,0)
			// before rotation.
			coord1.x = gPt.x - Model.objM[m1Idx].bPt.x;
			coord1.y = gPt.y - Model.objM[m1Idx].bPt.y;
			coord1.z = gPt.z - Model.objM[m1Idx].bPt.z;
			coord1.inUse = true;
			local1 = Model.objM[m1Idx].RT_INV.TransformCoord(coord1);

			coord2.x = gPt.x - Model.objM[m2Idx].bPt.x;
			coord2.y = gPt.y - Model.objM[m2Idx].bPt.y;
			coord2.z = gPt.z - Model.objM[m2Idx].bPt.z;
			coord2.inUse = true;
			local2 = Model.objM[m2Idx].RT_INV.TransformCoord(coord2);

			// nk is raised before it is used as the slot index, so joint slots are numbered from
			// 1: a microbe with nk 0 stores its first joint in kPt[1].
			Model.objM[m1Idx].nk++;
			link1Nr = Model.objM[m1Idx].nk;
			Model.objM[m1Idx].kPt[link1Nr].x = local1.x;
			Model.objM[m1Idx].kPt[link1Nr].y = local1.y;
			Model.objM[m1Idx].kPt[link1Nr].z = local1.z;
			Model.objM[m1Idx].kPt[link1Nr].inUse = true;

			Model.objM[m2Idx].nk++;
			link2Nr = Model.objM[m2Idx].nk;
			Model.objM[m2Idx].kPt[link2Nr].x = local2.x;
			Model.objM[m2Idx].kPt[link2Nr].y = local2.y;
			Model.objM[m2Idx].kPt[link2Nr].z = local2.z;
			Model.objM[m2Idx].kPt[link2Nr].inUse = true;

			// new link
			Model.linkID++;
			// linkID is advanced first and passed to the constructor, so the new link carries the
			// incremented id; lastLink is then set to the new last index so the following lines
			// address the link just added.
			Model.objK.Add(new Link(Model.linkID));
			Model.lastLink = (Model.objK.Count - 1);
			Model.objK[Model.lastLink].ClearRecord();		// set defaults

			// ClearRecord leaves inUse false, so it is set to true after the reset; every field
			// not assigned below keeps its ClearRecord value.
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].lType = theLinkType;
			Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
			Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
			// obj1/obj2 hold the microbe indices and link1/link2 the joint slot numbers in each
			// microbe's kPt; Coord reads these four values to locate the link ends.
			Model.objK[Model.lastLink].obj1 = m1Idx;
			Model.objK[Model.lastLink].obj2 = m2Idx;
			Model.objK[Model.lastLink].link1 = link1Nr;
			Model.objK[Model.lastLink].link2 = link2Nr;
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstBending;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Bending;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "not specified";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

			// The tree view entry is added only when the object tool is active; the link is
			// created either way.
			if (ObjectTool.Active) {
				// we must now generate a new vis runtime elemental pointer
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
			}

			return true;
		}

		/// <summary>
		/// Adds a torsion link between two microbes at the position of element eIdx and then marks
		/// that element as no longer in use. If either microbe has more than 542 joints the method
		/// returns false and the element stays in use.
		/// </summary>
		bool CreateLinkTorsion_MME(int m1Idx, int m2Idx, int eIdx) {
			/*
			 * when linking a microbe to a runtime element, this element becomes obsolete
			 */
			// use Microbe local coord. system
			//
			ext3D coord1, coord2, local1, local2;
			int pDataIdx;

			// Only the position is read from the element, through its index into Model.pData.
			pDataIdx = Model.objED[eIdx].pDataIdx;

			coord1.x = Model.pData[pDataIdx].x - Model.objM[m1Idx].bPt.x;
			coord1.y = Model.pData[pDataIdx].y - Model.objM[m1Idx].bPt.y;
			coord1.z = Model.pData[pDataIdx].z - Model.objM[m1Idx].bPt.z;
			coord1.inUse = true;
			local1 = Model.objM[m1Idx].RT_INV.TransformCoord(coord1);

			coord2.x = Model.pData[pDataIdx].x - Model.objM[m2Idx].bPt.x;
			coord2.y = Model.pData[pDataIdx].y - Model.objM[m2Idx].bPt.y;
			coord2.z = Model.pData[pDataIdx].z - Model.objM[m2Idx].bPt.z;
			coord2.inUse = true;
			local2 = Model.objM[m2Idx].RT_INV.TransformCoord(coord2);

			// The limit checks come after both local points are computed but still before any nk
			// or list change, so a rejection leaves the model as it was.
			if (Model.objM[m1Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			if (Model.objM[m2Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			Model.objM[m1Idx].nk++;
			int link1Nr = Model.objM[m1Idx].nk;
			Model.objM[m1Idx].kPt[link1Nr].x = local1.x;
			Model.objM[m1Idx].kPt[link1Nr].y = local1.y;
			Model.objM[m1Idx].kPt[link1Nr].z = local1.z;
			Model.objM[m1Idx].kPt[link1Nr].inUse = true;

			Model.objM[m2Idx].nk++;
			int link2Nr = Model.objM[m2Idx].nk;
			Model.objM[m2Idx].kPt[link2Nr].x = local2.x;
			Model.objM[m2Idx].kPt[link2Nr].y = local2.y;
			Model.objM[m2Idx].kPt[link2Nr].z = local2.z;
			Model.objM[m2Idx].kPt[link2Nr].inUse = true;

			// new link
			Model.linkID++;
			Model.objK.Add(new Link(Model.linkID));
			Model.lastLink = (Model.objK.Count - 1);
			Model.objK[Model.lastLink].ClearRecord();		// set defaults

			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].lType = linkType.TORSION;
			Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
			Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
			Model.objK[Model.lastLink].obj1 = m1Idx;
			Model.objK[Model.lastLink].obj2 = m2Idx;
			Model.objK[Model.lastLink].link1 = link1Nr;
			Model.objK[Model.lastLink].link2 = link2Nr;
			// Torsion links take their constants from the torsion preferences rather than the
			// bending ones.
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstTorsion;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Torsion;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "not specified";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

			// Tree view updates run only when the object tool is active, but the element is marked
			// unused either way, and only after the new link is in place.
			if (ObjectTool.Active) {
				// we must now generate a new vis runtime elemental pointer
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
				// we can remove the original element now
				ObjectTool.treeView1_DeleteElement(eIdx);
			}
			// set element obsolete
			Model.objED[eIdx].inUse = false;

			return true;
		}

		/// <summary>
		/// Follows the same steps as the element variant, but with an explicit global point gPt and
		/// no element to retire; it returns false without changes if either microbe already has
		/// more than 542 joints.
		/// </summary>
		bool CreateLinkTorsion_MMP(int m1Idx, int m2Idx, ext3D gPt) {
			// use Microbe local coord. system
			//
			ext3D coord1, coord2, local1, local2;

			coord1.x = gPt.x - Model.objM[m1Idx].bPt.x;
			coord1.y = gPt.y - Model.objM[m1Idx].bPt.y;
			coord1.z = gPt.z - Model.objM[m1Idx].bPt.z;
			coord1.inUse = true;
			local1 = Model.objM[m1Idx].RT_INV.TransformCoord(coord1);

			coord2.x = gPt.x - Model.objM[m2Idx].bPt.x;
			coord2.y = gPt.y - Model.objM[m2Idx].bPt.y;
			coord2.z = gPt.z - Model.objM[m2Idx].bPt.z;
			coord2.inUse = true;
			local2 = Model.objM[m2Idx].RT_INV.TransformCoord(coord2);

			if (Model.objM[m1Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			if (Model.objM[m2Idx].nk > 542) {
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			Model.objM[m1Idx].nk++;
			int link1Nr = Model.objM[m1Idx].nk;
			Model.objM[m1Idx].kPt[link1Nr].x = local1.x;
			Model.objM[m1Idx].kPt[link1Nr].y = local1.y;
			Model.objM[m1Idx].kPt[link1Nr].z = local1.z;
			Model.objM[m1Idx].kPt[link1Nr].inUse = true;

			Model.objM[m2Idx].nk++;
			int link2Nr = Model.objM[m2Idx].nk;
			Model.objM[m2Idx].kPt[link2Nr].x = local2.x;
			Model.objM[m2Idx].kPt[link2Nr].y = local2.y;
			Model.objM[m2Idx].kPt[link2Nr].z = local2.z;
			Model.objM[m2Idx].kPt[link2Nr].inUse = true;

			// new link
			Model.linkID++;
			Model.objK.Add(new Link(Model.linkID));
			Model.lastLink = (Model.objK.Count - 1);
			Model.objK[Model.lastLink].ClearRecord();		// set defaults

			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].lType = linkType.TORSION;
			Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
			Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
			Model.objK[Model.lastLink].obj1 = m1Idx;
			Model.objK[Model.lastLink].obj2 = m2Idx;
			Model.objK[Model.lastLink].link1 = link1Nr;
			Model.objK[Model.lastLink].link2 = link2Nr;
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstTorsion;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Torsion;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "not specified";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

			if (ObjectTool.Active) {
				// we must now generate a new vis runtime elemental pointer
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
			}

			return true;
		}

		/// <summary>
		/// Attaches microbe mIdx to fixpoint fIdx with a torsion link used as a spiral spring. Only
		/// the microbe gets a joint slot; the fixpoint end is located through its base point
		/// directly, which is why class2 is FIXPOINT and link2 is -1. Unlike the microbe-pair
		/// variants, this link gets no material or yield model, and its overflow message carries a
		/// caption and an error icon.
		/// </summary>
		bool CreateLinkTorsion_MF(int mIdx, int fIdx) {
			// use Microbe local coord. system
			//
			ext3D coord1, coord2, local2;

			// The fixpoint's base point serves as the global attachment point, matching Coord's
			// FIXPOINT branch, which returns bPt unchanged.
			coord1 = Model.objF[fIdx].bPt;	// fixpoint

			coord2.x = coord1.x - Model.objM[mIdx].bPt.x;
			coord2.y = coord1.y - Model.objM[mIdx].bPt.y;
			coord2.z = coord1.z - Model.objM[mIdx].bPt.z;
			coord2.inUse = true;
			local2 = Model.objM[mIdx].RT_INV.TransformCoord(coord2);

			if (Model.objM[mIdx].nk > 542) {
				MessageBox.Show(
					"error: maxLinksPerMicrobe -> overflow\n(new Link was not created)", "sonar",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			Model.objM[mIdx].nk++;
			int linkNr = Model.objM[mIdx].nk;
			Model.objM[mIdx].kPt[linkNr].x = local2.x;
			Model.objM[mIdx].kPt[linkNr].y = local2.y;
			Model.objM[mIdx].kPt[linkNr].z = local2.z;
			Model.objM[mIdx].kPt[linkNr].inUse = true;

			// new link
			Model.linkID++;
			Model.objK.Add(new Link(Model.linkID));
			Model.lastLink = (Model.objK.Count - 1);
			Model.objK[Model.lastLink].ClearRecord();		// set defaults

			Model.objK[Model.lastLink].lType = linkType.TORSION;
			// SPRING_SPIRAL sets this link apart from the NORMAL utilization of the
			// microbe-to-microbe variants.
			Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_SPIRAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
			Model.objK[Model.lastLink].class2 = objectClass.FIXPOINT;
			Model.objK[Model.lastLink].obj1 = mIdx;
			Model.objK[Model.lastLink].obj2 = fIdx;
			Model.objK[Model.lastLink].link1 = linkNr;
			Model.objK[Model.lastLink].link2 = -1;		// not used, coord. only
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstTorsion;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Torsion;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "spiral spring";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_000_NO_YIELD;

			if (ObjectTool.Active) {
				// we must now generate a new vis runtime elemental pointer
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
			}

			return true;
		}

		#endregion CreateLinks

		/// <summary>
		/// Resets the link to neutral values: no type, no class, zero indices and numbers, not
		/// selected and not in use. strengthUnlimited becomes true and the material and yield
		/// models take their default entries. objColor and linkID are not touched, so they keep
		/// their current values.
		/// </summary>
		public void ClearRecord() {
			lType = linkType.NO_LINK;
			utilization = linkUtilization.NO_USAGE;
			fct = linkFunction.NO_FUNCTION;
			class1 = objectClass.NO_CLASS;
			class2 = objectClass.NO_CLASS;
			obj1 = 0;
			obj2 = 0;
			link1 = 0;
			link2 = 0;
			dist_abs = 0.0;
			angle_abs = 0.0;
			angleRestrictions = false;
			minValue = 0.0;
			maxValue = 0.0;
			diam = 0.0;
			wind = 0.0;
			yieldCriterion = 0.0;
			kc = 0.0;
			dc = 0.0;
			dr = 0.0;
			dx = 0.0;
			dy = 0.0;
			dz = 0.0;
			dr1 = 0.0;
			dx1 = 0.0;
			dy1 = 0.0;
			dz1 = 0.0;
			dAngle = 0.0;
			dAngle_x = 0.0;
			dAngle_y = 0.0;
			dAngle_z = 0.0;
			friction = false;
			M_friction = 0.0;
			M_propOmg = 0.0;
			selected = false;
			inUse = false;
			name = "not specified";
			strength = 0.0;
			strengthUnlimited = true;
			criticalStrain = 0.0;
			strengthSpecific = 0.0;
			overloadAction = LinkOverloadAction.NOTHING;
			overloadMessageDone = false;
			strength_0 = 0.0;
			strength_max = 0.0;
			strain_0 = 0.0;
			strain_max = 0.0;
			matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			yldModel = yieldModel.YIELDMODEL_003_RANKINE;
			matParamIdx = 0;
		}

		/// <summary>
		/// Computes the world positions of both link ends and writes them to coord1 and coord2. An
		/// OBJECT end takes its joint from kPt[link], rotates it by the microbe's RT and adds bPt,
		/// reversing the mapping used at creation; a FIXPOINT end is the fixpoint's base point. It
		/// returns false, leaving both outputs unchanged, for a LINK or unknown class or when the
		/// user cancels the non-finite warning.
		/// </summary>
		public bool Coord(ref ext3D coord1, ref ext3D coord2) {
			objectClass lClass1, lClass2;
			int objIndex1, objIndex2;
			int linkIndex1, linkIndex2;
			ext3D c1, c2;
			bool errorOccured = true;
			int count;
			int idx;
			DialogResult result;

			// 1
			lClass1 = class1;
			objIndex1 = obj1;
			linkIndex1 = link1;
			c1.x = 0.0;
			c1.y = 0.0;
			c1.z = 0.0;
			c1.inUse = true;

			// 2
			lClass2 = class2;
			objIndex2 = obj2;
			linkIndex2 = link2;
			c2.x = 0.0;
			c2.y = 0.0;
			c2.z = 0.0;
			c2.inUse = true;

			switch (lClass1) {
				case objectClass.OBJECT:
					c1 = Model.objM[objIndex1].kPt[linkIndex1];
					c1 = Model.objM[objIndex1].RT.TransformCoord(c1);
					c1.x = c1.x + Model.objM[objIndex1].bPt.x;
					c1.y = c1.y + Model.objM[objIndex1].bPt.y;
					c1.z = c1.z + Model.objM[objIndex1].bPt.z;

					// Each finite coordinate adds one to count, so any NaN or infinity leaves
					// count below 3. The Retry/Cancel prompt appears only while msgDone is false;
					// Cancel sets msgDone and aborts, and Retry continues with the same values.
					// Once msgDone is set, later non-finite results pass through without a prompt.
					if (errorOccured) {
						count = 0;
						if (Model.fctGeneral.IsFiniteNumber(c1.x)) { count++; }
						if (Model.fctGeneral.IsFiniteNumber(c1.y)) { count++; }
						if (Model.fctGeneral.IsFiniteNumber(c1.z)) { count++; }
						if (count != 3) {
							if (!msgDone) {
								// index() supplies the kNr number shown in the message next to the
								// microbe index.
								idx = index();
								result = MessageBox.Show(
									"error: NaN in fct. 'Link.Coord()', kNr = " + idx.ToString() + ", oNr = " + objIndex1.ToString(), "sonar",
									MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
								if (result == DialogResult.Cancel) {
									msgDone = true;
									return false;
								}
							}
						}
					}
					break;
				case objectClass.FIXPOINT:
					c1 = Model.objF[objIndex1].bPt;
					break;
				case objectClass.LINK:
				default:
					MessageBox.Show("error: unimplemented object class in Link.Coord()");
					return false;
			}

			// The second end repeats the same steps; its warning names only the microbe index.
			switch (lClass2) {
				case objectClass.OBJECT:
					c2 = Model.objM[objIndex2].kPt[linkIndex2];
					c2 = Model.objM[objIndex2].RT.TransformCoord(c2);
					c2.x = c2.x + Model.objM[objIndex2].bPt.x;
					c2.y = c2.y + Model.objM[objIndex2].bPt.y;
					c2.z = c2.z + Model.objM[objIndex2].bPt.z;

					if (errorOccured) {
						count = 0;
						if (Model.fctGeneral.IsFiniteNumber(c2.x)) { count++; }
						if (Model.fctGeneral.IsFiniteNumber(c2.y)) { count++; }
						if (Model.fctGeneral.IsFiniteNumber(c2.z)) { count++; }
						if (count != 3) {
							if (!msgDone) {
								result = MessageBox.Show(
									"error: NaN in fct. 'Link.Coord()', oNr = " + objIndex2.ToString(), "sonar",
									MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
								if (result == DialogResult.Cancel) {
									msgDone = true;
									return false;
								}
							}
						}
					}
					break;
				case objectClass.FIXPOINT:
					c2 = Model.objF[objIndex2].bPt;
					break;
				case objectClass.LINK:
				default:
					MessageBox.Show("error: unimplemented object class in Link.Coord()");
					return false;
			}

			coord1 = c1;
			coord2 = c2;
			return true;
		}

		/// <summary>
		/// Plain accessor for the selected field, which ClearRecord resets and copyToIndex copies.
		/// </summary>
		public bool Selected {
			get {
				return this.selected;
			}
			set {
				this.selected = value;
			}
		}

		/// <summary>
		/// Appends a duplicate of this link that joins o1 and o2 instead of the original objects.
		/// All fields are copied first, then obj1/obj2 are replaced, while link1/link2 keep the
		/// source's joint slot numbers, so the copy addresses the same slot numbers in o1 and o2.
		/// Always returns true.
		/// </summary>
		public bool copy(int o1, int o2) {
			// new link
			Model.linkID++;
			Model.objK.Add(new Link(Model.linkID));
			Model.lastLink = (Model.objK.Count - 1);
			Model.objK[Model.lastLink].ClearRecord();		// set defaults

			// copyToIndex also copies linkID, so the new link ends up with the source's id rather
			// than the value passed to its constructor; the obj1/obj2 values it copies are
			// overwritten just below.
			copyToIndex(Model.lastLink);

			// indices
			Model.objK[Model.lastLink].obj1 = o1;
			Model.objK[Model.lastLink].obj2 = o2;
			Model.objK[Model.lastLink].class1 = class1;
			Model.objK[Model.lastLink].class2 = class2;

			// we dont copy nk, but instead we recalculate it; a fixed point has no joint count
			if (class1 == objectClass.OBJECT) { Model.objM[o1].nk = Model.objM[this.obj1].nk; }
			if (class2 == objectClass.OBJECT) { Model.objM[o2].nk = Model.objM[this.obj2].nk; }

			return true;
		}

		/// <summary>
		/// Copies the link fields listed below from this link, found in Model.objK by IndexOf, onto
		/// entry dstIdx, including objColor and linkID, which ClearRecord leaves alone. This link
		/// must be present in Model.objK; if IndexOf returns -1, the first indexed read throws.
		/// </summary>
		bool copyToIndex(int dstIdx) {
			int srcIdx;

			srcIdx = Model.objK.IndexOf(this);

			Model.objK[dstIdx].fct = Model.objK[srcIdx].fct;
			Model.objK[dstIdx].lType = Model.objK[srcIdx].lType;
			Model.objK[dstIdx].utilization = Model.objK[srcIdx].utilization;
			Model.objK[dstIdx].class1 = Model.objK[srcIdx].class1;
			Model.objK[dstIdx].class2 = Model.objK[srcIdx].class2;
			Model.objK[dstIdx].obj1 = Model.objK[srcIdx].obj1;
			Model.objK[dstIdx].obj2 = Model.objK[srcIdx].obj2;
			Model.objK[dstIdx].link1 = Model.objK[srcIdx].link1;
			Model.objK[dstIdx].link2 = Model.objK[srcIdx].link2;
			Model.objK[dstIdx].dist_abs = Model.objK[srcIdx].dist_abs;
			Model.objK[dstIdx].angle_abs = Model.objK[srcIdx].angle_abs;
			Model.objK[dstIdx].angleRestrictions = Model.objK[srcIdx].angleRestrictions;
			Model.objK[dstIdx].minValue = Model.objK[srcIdx].minValue;
			Model.objK[dstIdx].maxValue = Model.objK[srcIdx].maxValue;
			Model.objK[dstIdx].diam = Model.objK[srcIdx].diam;
			Model.objK[dstIdx].wind = Model.objK[srcIdx].wind;
			Model.objK[dstIdx].yieldCriterion = Model.objK[srcIdx].yieldCriterion;
			Model.objK[dstIdx].kc = Model.objK[srcIdx].kc;
			Model.objK[dstIdx].dc = Model.objK[srcIdx].dc;
			Model.objK[dstIdx].dr = Model.objK[srcIdx].dr;
			Model.objK[dstIdx].dx = Model.objK[srcIdx].dx;
			Model.objK[dstIdx].dy = Model.objK[srcIdx].dy;
			Model.objK[dstIdx].dz = Model.objK[srcIdx].dz;
			Model.objK[dstIdx].dr1 = Model.objK[srcIdx].dr1;
			Model.objK[dstIdx].dx1 = Model.objK[srcIdx].dx1;
			Model.objK[dstIdx].dy1 = Model.objK[srcIdx].dy1;
			Model.objK[dstIdx].dz1 = Model.objK[srcIdx].dz1;
			Model.objK[dstIdx].dAngle = Model.objK[srcIdx].dAngle;
			Model.objK[dstIdx].dAngle_x = Model.objK[srcIdx].dAngle_x;
			Model.objK[dstIdx].dAngle_y = Model.objK[srcIdx].dAngle_y;
			Model.objK[dstIdx].dAngle_z = Model.objK[srcIdx].dAngle_z;
			Model.objK[dstIdx].friction = Model.objK[srcIdx].friction;
			Model.objK[dstIdx].M_friction = Model.objK[srcIdx].M_friction;
			Model.objK[dstIdx].M_propOmg = Model.objK[srcIdx].M_propOmg;
			Model.objK[dstIdx].selected = Model.objK[srcIdx].selected;
			Model.objK[dstIdx].inUse = Model.objK[srcIdx].inUse;
			Model.objK[dstIdx].name = Model.objK[srcIdx].name;
			Model.objK[dstIdx].objColor = Model.objK[srcIdx].objColor;
			Model.objK[dstIdx].strength = Model.objK[srcIdx].strength;
			Model.objK[dstIdx].strengthUnlimited = Model.objK[srcIdx].strengthUnlimited;
			Model.objK[dstIdx].criticalStrain = Model.objK[srcIdx].criticalStrain;
			Model.objK[dstIdx].strengthSpecific = Model.objK[srcIdx].strengthSpecific;
			Model.objK[dstIdx].overloadAction = Model.objK[srcIdx].overloadAction;
			Model.objK[dstIdx].overloadMessageDone = Model.objK[srcIdx].overloadMessageDone;
			Model.objK[dstIdx].strength_0 = Model.objK[srcIdx].strength_0;
			Model.objK[dstIdx].strength_max = Model.objK[srcIdx].strength_max;
			Model.objK[dstIdx].strain_0 = Model.objK[srcIdx].strain_0;
			Model.objK[dstIdx].strain_max = Model.objK[srcIdx].strain_max;
			Model.objK[dstIdx].matModel = Model.objK[srcIdx].matModel;
			Model.objK[dstIdx].yldModel = Model.objK[srcIdx].yldModel;
			Model.objK[dstIdx].linkID = Model.objK[srcIdx].linkID;

			return true;
		}

		/// <summary>
		/// Counts entries i1 through i2 of Model.objK, both bounds inclusive, whose inUse is false;
		/// a reversed range (i2 &lt; i1) returns 0. Example: i1 2 and i2 4 with only entry 3 unused
		/// gives 1. Both bounds must be valid indices of Model.objK.
		/// </summary>
		public int countUnused(int i1, int i2) {
			int i;
			int count = 0;

			if (i2 >= i1) {
				for (i = i1; i <= i2; i++) {			// Link
					if (!Model.objK[i].inUse) { count++; }
				}
			}

			return count;
		}

		/// <summary>
		/// Trims Model.objK in two passes, lowering linkID once for each removed link, and leaves
		/// lastLink at the final last index. First it drops everything above lastLink; then it
		/// removes microbe-to-microbe links that refer to a microbe index above lastMicrobe.
		/// </summary>
		public void FlushCopy() {
			int i, maxIndex;

			// cut rest
			if ((Model.objK.Count - 1) > Model.lastLink) {
				// Removes the surplus above lastLink. For example, with Count 10 and lastLink 7,
				// it removes entries 9 and 8 and lowers linkID twice.
				for (i = (Model.objK.Count - 1); i > Model.lastLink; i--) {
					Model.objK[i].ClearRecord();
					Model.linkID--;
					Model.objK.RemoveAt(i);
				}
			}
			// Resetting lastLink here makes the second pass start at the true last entry.
			Model.lastLink = (Model.objK.Count - 1);

			#region flush remaining disconnected links

			// The second pass is skipped when lastMicrobe is 0 or less. It walks downward so
			// RemoveAt only shifts entries already checked, and stops at index 1, so entry 0 is
			// never examined. Links with a fixpoint end are never removed here. Example: with
			// lastMicrobe 5, a link joining microbes 3 and 7 is removed, while one joining 3 and 5
			// stays.
			if (Model.lastMicrobe > 0) {
				maxIndex = Model.lastMicrobe;
				for (i = Model.lastLink; i > 0; i--) {
					int class1 = (int)Model.objK[i].class1;
					int class2 = (int)Model.objK[i].class2;
					int m1Idx = Model.objK[i].obj1;
					int m2Idx = Model.objK[i].obj2;

					if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT) {
						if (m1Idx > maxIndex || m2Idx > maxIndex) {
							Model.linkID--;
							Model.objK.RemoveAt(i);
						}
					}
				}
			}
			// Count may have dropped during the second pass, so lastLink is set again.
			Model.lastLink = (Model.objK.Count - 1);

			#endregion flush remaining disconnected links
		}

		/// <summary>
		/// Returns the current deflection of link lnkIdx about x, y and z as the measured angle
		/// minus the rest angle stored in dAngle_x, dAngle_y or dAngle_z. It reads
		/// Model.objK[lnkIdx] rather than this instance. Most branches carry a unit vector of
		/// microbe obj2 into world space by its RT, then into obj1's local frame by RT_INV, and
		/// measure the vector's angle in the type's spring plane; axes that do not apply are set to
		/// 0.
		/// </summary>
		public void Link_GetAngle(int lnkIdx, out double ang_x, out double ang_y, out double ang_z) {
			objectClass oClass1;
			objectClass oClass2;
			int oIndex1;
			int oIndex2;

			ext3D pt0, pt1, pt_1;
			ext3D ang = default(ext3D), ang2 = default(ext3D);
			ext3D bPt;

			switch (Model.objK[lnkIdx].lType) {
				case linkType.BEND:
				case linkType.BEND_X:

					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					// For BEND and BEND_X, the direction from obj2's basisPt to its topPt is
					// expressed in obj1's frame; its tilt from the local z axis gives the
					// rotations about x and y.
					bPt = Model.objM[oIndex2].primData.basisPt;
					pt1 = Model.objM[oIndex2].primData.topPt;

					bPt = Model.objM[oIndex2].RT.TransformCoord(bPt);
					pt1 = Model.objM[oIndex2].RT.TransformCoord(pt1);

					bPt = Model.objM[oIndex1].RT_INV.TransformCoord(bPt);
					pt1 = Model.objM[oIndex1].RT_INV.TransformCoord(pt1);

					ang.x = Model.objK[lnkIdx].dAngle_x;
					ang.y = Model.objK[lnkIdx].dAngle_y;

					pt_1 = default(ext3D);
					// Dividing by |dz| keeps both angles within ±π/2 and ignores whether the
					// direction points up or down in z; a zero dz gives 0 for both. Example: a
					// direction (0,1,1) gives pt_1.x = atan(1) = π/4 and pt_1.y = 0.
					if (Math.Abs(pt1.z - bPt.z) > 0.00) {
						pt_1.x = Math.Atan((pt1.y - bPt.y) / Math.Abs(pt1.z - bPt.z));
						pt_1.y = -Math.Atan((pt1.x - bPt.x) / Math.Abs(pt1.z - bPt.z));
					} else {
						pt_1.x = 0.0;
						pt_1.y = 0.0;
					}

					ang_x = (pt_1.x - ang.x);
					ang_y = (pt_1.y - ang.y);

					ang_z = 0.0;
					break;

				case linkType.BEND_Z:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					// obj2's local x axis is carried into obj1's frame, and its angle in the xy
					// plane is the rotation about z. Example: if it arrives as (0,1,0), Atan2(1,0)
					// gives π/2, and with dAngle_z 0.1 ang_z is π/2 - 0.1.
					pt0.x = 1.0;
					pt0.y = 0.0;
					pt0.z = 0.0;
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.z = Model.objK[lnkIdx].dAngle_z;
					ang2.z = Math.Atan2(pt0.y, pt0.x);

					// assumes that the rotation axis is z
					ang_x = 0.0;
					ang_y = 0.0;
					ang_z = (ang2.z - ang.z);

					break;

				case linkType.TORSION:
					oClass1 = Model.objK[lnkIdx].class1;
					oClass2 = Model.objK[lnkIdx].class2;
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 1.0;
					pt0.y = 0.0;
					pt0.z = 0.0;
					pt0.inUse = true;

					// For two microbes the vector goes through obj2's RT and obj1's RT_INV; with a
					// fixpoint at the second end only obj1's RT is applied, so the angle is
					// measured in world coordinates. For any other class pair pt0 stays (1,0,0),
					// Atan2 gives 0, and ang_z is just -dAngle_z.
					if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.OBJECT) {
						pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
						pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					} else if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.FIXPOINT) {
						pt0 = Model.objM[oIndex1].RT.TransformCoord(pt0);
					}

					ang.z = Model.objK[lnkIdx].dAngle_z;
					ang2.z = Math.Atan2(pt0.y, pt0.x);

					// rotation axis must be z
					ang_x = 0.0;
					ang_y = 0.0;
					ang_z = (ang2.z - ang.z);
					break;

				// The remaining bend types follow the same pattern, differing only in the unit
				// vector carried over, the two components passed to Atan2 and the sign of the
				// result. Here a vector arriving as (0,0,1) gives Atan2(0,1) = 0.
				case linkType.BEND_X_DYDZ:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 0.0;
					pt0.y = 0.0;
					pt0.z = 1.0;			// spring plane: yz
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.x = Model.objK[lnkIdx].dAngle_x;
					ang2.x = Math.Atan2(pt0.y, pt0.z);

					ang_x = (ang2.x - ang.x);
					ang_y = 0.0;			// unappropriate for rotation about this axis
					ang_z = 0.0;
					break;
				// Example: (0,1,0) arriving unchanged gives -Atan2(0,1) = 0, and tilting it toward
				// +z makes the angle negative.
				case linkType.BEND_X_DZDY:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 0.0;
					pt0.y = 1.0;
					pt0.z = 0.0;				// spring plane: zy
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.x = Model.objK[lnkIdx].dAngle_x;
					ang2.x = -Math.Atan2(pt0.z, pt0.y);

					ang_x = (ang2.x - ang.x);
					ang_y = 0.0;				// unappropriate for rotation about this axis
					ang_z = 0.0;
					break;

				case linkType.BEND_Y_DXDZ:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 0.0;
					pt0.y = 0.0;
					pt0.z = 1.0;				// spring plane: xz
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.y = Model.objK[lnkIdx].dAngle_y;
					ang2.y = -Math.Atan2(pt0.x, pt0.z);

					ang_x = 0.0;				// unappropriate for rotation about this axis
					ang_y = (ang2.y - ang.y);
					ang_z = 0.0;
					break;

				case linkType.BEND_Y_DZDX:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 1.0;
					pt0.y = 0.0;
					pt0.z = 0.0;					// spring plane: zx
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.y = Model.objK[lnkIdx].dAngle_y;
					ang2.y = Math.Atan2(pt0.z, pt0.x);

					ang_x = 0.0;				// unappropriate for rotation about this axis
					ang_y = (ang2.y - ang.y);
					ang_z = 0.0;
					break;
				case linkType.BEND_Z_DXDY:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 0.0;
					pt0.y = 1.0;
					pt0.z = 0.0;				// spring plane: xy
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.z = Model.objK[lnkIdx].dAngle_z;
					// Example: (0,1,0) unchanged gives 0; if it turns to (-1,0,0), -Atan2(-1,0) =
					// π/2.
					ang2.z = -Math.Atan2(pt0.x, pt0.y);

					ang_x = 0.0;				// unappropriate for rotation about this axis
					ang_y = 0.0;
					ang_z = (ang2.z - ang.z);
					break;
				case linkType.BEND_Z_DYDX:
					oIndex1 = Model.objK[lnkIdx].obj1;
					oIndex2 = Model.objK[lnkIdx].obj2;

					pt0.x = 1.0;
					pt0.y = 0.0;
					pt0.z = 0.0;				// spring plane: yx
					pt0.inUse = true;

					pt0 = Model.objM[oIndex2].RT.TransformCoord(pt0);
					pt0 = Model.objM[oIndex1].RT_INV.TransformCoord(pt0);

					ang.z = Model.objK[lnkIdx].dAngle_z;
					ang2.z = Math.Atan2(pt0.y, pt0.x);

					ang_x = 0.0;				// unappropriate for rotation about this axis
					ang_y = 0.0;
					ang_z = (ang2.z - ang.z);
					break;
				// Out parameters must be assigned on every path, so an unhandled type returns
				// zeros along with the message.
				default:
					ang_x = 0.0;
					ang_y = 0.0;
					ang_z = 0.0;
					MessageBox.Show("error: method Link_GetAngle() -> unappropriate or unimplemented Link-type?");
					break;
			}
		}

	}
}
