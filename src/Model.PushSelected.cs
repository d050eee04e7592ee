/*
 * Turns what lies under the mouse pointer into a selection, and creates automatic links between
 * the members of a group and one object. DoSelectZeiger reads the hit records in zeiger[0] and
 * zeiger[1] and hands the hit to one pushSelected… method. Those methods set the selected flags in
 * the shared static arrays, record the current index (selectedObj, selectedLink, selectedElem and
 * others), draw marks and select the matching ObjectTool tree node. Picked points and circle
 * intersections go into the three-slot ptSelectionBuffer, where Shift adds or removes points. The
 * AutoLink methods add links from qualifying group members to object oNr and set kc on each new
 * link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Model : Form
	{
		/// <summary>
		/// mode 1 matches group members by objGroupNr and mode 2 by objGroupNr_S1; any other mode
		/// creates nothing. Both modes first take a z size from the first in-use cuboid in the
		/// group, then link each in-use member whose base z lies within that size of vec.pt1.z. If
		/// the group has no cuboid, d1 stays 0, tol &lt; 0 is never true and no links are made. The
		/// method returns true in every case.
		/// </summary>
		public static bool AutoLink_Cuboids_Cylinder(int oNr, int gNr, int mode, PointPair vec, double kc, bool rotLock)
		{
			// d1 is the cuboid's z size, used as the tolerance; d2 is the signed half size that
			// moves the link point toward oNr's side.
			int n; double tol, d1 = 0.0, d2 = 0.0;
			ext3D pt;

			if (mode == 1)
			{
				// determine distances
				for (n = 1; n <= lastMicrobe; n++)
				{
					if (objM[n].inUse && objM[n].objGroupNr == gNr && objM[n].primType == primitiveType.CUBOID)
					{
						d1 = objM[n].primData.size.z;
						// The sign follows which side of the cuboid oNr's base point lies on.
						// Example: size.z = 4, oNr at z = 10, cuboid at z = 6, so d2 = +2. With
						// oNr at z = 3, d2 = -2.
						if (objM[oNr].bPt.z - objM[n].bPt.z > 0.0) { d2 = 0.5 * d1; }
						else { d2 = -0.5 * d1; }
						// Only the first cuboid found sets the distances, so every member is
						// assumed to share its thickness.
						break;
					}
				}
				// create autolinks
				for (n = 1; n <= lastMicrobe; n++)
				{
					// Every in-use member of the group is tested here, not only cuboids.
					if (objM[n].inUse && objM[n].objGroupNr == gNr)
					{
						// Example: member base z = 6, vec.pt1.z = 7, d1 = 4, so tol = 1 < 4 and
						// the member is linked. A member at z = 12 gives tol = 5 and is skipped.
						tol = Math.Abs(objM[n].bPt.z - vec.pt1.z);
						if (tol < d1)
						{
							// The link point is the member's base point moved half the thickness
							// in z, toward oNr. With z = 6 and d2 = +2 it lies at z = 8.
							pt = objM[n].bPt; pt.z = objM[n].bPt.z + d2;
							objK[0].CreateNew_FromParameters
								(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n, oNr, pt.x, pt.y, pt.z);
							// Sets kc on the link at index lastLink, which this code takes to be
							// the link just created.
							objK[lastLink].kc = kc;
							// rotLock fixes all three rotation angles of each linked member.
							if (rotLock)
							{
								objM[n].angX_locked = true; objM[n].angY_locked = true; objM[n].angZ_locked = true;
							}
						}
					}
				}
			}
			else if (mode == 2)
			{
				// determine distances
				for (n = 1; n <= lastMicrobe; n++)
				{
					// Same steps as mode 1, but group membership is tested with the supergroup
					// number objGroupNr_S1.
					if (objM[n].inUse && objM[n].objGroupNr_S1 == gNr && objM[n].primType == primitiveType.CUBOID)
					{
						d1 = objM[n].primData.size.z;
						if (objM[oNr].bPt.z - objM[n].bPt.z > 0.0) { d2 = 0.5 * d1; }
						else { d2 = -0.5 * d1; }
						break;
					}
				}
				// create autolinks
				for (n = 1; n <= lastMicrobe; n++)
				{
					if (objM[n].inUse && objM[n].objGroupNr_S1 == gNr)
					{
						tol = Math.Abs(objM[n].bPt.z - vec.pt1.z);
						if (tol < d1)
						{
							pt = objM[n].bPt; pt.z = objM[n].bPt.z + d2;
							objK[0].CreateNew_FromParameters
								(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n, oNr, pt.x, pt.y, pt.z);
							objK[lastLink].kc = kc;
							if (rotLock)
							{
								objM[n].angX_locked = true; objM[n].angY_locked = true; objM[n].angZ_locked = true;
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Works on objGroupNr membership only. It links from a member's kPt points rather than
		/// from its base point, and moves each chosen point by the full cuboid thickness. For each
		/// member in range it counts the links made and shows a message box when that count is not
		/// 3 or 4. A member that gets no links raises no message.
		/// </summary>
		public static bool AutoLink_Cuboids_Cylinder_2(int oNr, int gNr, PointPair vec, double kc)
		{
			int n, nn, nk, cc; double tol, d1 = 0.0, d2 = 0.0;

			// determine distances
			for (n = 1; n <= lastMicrobe; n++)
			{
				if (objM[n].inUse && objM[n].objGroupNr == gNr && objM[n].primType == primitiveType.CUBOID)
				{
					d1 = objM[n].primData.size.z;
					// Here d2 is the full thickness with a sign, not half of it. Example: size.z =
					// 4 and oNr above the cuboid gives d2 = +4.
					if (objM[oNr].bPt.z - objM[n].bPt.z > 0.0) { d2 = d1; }
					else { d2 = -d1; }
					break;
				}
			}

			// create autolinks
			for (n = 1; n <= lastMicrobe; n++)
			{
				if (objM[n].inUse && objM[n].objGroupNr == gNr)
				{
					// cc counts the links made for this member only, so the check below works per
					// member.
					cc = 0;
					tol = Math.Abs(objM[n].bPt.z - vec.pt1.z);
					if (tol < d1)
					{
						// nk is the number of kPt points; they are read from index 1 to nk.
						nk = objM[n].nk;
						if (nk > 0)
						{
							for (nn = 1; nn <= nk; nn++)
							{
								ext3D pt = objM[n].kPt[nn];
								// Only points whose z sign is opposite to d2 are used, i.e. points
								// on the side away from oNr. A point with z exactly 0 gives a
								// product of 0 and is skipped. Example: d2 = +4 and kPt z = -2
								// gives -8 < 0, so the link point is moved to z = 2.
								if (pt.z * d2 < 0.0)
								{
									pt.z += d2;
									objK[0].CreateNew_FromParameters
										(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n, oNr, pt.x, pt.y, pt.z);
									objK[lastLink].kc = kc;
									cc++;
								}
							}
						}
						if (cc > 0)
						{
							// Between 1 and 2 links, or more than 4, counts as an unexpected
							// result. The message is shown once per such member.
							if (cc < 3 || cc > 4)
							{
								MessageBox.Show("error: function AutoLink_Cuboids_Cylinder(): number of links not as expected?");
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The checks run in a fixed order and the first one that matches handles the hit, so the
		/// order is the priority. Hits on objects come first, then a pair of circle elements,
		/// single elements, contours, fixpoints, links, grids and element points. Returns true when
		/// one of the pushSelected… methods was called. Returns false when no case matched, and
		/// also when a link between grouped objects is refused.
		/// </summary>
		public static bool DoSelectZeiger(Point mouse, bool shiftKey)
		{
			int n, oNr, gNr;
			if (zeiger[0].objNr != 0)
			{
				if (zeiger[0].objClass == defines.OBJECT)
				{
					if (zeiger[0].objType == defines.M_ORIG)
					{
						// A plain object whose group is one of the spring group types selects the
						// whole spring group instead of the single object.
						for (gNr = 1; gNr <= lastGroupProperty; gNr++)
						{
							oNr = zeiger[0].objNr;
							if (objM[oNr].objGroupNr == groupProp[gNr].grpNr)
							{
								if (groupProp[gNr].grpType == groupType.GROUP_SPRING_HELICAL_TENSION
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_HELICAL_COMPRESSION
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_LEAF
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_MATH_TENSION
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_MATH_COMPRESSION
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_MATH_TENSION_LINKED
									|| groupProp[gNr].grpType == groupType.GROUP_SPRING_MATH_COMPRESSION_LINKED)
								{
									pushSelectedGroupProp(gNr, shiftKey);
									// pushSelectedGroupProp leaves selectedObj on the
									// highest-numbered group member, so it is reset here to the
									// object that was actually clicked.
									objM[oNr].selected = true;
									selectedObj = oNr;
									return true;
								}
							}
						}
						// Reached when the object belongs to no spring group; the single object is
						// toggled.
						pushSelectedMicrobe(zeiger[0].objNr, shiftKey);
						return true;
					}
					if (zeiger[0].objType == (int)objectType.MICROBE_SPH)
					{
						pushSelectedMicrobeSPH(zeiger[0].objNr, shiftKey);
						return true;
					}
					if (zeiger[0].objType == (int)objectType.MICROBE_GROUP)
					{
						// If no group entry matches the object's group number, nothing returns
						// here and the checks below still run.
						for (gNr = 1; gNr <= lastGroupProperty; gNr++)
						{
							oNr = zeiger[0].objNr;
							if (objM[oNr].objGroupNr == groupProp[gNr].grpNr)
							{
								pushSelectedGroupProp(gNr, shiftKey);
								return true;
							}
						}
					}
					else if (zeiger[0].objType == defines.ACTR_ORIG)
					{
						pushSelectedActuator(zeiger[0].objNr, shiftKey);
						return true;
					}
					else if (zeiger[0].objType == defines.DAMP_ORIG)
					{
						pushSelectedDamper(zeiger[0].objNr, shiftKey);
						return true;
					}
				}
			}

			// Two circle elements under the pointer at once are read as a pick of one of their
			// intersection points.
			if (zeiger[0].zeigerType == (int)zeigerType.ELEMENT_ZEIGER && zeiger[1].zeigerType == (int)zeigerType.ELEMENT_ZEIGER)
			{
				if (zeiger[0].elemType == (int)elementType.CIRCLE)
				{
					if (zeiger[1].elemType == (int)elementType.CIRCLE)
					{
						pushSelectedElementIntersection(zeiger[0].elemNr, zeiger[0].ptNr, zeiger[1].elemNr, zeiger[1].ptNr,
							zeiger[0].mouseLoc, shiftKey);
						return true;
					}
				}
			}

			// zeiger[1].objNr == 0 makes sure only one thing is under the pointer. Elements with
			// an elemGroup number other than 0 select their whole element group.
			if (zeiger[0].zeigerType == (int)zeigerType.ELEMENT_ZEIGER && zeiger[0].elemNr != 0 && zeiger[1].objNr == 0)
			{
				switch (zeiger[0].elemType) // elementType
				{
				// Only these elemType values are selected here; any other value skips this case
				// and the checks below still run.
				case 1: case 2: case 3: case 4:
				case 6: case 7: case 8: case 9:
					if (objED[zeiger[0].elemNr].elemGroup == 0)
					{
						pushSelectedElement(zeiger[0].elemNr);
					}
					else
					{
						pushSelectedElementGroup(zeiger[0].elemNr);
					}
					return true;
				}
			}

			if (zeiger[0].zeigerType == (int)zeigerType.CONTOUR_ZEIGER && zeiger[0].objNr != 0 && zeiger[1].objNr == 0 && zeiger[0].objClass == (int)objectClass.CONTOUR)
			{
				pushSelectedContour(zeiger[0].objNr);
				return true;
			}

			if (zeiger[0].objNr != 0 && zeiger[1].objNr == 0 && zeiger[0].objClass == (int)objectClass.FIXPOINT)
			{
				pushSelectedFixpoint(zeiger[0].objNr);
				return true;
			}

			// A link between two objects that both have a group property can only be selected if
			// obj1's group is an object group or obj1's supergroup is an object supergroup.
			// Otherwise the method returns false and nothing is selected.
			if (zeiger[0].objNr != 0 && zeiger[1].objNr == 0 && zeiger[0].objClass == (int)objectClass.LINK)
			{
				int obj1, obj2;
				int kNr = zeiger[0].objNr;
				obj1 = objK[kNr].obj1;
				obj2 = objK[kNr].obj2;

				bool grpFlag = true;
				// A link where one or both ends have no group property keeps grpFlag true and is
				// always selected.
				if (objM[obj1].hasGroupProperty && objM[obj2].hasGroupProperty) 
				{
					grpFlag = false;
					for (n = 1; n <= lastGroupProperty; n++)
					{
						if (groupProp[n].grpType == groupType.GROUP_OBJGROUP && groupProp[n].grpNr == objM[obj1].objGroupNr) 
						{ grpFlag = true; break; }
						if (groupProp[n].grpType == groupType.GROUP_OBJSUPERGROUP && groupProp[n].grpNr == objM[obj1].objGroupNr_S1)
						{ grpFlag = true; break; }
					}

					if(!grpFlag) { return false; }
				}

				// do selection if grpFlag == true
				pushSelectedLink(zeiger[0].objNr);
				return true;
			}

			if (zeiger[0].objNr != 0 && zeiger[1].objNr == 0 && zeiger[0].objClass == (int)objectClass.GRID)
			{
				pushSelectedGrid(zeiger[0].objNr);
				return true;
			}

			// End points, center points and vertex points all go to the same method, which reads
			// ptType again from zeiger[0].
			if (zeiger[0].zeigerType == (int)zeigerType.ELEMENT_POINT_ZEIGER && zeiger[0].elemNr != 0 && zeiger[1].objNr == 0)
			{
				switch (zeiger[0].ptType)
				{
				case 1: // endpoint
					pushSelectedElementPoint(zeiger[0].elemNr, zeiger[0].ptNr, shiftKey);
					return true;
				case 3: // vertex point
					pushSelectedElementPoint(zeiger[0].elemNr, zeiger[0].ptNr, shiftKey);
					return true;
				case 2: // center point
					pushSelectedElementPoint(zeiger[0].elemNr, zeiger[0].ptNr, shiftKey);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Marks the group entry and every object whose objGroupNr equals the group's grpNr.
		/// selectedObj ends on the last matching object, which is the highest index. Nothing
		/// happens when gNr is larger than lastGroupProperty. shiftKey plays no part.
		/// </summary>
		public static void pushSelectedGroupProp(int gNr, bool shiftKey)
		{
			if (lastGroupProperty > 0 && lastGroupProperty >= gNr)
			{
				groupProp[gNr].selected = true;
				for (int oNr = 1; oNr <= lastMicrobe; oNr++)
				{
					if (objM[oNr].objGroupNr == groupProp[gNr].grpNr)
					{
						objM[oNr].selected = true;
						selectedObj = oNr;
					}
				}

				// The tree node is chosen by the group index gNr, not by an object index.
				ObjectTool.treeView1_SelectItem(gNr);
			}
		}

		/// <summary>
		/// Toggles the selected flag of object oNr. With Shift, the object selected before is kept
		/// in selectedObj2 and forced to stay selected. Without Shift, selectedObj2 is cleared.
		/// Turning an object off does not reset selectedObj.
		/// </summary>
		public static void pushSelectedMicrobe(int oNr, bool shiftKey)
		{
			if (lastMicrobe > 0)
			{
				// If nothing was selected before, selectedObj is 0, so entry 0 of objM is the one
				// marked.
				if (shiftKey) { selectedObj2 = selectedObj; objM[selectedObj2].selected = true; }
				else { selectedObj2 = 0; }

				objM[oNr].selected = !objM[oNr].selected;
				if (objM[oNr].selected == true)
				{
					selectedObj = oNr;

					if (objM[oNr].hasGroupProperty)
					{
						for (int n = 1; n <= lastGroupProperty; n++)
						{
							// All group entries whose grpNr matches the object's group are marked,
							// so duplicate entries are all marked.
							if (groupProp[n].grpNr == objM[oNr].objGroupNr) { groupProp[n].selected = true; }
						}
					}

					if (ObjectTool.Active)
					{
						// The instance is needed because the group and supergroup tree calls are
						// instance methods, while treeView1_SelectItem is static.
						ObjectTool objTool = new ObjectTool();

						// An object in both a supergroup and a group gets the supergroup call
						// followed by the group call. An object in neither is selected by its own
						// index.
						if (objM[oNr].objGroupNr_S1 <= 0 && objM[oNr].objGroupNr <= 0) { ObjectTool.treeView1_SelectItem(oNr); }

						if (objM[oNr].objGroupNr_S1 > 0) { objTool.treeView1_SelectItem_Supergroup(oNr); }

						if (objM[oNr].objGroupNr > 0) { objTool.treeView1_SelectItem_Group(oNr); return; }
					}
				}
				else
				{
					// Deselecting draws no mark, so every view window from 0 to lastViewWindow is
					// invalidated to repaint without the old mark.
					for (int n = 0; n <= lastViewWindow; n++) { viewWindow[n].Invalidate(); }
				}
			}
		}

		/// <summary>
		/// Toggles actuator oNr. With Shift, selectedActuator is cleared before the toggle, so
		/// turning the actuator off leaves no actuator recorded as selected.
		/// </summary>
		public static void pushSelectedActuator(int oNr, bool shiftKey)
		{
			if (lastActuator > 0)
			{
				if (shiftKey) { selectedActuator = 0; }
				actrPtr[oNr].selected = !actrPtr[oNr].selected;
				if (actrPtr[oNr].selected == true)
				{
					selectedActuator = oNr;
					MarkActuatorByIndex(oNr);
					ObjectTool.treeView1_SelectItem(oNr);
				}
				else
				{
					for (int n = 0; n <= lastViewWindow; n++) { viewWindow[n].Invalidate(); }
				}
			}
		}

		/// <summary>
		/// Same toggle pattern as pushSelectedActuator, but no mark is drawn when the damper is
		/// turned on.
		/// </summary>
		public static void pushSelectedDamper(int oNr, bool shiftKey)
		{
			if (lastDamper > 0)
			{
				if (shiftKey) { selectedDamper = 0; }
				dampPtr[oNr].selected = !dampPtr[oNr].selected;
				if (dampPtr[oNr].selected == true)
				{
					selectedDamper = oNr;
					ObjectTool.treeView1_SelectItem(oNr);
				}
				else
				{
					for (int n = 0; n <= lastViewWindow; n++) { viewWindow[n].Invalidate(); }
				}
			}
		}

		/// <summary>
		/// Toggles particle oNr. Turning it on selects every in-use particle with the same
		/// objGroupNr as a group and records that group in selectedObjGroupSPH. Turning it off only
		/// clears oNr's own flag and repaints the views. shiftKey plays no part.
		/// </summary>
		public static void pushSelectedMicrobeSPH(int oNr, bool shiftKey)
		{
			if (lastMicrobeSPH > 0)
			{
				objSPH[oNr].selected = !objSPH[oNr].selected;
				if (objSPH[oNr].selected == true)
				{
					int gNr = objSPH[oNr].objGroupNr; selectedObjGroupSPH = gNr;
					for (int n = 1; n <= lastMicrobeSPH; n++)
					{
						if (objSPH[n].inUse && objSPH[n].objGroupNr == gNr)
						{
							objSPH[n].selected = true; objSPH[n].selected_asGroup = true;
						}
					}
				}
				else
				{
					for (int n = 0; n <= lastViewWindow; n++) { viewWindow[n].Invalidate(); }
				}
			}
		}

		/// <summary>
		/// Sets the flag and records gNr without toggling, so a second click keeps the grid
		/// selected.
		/// </summary>
		public static void pushSelectedGrid(int gNr)
		{
			int n = lastobjGD;
			if (n > 0)
			{
				selectedGrid = gNr;
				objGD[gNr].selected = true;
				MarkGridByIndex(gNr);
				ObjectTool.treeView1_SelectItem(gNr);
			}
		}

		/// <summary>
		/// Same pattern as pushSelectedGrid, applied to contour cNr.
		/// </summary>
		public static void pushSelectedContour(int cNr)
		{
			int n = lastobjCD;
			if (n > 0)
			{
				selectedContour = cNr;
				objCD[cNr].selected = true;
				MarkContourByIndex(cNr);
				ObjectTool.treeView1_SelectItem(cNr);
			}
		}

		public static void pushSelectedElement(int eNr)
		{
			int n = lastobjED;
			if (n > 0)
			{
				selectedElem = eNr; objED[eNr].selected = true; 
				// During macro execution the pointer type and the tree are left unchanged; only
				// the selection flag and selectedElem are set.
				if(!macroExecution)
				{
					lastZeigerType = zeigerType.ELEMENT_ZEIGER;
					ObjectTool.treeView1_SelectItem(eNr);
				}
			}
		}

		/// <summary>
		/// Works on the first front-view window found; without a front view nothing happens. The
		/// mouse position is turned into model x/y there. The intersection of the two circles
		/// nearest to it is picked with point type 6 and stored in ptSelectionBuffer. Without Shift
		/// it replaces slot 0. With Shift it is added to the buffer, or removed if the same point
		/// is already there.
		/// </summary>
		public static void pushSelectedElementIntersection(int eNr1, int ptNr1, int eNr2, int ptNr2, Point pt, bool shiftKey)
		{
			// only provided for circular shapes (intersections of two circles) !!!

			int n, vpNr = 0, idx, h, idxLimit; bool xFlag = false; bool vpFlag = false;
			ext2D c1, c2; ext3D c, circ1, circ2;

			// find the front view (circles are picked only there, and the mouse is mapped to model x/y
			// below), calc. new coordinates, draw mark
			vpNr = 0; c.x = c.y = 0.0;

			for (n = 0; n <= lastViewWindow; n++)
			{
				if (viewWindow[n].theViewData.viewType == viewDirection.FRONT_VIEW) { vpNr = n; vpFlag = true; break; }
			}

			if (vpFlag)
			{
				// calculate mouse-point
				double x0 = viewWindow[vpNr].theViewData.x0;
				double y0 = viewWindow[vpNr].theViewData.y0;
				// scale converts model units to pixels by combining the view scale with ppi /
				// inch.
				double scale = viewWindow[vpNr].theViewData.scale * ppi / inch;
				int h2 = viewWindow[vpNr].Bounds.Height;
				// Converts from screen pixels to model units in the front view. Screen y points
				// down, so it is flipped against the window height.
				double xMausC = (pt.X - x0) / scale;
				// Example: x0 = 100, scale = 2, pt.X = 300 gives x = 100. With window height 500,
				// pt.Y = 100 and y0 = 50, y = (500 - 100 - 50) / 2 = 175.
				double yMausC = (h2 - pt.Y - y0) / scale;

				vpFlag = false;
				if (lastobjED > 0)
				{
					if (objED[eNr1].elemType == elementType.CIRCLE &&
						objED[eNr2].elemType == elementType.CIRCLE)
					{
						idx = objED[eNr1].pDataIdx;
						// A circle's center is read from pData at pDataIdx and its radius from the
						// x of pData two entries further on. The radius is kept in z for the call
						// below.
						circ1 = pData[idx]; circ1.z = pData[idx + 2].x;
						idx = objED[eNr2].pDataIdx;
						circ2 = pData[idx]; circ2.z = pData[idx + 2].x;

						// c1 and c2 are the two intersection points of the circles.
						calc2D.Circle_d_Circle_2D(circ1.x, circ1.y, circ1.z, circ2.x, circ2.y, circ2.z, out c1, out c2);
							
						double mDelta1, mDelta2;
						mDelta1 = (xMausC - c1.x) * (xMausC - c1.x) + (yMausC - c1.y) * (yMausC - c1.y);
						mDelta2 = (xMausC - c2.x) * (xMausC - c2.x) + (yMausC - c2.y) * (yMausC - c2.y);

						// The nearer intersection is found by comparing squared distances to the
						// mouse point. On a tie, c2 is taken.
						if (mDelta1 < mDelta2) { c.x = c1.x; c.y = c1.y; c.z = 0.0; }
						else { c.x = c2.x; c.y = c2.y; c.z = 0.0; }

						vpFlag = true;
					}
				}
					
				if (vpFlag)
				{
					// Without Shift only slot 0 is overwritten and marked. Slots 1 and 2 keep
					// their contents and are not marked again.
					if (!shiftKey)
					{
						ptSelectionBuffer[0].used = true;
						ptSelectionBuffer[0].pt.x = c.x;
						ptSelectionBuffer[0].pt.y = c.y;
						ptSelectionBuffer[0].zeigerType = (zeigerType)zeiger[0].zeigerType;
						ptSelectionBuffer[0].oNr1 =  zeiger[0].objNr;
						ptSelectionBuffer[0].eNr1 = zeiger[0].elemNr;
						ptSelectionBuffer[0].pNr1 = zeiger[0].ptNr;
						ptSelectionBuffer[0].oTyp1 = zeiger[0].objType;
						ptSelectionBuffer[0].eTyp1 = zeiger[0].elemType;
						ptSelectionBuffer[0].pTyp1 = 6;
						ptSelectionBuffer[0].oNr2 =  zeiger[1].objNr;
						ptSelectionBuffer[0].eNr2 = zeiger[1].elemNr;
						ptSelectionBuffer[0].pNr2 = zeiger[1].ptNr;
						ptSelectionBuffer[0].oTyp2 = zeiger[1].objType;
						ptSelectionBuffer[0].eTyp2 = zeiger[1].elemType;
						ptSelectionBuffer[0].pTyp2 = 6;

						MarkElementPointByIndizes_2(0, eNr1, ptNr1, 6);
					}
					else
					{
						int ptIdxLimit = 2;
						for (n = 0; n <= 2; n++)
						{
							// A point counts as already present only if x and y are exactly equal
							// as doubles.
							if (ptSelectionBuffer[n].used && c.x == ptSelectionBuffer[n].pt.x && c.y == ptSelectionBuffer[n].pt.y)
							{
								if (n < 2)
								{
									// Removes slot n by moving every later slot one place down and
									// clearing slot 2. Example: used slots [A, B, C] with B picked
									// again become [A, C, unused].
									for (h = n; h < 2; h++)
									{
										ptSelectionBuffer[h].used = ptSelectionBuffer[h + 1].used;
										ptSelectionBuffer[h].pt = ptSelectionBuffer[h + 1].pt;
										ptSelectionBuffer[h].zeigerType = ptSelectionBuffer[h + 1].zeigerType;
										ptSelectionBuffer[h].oNr1 = ptSelectionBuffer[h + 1].oNr1;
										ptSelectionBuffer[h].eNr1 = ptSelectionBuffer[h + 1].eNr1;
										ptSelectionBuffer[h].pNr1 = ptSelectionBuffer[h + 1].pNr1;
										ptSelectionBuffer[h].oTyp1 = ptSelectionBuffer[h + 1].oTyp1;
										ptSelectionBuffer[h].eTyp1 = ptSelectionBuffer[h + 1].eTyp1;
										ptSelectionBuffer[h].pTyp1 = ptSelectionBuffer[h + 1].pTyp1;
										ptSelectionBuffer[h].oNr2 = ptSelectionBuffer[h + 1].oNr2;
										ptSelectionBuffer[h].eNr2 = ptSelectionBuffer[h + 1].eNr2;
										ptSelectionBuffer[h].pNr2 = ptSelectionBuffer[h + 1].pNr2;
										ptSelectionBuffer[h].oTyp2 = ptSelectionBuffer[h + 1].oTyp2;
										ptSelectionBuffer[h].eTyp2 = ptSelectionBuffer[h + 1].eTyp2;
										ptSelectionBuffer[h].pTyp2 = ptSelectionBuffer[h + 1].pTyp2;
									}
								}
								ptSelectionBuffer[ptIdxLimit].used = false; xFlag = true; break; // delete point
							}
						}
						// A new point moves slots 0 and 1 to 1 and 2, which drops the old slot 2,
						// and is then written into slot 0.
						if (!xFlag)
						{
							for (n = ptIdxLimit; n > 0; n--)
							{
								ptSelectionBuffer[n].used = ptSelectionBuffer[n - 1].used;
								ptSelectionBuffer[n].pt = ptSelectionBuffer[n - 1].pt;
								ptSelectionBuffer[n].zeigerType = ptSelectionBuffer[n - 1].zeigerType;
								ptSelectionBuffer[n].oNr1 = ptSelectionBuffer[n - 1].oNr1;
								ptSelectionBuffer[n].eNr1 = ptSelectionBuffer[n - 1].eNr1;
								ptSelectionBuffer[n].pNr1 = ptSelectionBuffer[n - 1].pNr1;
								ptSelectionBuffer[n].oTyp1 = ptSelectionBuffer[n - 1].oTyp1;
								ptSelectionBuffer[n].eTyp1 = ptSelectionBuffer[n - 1].eTyp1;
								ptSelectionBuffer[n].pTyp1 = ptSelectionBuffer[n - 1].pTyp1;
								ptSelectionBuffer[n].oNr2 = ptSelectionBuffer[n - 1].oNr2;
								ptSelectionBuffer[n].eNr2 = ptSelectionBuffer[n - 1].eNr2;
								ptSelectionBuffer[n].pNr2 = ptSelectionBuffer[n - 1].pNr2;
								ptSelectionBuffer[n].oTyp2 = ptSelectionBuffer[n - 1].oTyp2;
								ptSelectionBuffer[n].eTyp2 = ptSelectionBuffer[n - 1].eTyp2;
								ptSelectionBuffer[n].pTyp2 = ptSelectionBuffer[n - 1].pTyp2;
							}
							ptSelectionBuffer[0].used = true;
							ptSelectionBuffer[0].pt.x = c.x;
							ptSelectionBuffer[0].pt.y = c.y;
							ptSelectionBuffer[0].zeigerType = (zeigerType)zeiger[0].zeigerType;
							ptSelectionBuffer[0].oNr1 =  zeiger[0].objNr;
							ptSelectionBuffer[0].eNr1 = zeiger[0].elemNr;
							ptSelectionBuffer[0].pNr1 = zeiger[0].ptNr;
							ptSelectionBuffer[0].oTyp1 = zeiger[0].objType;
							ptSelectionBuffer[0].eTyp1 = zeiger[0].elemType;
							ptSelectionBuffer[0].pTyp1 = 6;
							ptSelectionBuffer[0].oNr2 =  zeiger[1].objNr;
							ptSelectionBuffer[0].eNr2 = zeiger[1].elemNr;
							ptSelectionBuffer[0].pNr2 = zeiger[1].ptNr;
							ptSelectionBuffer[0].oTyp2 = zeiger[1].objType;
							ptSelectionBuffer[0].eTyp2 = zeiger[1].elemType;
							ptSelectionBuffer[0].pTyp2 = 6;
						}
						
						idxLimit = 2;
						// Each used slot is marked with its own slot index, so up to three marks
						// show after a Shift pick.
						for (n = 0; n <= idxLimit; n++)
						{
							if (ptSelectionBuffer[n].used)
							{
								MarkElementPointByIndizes_2(n, ptSelectionBuffer[n].eNr1, ptSelectionBuffer[n].pNr1, ptSelectionBuffer[n].pTyp1);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works out the coordinates of the picked element point and stores them in
		/// ptSelectionBuffer. The buffer rules are the same as in pushSelectedElementIntersection.
		/// The point type comes from zeiger[0].ptType and not from a parameter. ptNr is 1-based
		/// into the element's pData entries.
		/// </summary>
		public static void pushSelectedElementPoint(int eNr, int ptNr, bool shiftKey)
		{
			int n, h, idx; ext3D pt = default(ext3D);
			bool xFlag = false;

			if (lastobjED > 0)
			{
				switch (zeiger[0].ptType)
				{
				// Type 2 takes the midpoint of point ptNr and the point after it. Example: ptNr =
				// 1 with (0, 0) and (4, 2) gives (2, 1).
				case 2:
					idx = objED[eNr].pDataIdx;
					double x1, x2, y1, y2;
					x1 = pData[idx + ptNr - 1].x; y1 = pData[idx + ptNr - 1].y;
					x2 = pData[idx + ptNr].x; y2 = pData[idx + ptNr].y;
					pt.x = 0.5 * (x1 + x2); pt.y = 0.5 * (y1 + y2);
					break;
				default:
					// Every other type takes point ptNr itself, stored at pDataIdx + ptNr - 1.
					idx = objED[eNr].pDataIdx;
					pt.x = pData[idx + ptNr - 1].x; pt.y = pData[idx + ptNr - 1].y;
					break;
				}

				// Without Shift slot 0 is replaced and only it is marked; slots 1 and 2 are left
				// as they are.
				if (!shiftKey)
				{
					ptSelectionBuffer[0].used = true;
					ptSelectionBuffer[0].pt.x = pt.x;
					ptSelectionBuffer[0].pt.y = pt.y;
					ptSelectionBuffer[0].zeigerType = (zeigerType)zeiger[0].zeigerType;
					ptSelectionBuffer[0].oNr1 =  zeiger[0].objNr;
					ptSelectionBuffer[0].eNr1 = zeiger[0].elemNr;
					ptSelectionBuffer[0].pNr1 = zeiger[0].ptNr;
					ptSelectionBuffer[0].oTyp1 = zeiger[0].objType;
					ptSelectionBuffer[0].eTyp1 = zeiger[0].elemType;
					ptSelectionBuffer[0].pTyp1 = zeiger[0].ptType;
					ptSelectionBuffer[0].oNr2 =  zeiger[1].objNr;
					ptSelectionBuffer[0].eNr2 = zeiger[1].elemNr;
					ptSelectionBuffer[0].pNr2 = zeiger[1].ptNr;
					ptSelectionBuffer[0].oTyp2 = zeiger[1].objType;
					ptSelectionBuffer[0].eTyp2 = zeiger[1].elemType;
					ptSelectionBuffer[0].pTyp2 = zeiger[1].ptType;

					MarkElementPointByIndizes_2(0, eNr, ptNr, zeiger[0].ptType);
				}
				else
				{
					int ptIdxLimit = 2;
					for (n = 0; n <= 2; n++)
					{
						// An exact match of x and y removes that point and clears slot 2.
						if (ptSelectionBuffer[n].used && pt.x == ptSelectionBuffer[n].pt.x && pt.y == ptSelectionBuffer[n].pt.y)
						{
							if (n < 2)
							{
								for (h = n; h < 2; h++)
								{
									ptSelectionBuffer[h].used = ptSelectionBuffer[h + 1].used;
									ptSelectionBuffer[h].pt = ptSelectionBuffer[h + 1].pt;
									ptSelectionBuffer[h].zeigerType = ptSelectionBuffer[h + 1].zeigerType;
									ptSelectionBuffer[h].oNr1 = ptSelectionBuffer[h + 1].oNr1;
									ptSelectionBuffer[h].eNr1 = ptSelectionBuffer[h + 1].eNr1;
									ptSelectionBuffer[h].pNr1 = ptSelectionBuffer[h + 1].pNr1;
									ptSelectionBuffer[h].oTyp1 = ptSelectionBuffer[h + 1].oTyp1;
									ptSelectionBuffer[h].eTyp1 = ptSelectionBuffer[h + 1].eTyp1;
									ptSelectionBuffer[h].pTyp1 = ptSelectionBuffer[h + 1].pTyp1;
									ptSelectionBuffer[h].oNr2 = ptSelectionBuffer[h + 1].oNr2;
									ptSelectionBuffer[h].eNr2 = ptSelectionBuffer[h + 1].eNr2;
									ptSelectionBuffer[h].pNr2 = ptSelectionBuffer[h + 1].pNr2;
									ptSelectionBuffer[h].oTyp2 = ptSelectionBuffer[h + 1].oTyp2;
									ptSelectionBuffer[h].eTyp2 = ptSelectionBuffer[h + 1].eTyp2;
									ptSelectionBuffer[h].pTyp2 = ptSelectionBuffer[h + 1].pTyp2;
								}
							}
							ptSelectionBuffer[ptIdxLimit].used = false; xFlag = true; break; // delete point
						}
					}
					// No match: the slots move up one place and the new point goes into slot 0, so
					// at most the three newest points are kept.
					if (!xFlag)
					{
						for (n = ptIdxLimit; n > 0; n--)
						{
							ptSelectionBuffer[n].used = ptSelectionBuffer[n - 1].used;
							ptSelectionBuffer[n].pt = ptSelectionBuffer[n - 1].pt;
							ptSelectionBuffer[n].zeigerType = ptSelectionBuffer[n - 1].zeigerType;
							ptSelectionBuffer[n].oNr1 = ptSelectionBuffer[n - 1].oNr1;
							ptSelectionBuffer[n].eNr1 = ptSelectionBuffer[n - 1].eNr1;
							ptSelectionBuffer[n].pNr1 = ptSelectionBuffer[n - 1].pNr1;
							ptSelectionBuffer[n].oTyp1 = ptSelectionBuffer[n - 1].oTyp1;
							ptSelectionBuffer[n].eTyp1 = ptSelectionBuffer[n - 1].eTyp1;
							ptSelectionBuffer[n].pTyp1 = ptSelectionBuffer[n - 1].pTyp1;
							ptSelectionBuffer[n].oNr2 = ptSelectionBuffer[n - 1].oNr2;
							ptSelectionBuffer[n].eNr2 = ptSelectionBuffer[n - 1].eNr2;
							ptSelectionBuffer[n].pNr2 = ptSelectionBuffer[n - 1].pNr2;
							ptSelectionBuffer[n].oTyp2 = ptSelectionBuffer[n - 1].oTyp2;
							ptSelectionBuffer[n].eTyp2 = ptSelectionBuffer[n - 1].eTyp2;
							ptSelectionBuffer[n].pTyp2 = ptSelectionBuffer[n - 1].pTyp2;
						}
						ptSelectionBuffer[0].used = true;
						ptSelectionBuffer[0].pt.x = pt.x;
						ptSelectionBuffer[0].pt.y = pt.y;
						ptSelectionBuffer[0].zeigerType = (zeigerType)zeiger[0].zeigerType;
						ptSelectionBuffer[0].oNr1 =  zeiger[0].objNr;
						ptSelectionBuffer[0].eNr1 = zeiger[0].elemNr;
						ptSelectionBuffer[0].pNr1 = zeiger[0].ptNr;
						ptSelectionBuffer[0].oTyp1 = zeiger[0].objType;
						ptSelectionBuffer[0].eTyp1 = zeiger[0].elemType;
						ptSelectionBuffer[0].pTyp1 = zeiger[0].ptType;
						ptSelectionBuffer[0].oNr2 =  zeiger[1].objNr;
						ptSelectionBuffer[0].eNr2 = zeiger[1].elemNr;
						ptSelectionBuffer[0].pNr2 = zeiger[1].ptNr;
						ptSelectionBuffer[0].oTyp2 = zeiger[1].objType;
						ptSelectionBuffer[0].eTyp2 = zeiger[1].elemType;
						ptSelectionBuffer[0].pTyp2 = zeiger[1].ptType;
					}

					// Every used slot is marked again with its slot index after the buffer has
					// changed.
					for (n = 0; n <= ptIdxLimit; n++)
					{
						if (ptSelectionBuffer[n].used) 
						{ MarkElementPointByIndizes_2(n, ptSelectionBuffer[n].eNr1, ptSelectionBuffer[n].pNr1, ptSelectionBuffer[n].pTyp1); } 
					}
				}
			}
		}

		/// <summary>
		/// Selects every element whose elemGroup equals that of element eNr, which includes eNr
		/// itself. selectedElem is set to the clicked element. All marks are redrawn at once, not
		/// one per element.
		/// </summary>
		public static void pushSelectedElementGroup(int eNr)
		{
			int n, gId;

			n = lastobjED;
			if (n > 0)
			{
				gId = objED[eNr].elemGroup;
				for (n = 1; n <= lastobjED; n++)
				{
					if (objED[n].elemGroup == gId)
					{
						objED[n].selected = true;
						objED[n].selected_asGroup = true;
					}
				}
				drawAllElementMarks();
				selectedElem = eNr;
			}
		}

		/// <summary>
		/// Sets the fixpoint's flag without toggling, then draws its mark and selects its tree
		/// node.
		/// </summary>
		public static void pushSelectedFixpoint(int fNr)
		{
			if (lastFixpoint > 0)
			{
				objF[fNr].selected = true;
				MarkFixpointByIndex(fNr);
				ObjectTool.treeView1_SelectItem(fNr);
			}
		}

		/// <summary>
		/// Selects link kNr without toggling and records it in selectedLink. When both ends are
		/// objects sharing a group or supergroup number above 0, the link is selected under that
		/// branch of the tree. Otherwise it is selected by its own index.
		/// </summary>
		public static void pushSelectedLink(int kNr)
		{
			int obj1, obj2;
			bool gFlag = false; int anzSelGroups = 0; // (nur ein Gruppen-SPRING kann ausgewaehlt sein)

			if (lastLink > 0)
			{
				objK[kNr].selected = true;
				selectedLink = kNr;
				obj1 = objK[kNr].obj1;
				obj2 = objK[kNr].obj2;

				if (anzSelGroups < 2)
				{
					if (!macroExecution) { MarkLinkByIndex(kNr); } // (per Macro koennen mehrere Links gleichzeitig selektiert werden)
					ObjectTool objTool = new ObjectTool();
					// Only links whose two ends are both objects are looked up in the group tree.
					// Any other class pair always uses treeView1_SelectItem.
					if (objK[kNr].class1 == objectClass.OBJECT && objK[kNr].class2 == objectClass.OBJECT)
					{
						if ((objM[obj1].objGroupNr_S1 == objM[obj2].objGroupNr_S1 && objM[obj1].objGroupNr_S1 > 0)
							|| (objM[obj1].objGroupNr == objM[obj2].objGroupNr && objM[obj1].objGroupNr > 0))
						{
							// Supergroup membership takes priority over group membership when the
							// tree branch is chosen.
							if (objM[obj1].objGroupNr_S1 > 0) { objTool.treeView1_SelectLink_Supergroup(kNr); }
							else if (objM[obj2].objGroupNr_S1 > 0) { objTool.treeView1_SelectLink_Supergroup(kNr); }
							else if (objM[obj1].objGroupNr > 0) { objTool.treeView1_SelectLink_Group(kNr); }
							else if (objM[obj2].objGroupNr > 0) { objTool.treeView1_SelectLink_Group(kNr); }

							gFlag = true;
						}
					}
					// gFlag is still false when the ends share no group or supergroup; the link is
					// then selected by its index.
					if (!gFlag) { ObjectTool.treeView1_SelectItem(kNr); }
				}
				else
				{
					Beep();
				}
			}
		}
	}
}
