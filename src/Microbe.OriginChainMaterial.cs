using System;
using System.Windows.Forms;

namespace sonar
{
	public partial class Microbe
	{
		//===================================================================================
		public void translateToOrigin()
		/*
		 * translates specific points like base or top position from the transformed coordinate
		 * position to the origin and applies the respective transformation to all coordinate
		 * points of the object except 'bPt' and 'sPt'.
		 */
		//-----------------------------------------------------------------------------------
		{
			int i, j, els, gIdx, eIdx, n;
			int edIdx, kNr;
			double x, y, z, vz;
			ext3D pt;

			// Each primitive type keeps its own reference points. The offset x/y/z is captured
			// before sPt is zeroed, because every later subtraction needs the old position.
			switch (primType)
			{
				case primitiveType.TUBE_SEGMENT:
				case primitiveType.TORUS_SEGMENT:
					//coordinates of the old coordinate system
					x = sPt.x;
					y = sPt.y;
					z = sPt.z;
					//RT transformation
					pt.x = sPt.x;
					pt.y = sPt.y;
					pt.z = sPt.z;
					pt.inUse = true;
					// bPt stores the old local start point mapped through RT, so the object's
					// placement in the world is kept while its local coordinates move to the
					// origin.
					pt = RT.TransformCoord(pt);
					bPt.x = pt.x;
					bPt.y = pt.y;
					bPt.z = pt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					cPt.x = 0;
					cPt.y = -y;
					cPt.z = 0;

					primData.basisPt.x -= x;
					primData.basisPt.y -= y;
					primData.basisPt.z -= z;
					primData.topPt.x -= x;
					primData.topPt.y -= y;
					primData.topPt.z -= z;
					break;
				//-----------------------------------------------------------------------
				case primitiveType.TORUS_SEGMENT_2:
					//In this routine, we assume the torus segment remains in its ideal shape, like a singel
					//tube segment, whereas in matter of fact it will be bended by a center point shift. Because
					//2 segments of this type can be aligned sucessively such that they are curve circle with a constant radius,
					//we cannot obtain coordinates LOCALLY for a tube segment, and basically there exists no
					//such well-defined transformation. However we can still interpret the 'toPt' as the local
					//coordinate system independently for each single tube segment as in the case of a
					//normal tube segment. As soon as we move the now incomplete torus segments to the
					//origin, or apply an orther transformation, we have to fix the coordinates of the end point.
					//In this routine 'translateToOrigin()', we transform coordinates 'sPt.x/y/z' including the
					//center point of the torus segment to the origin, and apply this transformation also to
					//all coordinate points of the object except 'bPt' and 'sPt'. The transformation is also
					//applied to the knot points of link chains of geome objects of this type, see below.
					//coordinates of the old coordinate system
					x = sPt.x - cPt.x;
					y = sPt.y - cPt.y;
					z = sPt.z - cPt.z;
					//RT transformation
					pt.x = sPt.x;
					pt.y = sPt.y;
					pt.z = sPt.z;
					pt.inUse = true;
					pt = RT.TransformCoord(pt);
					// Unlike the plain segment case, the transformed point is added to bPt here
					// rather than replacing it.
					bPt.x += pt.x;
					bPt.y += pt.y;
					bPt.z += pt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					cPt.x = 0;
					cPt.y = -y;
					cPt.z = 0;

					primData.basisPt.x -= x;
					primData.basisPt.y -= y;
					primData.basisPt.z -= z;

					// topPt is shifted by the same offset in x, y and z as basisPt.
					primData.topPt.x -= x;
					primData.topPt.y -= y;
					primData.topPt.z -= z;
					// The link points of this object are shifted by the same offset, so that links
					// stay attached to the moved geometry. Only object-to-object links are
					// checked.
					if (Model.lastLink > 0)
					{
						// now the transformation is also applied to all coordinate points of a link chain
						// to which the object belongs.
						for(i=1; i<=Model.lastLink; i++)
						{
							if(Model.objK[i].class1 == objectClass.OBJECT & Model.objK[i].class2 == objectClass.OBJECT)
							{
								int obj1 = Model.objK[i].obj1;
								int obj2 = Model.objK[i].obj2;
								int link1 = Model.objK[i].link1;
								int link2 = Model.objK[i].link2;
								if(index() == obj1)
								{
									Model.objM[obj1].kPt[link1].x -= x;
									Model.objM[obj1].kPt[link1].y -= y;
									Model.objM[obj1].kPt[link1].z -= z;
								}
								else if(index() == obj2)
								{
									Model.objM[obj2].kPt[link2].x -= x;
									Model.objM[obj2].kPt[link2].y -= y;
									Model.objM[obj2].kPt[link2].z -= z;
								}
							}
						}
					}
					break;

				//-----------------------------------------------------------------------
				case primitiveType.CYLINDER:
				case primitiveType.TUBE:
				case primitiveType.CYLINDER_BEVELLED:
					//vector of the cylinder direction in all cases
					vz = primData.topPt.z - primData.basisPt.z;

					//middle point of cylinder with respect to z
					z = 0.5 * vz;
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = primData.basisPt.z + z;

					//coordinates of the old coordinates system
					x = sPt.x;
					y = sPt.y;
					z = sPt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					// bPt receives the local offset directly, with no RT transformation, unlike
					// the segment and cone cases.
					bPt.x += x;
					bPt.y += y;
					bPt.z += z;
					primData.basisPt.x -= x;
					primData.basisPt.y -= y;
					primData.basisPt.z -= z;
					primData.topPt.z -= x;
					primData.topPt.z -= y;
					primData.topPt.z -= z;
					break;
				//-----------------------------------------------------------------------
				case primitiveType.CONE:
					//coordinates of the old coordinate system
					x = sPt.x;
					y = sPt.y;
					z = sPt.z;
					//RT transformation
					pt.x = sPt.x;
					pt.y = sPt.y;
					pt.z = sPt.z;
					pt.inUse = true;
					pt = RT.TransformCoord(pt);
					bPt.x = pt.x;
					bPt.y = pt.y;
					bPt.z = pt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					cPt.x = 0;
					cPt.y = 0;
					cPt.z = -z;
					primData.basisPt.x -= x;
					primData.basisPt.y -= y;
					primData.basisPt.z -= z;
					primData.topPt.x -= x;
					primData.topPt.y -= y;
					primData.topPt.z -= z;
					break;
				//-----------------------------------------------------------------------
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
					//coordinates of the old coordinate system
					x = sPt.x;
					y = sPt.y;
					z = sPt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					bPt.x += x;
					bPt.y += y;
					bPt.z += z;

					els = primData.sectionLength;
					gIdx = primData.crossSectionIdx;	//index of appropriate connected gons from cross section list 'objCS[]'

					// Every point of the cross-section elements is shifted. Any element type other
					// than polygon or quad strip is reported and left unshifted.
					for (i=0; i<els; i++)
					{
						n = Model.objED[gIdx + i].elemLength;
						eIdx = Model.objED[gIdx + i].pDataIdx;
						switch (Model.objED[gIdx + i].elemType)
						{
							case elementType.POLYGON:
							case elementType.QUAD_STRIP:
								for (j=0; j<n; j++)
								{
									pt = Model.pData[eIdx + j];
									pt.x -= x;
									pt.y -= y;
									pt.z -= z;
									Model.pData[eIdx + j] = pt;
								}
								break;
							default:
								MessageBox.Show("error: unimplemented element type in function 'translateToOrigin()'?");
								break;
						}
					}
					break;
				//-----------------------------------------------------------------------
				case primitiveType.PRISM_LINE_ARC:
					//coordinates of the old coordinate system
					x = sPt.x;
					y = sPt.y;
					z = sPt.z;
					//translation
					sPt.x = 0;
					sPt.y = 0;
					sPt.z = 0;
					bPt.x += x;
					bPt.y += y;
					bPt.z += z;
					//contours
					kNr = primData.contourDataIdx;
					while (kNr > 0)
					{
						edIdx = Model.objCD[kNr].polygonDataIdx;
						while (edIdx > 0)
						{
							n = Model.objED[edIdx].elemLength;
							eIdx = Model.objED[edIdx].pDataIdx;
							switch (Model.objED[edIdx].elemType)
							{
								case elementType.POLYGON:
									for (j=0; j<n; j++)
									{
										pt = Model.pData[eIdx + j];
										pt.x -= x;
										pt.y -= y;
										pt.z -= z;
										pt.inUse = true;
										Model.pData[eIdx + j] = pt;
									}
									break;
								default:
									MessageBox.Show("error: unimplemented element type in function 'translateToOrigin()'?");
									break;
							}
							edIdx = Model.objED[edIdx].nextElemIdx;
						}
						kNr = Model.objCD[kNr].nextContour;
					}
					//gons
					kNr = primData.contourDataIdx;
					while (kNr > 0)
					{
						edIdx = Model.objCD[kNr].elemDataIdx;
						while (edIdx > 0)
						{
							n = Model.objED[edIdx].elemLength;
							eIdx = Model.objED[edIdx].pDataIdx;
							switch (Model.objED[edIdx].elemType)
							{
								// Points per element type: 2 for a line, 3 for an arc, and 1 for a
								// circle.
								case elementType.LINE:
									for (j=0; j<2; j++)
									{
										pt = Model.pData[eIdx + j];
										pt.x -= x;
										pt.y -= y;
										pt.z -= z;
										pt.inUse = true;
										Model.pData[eIdx + j] = pt;
									}
									break;
								case elementType.ARC:
								case elementType.ARC2:
									for (j=0; j<3; j++)
									{
										pt = Model.pData[eIdx + j];
										pt.x -= x;
										pt.y -= y;
										pt.z -= z;
										pt.inUse = true;
										Model.pData[eIdx + j] = pt;
									}
									break;
								case elementType.CIRCLE:
									for (j=0; j<1; j++)
									{
										pt = Model.pData[eIdx + j];
										pt.x -= x;
										pt.y -= y;
										pt.z -= z;
										pt.inUse = true;
										Model.pData[eIdx + j] = pt;
									}
									break;
								default:
									MessageBox.Show("error: unimplemented element type in function 'translateToOrigin()'?");
									break;
							}
							edIdx = Model.objED[edIdx].nextElemIdx;
						}
						kNr = Model.objCD[kNr].nextContour;
					}
					break;
				//-----------------------------------------------------------------------
				case primitiveType.SPHERE:
					break;
				case primitiveType.CUBOID:
					break;
				case primitiveType.ROTATIONAL_C:
					break;
				case primitiveType.ROTATIONAL_P:
					break;
				case primitiveType.ROTATIONAL_LA:
					break;
				case primitiveType.TORUS:
					break;
				default:
					MessageBox.Show("error: unimplemented object type in function 'translateToOrigin()'?");
					break;
			}
		}
		
		//===================================================================================
		public bool hasFixObjInLinkChain()
		/*
		 * determines for a given object, if there is a fix object within the link chain
		 */
		//-----------------------------------------------------------------------------------
		{
			bool notSettledYet;
			// flag if there is at least one fix object in a link chain with given object 'this'
			bool res;
			bool el_fix;
			int i;
			int idx1, idx2, class1, class2;
			int lastLink;

			lastLink = Model.lastLink;

			if (lastLink <= 0)
			{  
				return false;
			}

			//we first check if there is a fix object at all
			el_fix = false;
			// Quick exit: with no fix object anywhere in the model, no chain can contain one.
			for (i=1; i<=Model.lastMicrobe; i++)
			{
				if (Model.objM[i].fix == true)
				{
					el_fix = true;
					break;
				}
			}

			//if we have not found a fix object at all, we can exit here
			if(!el_fix)
			{
				return false;
			}

			//let's go
			notSettledYet = false;
			res = false;

			// first, we clear flags for the selection of objects as atomic groups
			for (i=1; i<=Model.lastMicrobe; i++)
			{
				Model.objM[i].selected_asGroup = false;
			}

			// The search starts from this object.
			this.selected_asGroup = true;

			// Fixed-point search over the links. Each pass spreads the group flag from flagged
			// objects to their unflagged linked neighbours, and the loop repeats until a whole
			// pass changes nothing.
			while (notSettledYet == false)
			{
				// This is set back to false only when a new object joins the group. Finding a fix
				// object sets it to true and does not start another pass.
				notSettledYet = true;
				// loop over all links
				for (i=1; i<=lastLink; i++)
				{
					// active?
					if (Model.objK[i].inUse == true)
					{
						idx1 = Model.objK[i].obj1;
						idx2 = Model.objK[i].obj2;
						class1 = (int)Model.objK[i].class1;
						class2 = (int)Model.objK[i].class2;

						switch (class1)
						{
								//--------------------------------------------------------------
							case (int)objectClass.OBJECT:
								// A fix object is reported but not flagged, so the search does not
								// spread through it to the objects behind it.
								if (Model.objM[idx1].selected_asGroup == true)
								{
									//selected_asGroup flag is set for links in the link chain: routine ready?
									if (class2 == (int) objectClass.OBJECT)
									{
										if (Model.objM[idx2].selected_asGroup != true)
										{
											//selected_asGroup flag is not set for links in the link chain
											if (Model.objM[idx2].fix == true)
											{
												notSettledYet = true;
												res = true;
											}
											else
											{
												//selected_asGroup flag is set for links in the link chain
												Model.objM[idx2].selected_asGroup = true;
												notSettledYet = false;
											}
										}
									}
										//--------------------------------------------------------------
									else if (class2 == (int) objectClass.FACE_NORMAL)
									{
										//nothing to do, only a normal vector can be attached here
									}
										//--------------------------------------------------------------
									else
									{
										MessageBox.Show("error: unimplemented type in function 'hasFixObjInLinkChain()'?");
									}
								}
								break;
								//--------------------------------------------------------------
						}

						switch (class2)
						{
								//--------------------------------------------------------------
							case (int) objectClass.OBJECT:
								if (Model.objM[idx2].selected_asGroup == true)
								{
									//selected_asGroup flag is set for links in the link chain: routine ready?
									if(class1 == (int) objectClass.OBJECT)
									{
										if(Model.objM[idx1].selected_asGroup != true)
										{
											//selected_asGroup flag is not set for links in the link chain
											if(Model.objM[idx1].fix == true)
											{
												notSettledYet = true;
												res = true;
											}
											else
											{
												//selected_asGroup flag is set for links in the link chain
												Model.objM[idx1].selected_asGroup = true;
												notSettledYet = false;
											}
										}
									}
										//--------------------------------------------------------------
									else if (class1 == (int) objectClass.FACE_NORMAL)
									{
										//nothing to do, only a normal vector can be attached here
									}
										//--------------------------------------------------------------
									else
									{
										MessageBox.Show("error: unimplemented type in function 'hasFixObjInLinkChain()'?");
									}
								}
								break;
								//--------------------------------------------------------------
						}
					}
				}
			}
			return res;
		}

		//===================================================================================
		public bool getRotPt_FixObjInLinkChain(out ext3D rotPt)
		/*
		 * determines  rotation point if a fix object is within the link chain
		 */
		//-----------------------------------------------------------------------------------
		{
			// rotPt defaults to the origin, which is also what is returned when no fix point is
			// found.
			rotPt.x = 0;
			rotPt.y = 0;
			rotPt.z = 0;
			rotPt.inUse = true;

			bool notSettledYet;
			// flag if there is at least one fix object in a link chain with given object 'this'
			bool res;
			int lastLink;
			int i, idx1, idx2;
			int class1, class2;
			ext3D pt, vec;

			lastLink = Model.lastLink;

			if(lastLink <= 0)
			{  
				return false;
			}

			notSettledYet = false;
			res = false;

			// first, we clear flags for the selection of objects as atomic groups
			for (i=1; i<=Model.lastMicrobe; i++)
			{
				Model.objM[i].selected_asGroup = false;
			}

			this.selected_asGroup = true;

			pt.x = 0;
			pt.y = 0;
			pt.z = 0;
			pt.inUse = true;

			vec.x = 0;
			vec.y = 0;
			vec.z = 0;
			vec.inUse = true;

			// Same chain search as in hasFixObjInLinkChain(). Each hit overwrites rotPt, so the
			// last link found across all passes decides the result.
			while (notSettledYet == false)
			{
				notSettledYet = true;
				// loop over all links
				for (i=1; i<=lastLink; i++)
				{
					// active?
					if (Model.objK[i].inUse == true)
					{
						idx1 = Model.objK[i].obj1;
						idx2 = Model.objK[i].obj2;
						class1 = (int)Model.objK[i].class1;
						class2 = (int)Model.objK[i].class2;

						switch (class1)
						{
								//--------------------------------------------------------------
							case (int)objectClass.OBJECT:
								if (Model.objM[idx1].selected_asGroup == true)
								{
									//selected_asGroup flag is set for links in the link chain: routine ready?
									if (class2 == (int) objectClass.OBJECT)
									{
										if (Model.objM[idx2].selected_asGroup != true)
										{
											//selected_asGroup flag is not set for links in the link chain
											if (Model.objM[idx2].fix == true)
											{
												res = true;
												// The rotation point is the coordinate of the link
												// that joins the chain to the fix object.
												Model.objK[i].Coord(ref pt, ref vec);
												rotPt = pt;
											}
											else
											{
												//selected_asGroup flag is set for links in the link chain
												Model.objM[idx2].selected_asGroup = true;
												notSettledYet = false;
											}
										}
									}
										//--------------------------------------------------------------
									else if (class2 == (int) objectClass.FACE_NORMAL)
									{
										res = true;
										rotPt = Model.objF[idx2].bPt;
									}
										//--------------------------------------------------------------
									else
									{
										MessageBox.Show("error: unimplemented type in function 'hasFixObjInLinkChain()'?");
									}
								}
								break;
								//--------------------------------------------------------------
						}

						switch (class2)
						{
								//--------------------------------------------------------------
							case (int) objectClass.OBJECT:
								if (Model.objM[idx2].selected_asGroup == true)
								{
									//selected_asGroup flag is set for links in the link chain: routine ready?
									if(class1 == (int) objectClass.OBJECT)
									{
										if(Model.objM[idx1].selected_asGroup != true)
										{
											//selected_asGroup flag is not set for links in the link chain
											if(Model.objM[idx1].fix == true)
											{
												res = true;
												Model.objK[i].Coord(ref pt, ref vec);
												rotPt = pt;
											}
											else
											{
												//selected_asGroup flag is set for links in the link chain
												Model.objM[idx1].selected_asGroup = true;
												notSettledYet = false;
											}
										}
									}
										//--------------------------------------------------------------
									else if (class1 == (int) objectClass.FACE_NORMAL)
									{
										res = true;
										rotPt = Model.objF[idx1].bPt;
									}
										//--------------------------------------------------------------
									else
									{
										MessageBox.Show("error: unimplemented type in function 'hasFixObjInLinkChain()'?");
									}
								}
								break;
								//--------------------------------------------------------------
						}
					}
				}
			}
			return res;
		}

		//===================================================================================
		public void SetIntermediateSections(double fac1, double fac2)
		//-----------------------------------------------------------------------------------
		{
		}

		//===================================================================================
		public void ChangeSurfaceOrientation()
		/*
		 * 'primType' must be 'GRID4', otherwise nothing is done
		 */
		//-----------------------------------------------------------------------------------
		{
			int i, j;
			int g, nx, ny;
			ext3D pt;
			ext3D pt2;

			switch (primType)
			{
				case primitiveType.GRID4:
					g = gridDataIdx;
					nx = Model.objGD[g].nx;
					ny = Model.objGD[g].ny;

					// One normal per grid cell, so (nx-1) x (ny-1) entries. Each tip pt2 is
					// mirrored through its base pt1, which turns the normal around while keeping
					// its length.
					for (j = 0; j < ny - 1; j++)
					{
						for (i = 0; i < nx - 1; i++)
						{
							pt = Model.objGD[g].normalVec[j, i].pt1;
							pt2 = Model.objGD[g].normalVec[j, i].pt2;
							Model.objGD[g].normalVec[j, i].pt2.x = pt.x * 2 - pt2.x;
							Model.objGD[g].normalVec[j, i].pt2.y = pt.y * 2 - pt2.y;
							Model.objGD[g].normalVec[j, i].pt2.z = pt.z * 2 - pt2.z;
						}
					}
					break;
			}
		}

		//===================================================================================
		public bool Bevel(macro_code_parameter mode, double dr)
		//-----------------------------------------------------------------------------------
		{
			// Only plain cylinders can be bevelled. A mode other than facet or round leaves the
			// object unchanged but still returns true.
			switch(primType)
			{
				case primitiveType.CYLINDER:
					break;
				default:
					MessageBox.Show("error: the method 'Bevel()' works with cylinders only so far.");
					return false;
			}

			switch(mode)
			{
				case macro_code_parameter.MACRO_FACET:
					primType = primitiveType.CYLINDER_BEVELLED;
					// The inner radius is the outer radius minus the bevel width. Example: radius
					// 5, dr 1 gives 4. A dr at or above the radius gives a radius2 of zero or
					// below.
					primData.radius2 = primData.radius - dr;
					objProperty = objectProperty.BEVEL_MODE_FACET;
					break;
				case macro_code_parameter.MACRO_ROUND:
					primType = primitiveType.CYLINDER_BEVELLED;
					primData.radius2  = primData.radius - dr;
					objProperty = objectProperty.BEVEL_MODE_ROUND;
					break;
			}
			return true;
		}
	
		//===================================================================================
		public bool setThickness(int oNr, double thickness)
		/*
		 * thickness: hight of the rib in mm
		 */
		//-----------------------------------------------------------------------------------
		{
			primitiveType type;
			int polyNr, eIdx, gIdx, elemNr;
			int i, polygonDataNr;
			double hh;
			ext3D pt;
			int contourCount;

			contourCount = 0;
			// z is taken as the rib height coordinate
			hh = 0.5 * thickness;
			type = Model.objM[oNr].primType;
			switch(type)
			{
				case primitiveType.PRISM_LINE_ARC:
					polyNr = Model.objM[oNr].primData.contourDataIdx;
					// loop over all contours
					while(polyNr > 0)
					{
						contourCount++;
						// now set the x-y values localy:
						eIdx = Model.objCD[polyNr].elemDataIdx;
						while(eIdx > 0)
						{
							gIdx = Model.objED[eIdx].pDataIdx;
							elemNr = Model.objED[eIdx].elemLength;
							for(i=0; i<elemNr; i++)
							{
								pt.x = Model.pData[gIdx + i].x;
								pt.y = Model.pData[gIdx + i].y;
								// Contours alternate between the faces: the 1st, 3rd and later odd
								// contours go to z = +thickness/2, and the even ones to z =
								// -thickness/2. Example: thickness 2 gives z = ±1.
								if(contourCount % 2 == 1)
								{
									pt.z = hh;
								}
								else
								{
									pt.z = - hh;
								}
								pt.inUse = true;
								Model.pData[gIdx + i] = pt;
							}
							eIdx = Model.objED[eIdx].nextElemIdx;
						}
						// The contour's polygon points are moved to the same z as its elements, so
						// the outline matches the element data.
						polygonDataNr = Model.objCD[polyNr].polygonDataIdx;
						eIdx = Model.objED[polygonDataNr].pDataIdx;
						elemNr = Model.objED[polygonDataNr].elemLength;
						for(i=0; i<elemNr; i++)
						{
							pt.x = Model.pData[eIdx + i].x;
							pt.y = Model.pData[eIdx + i].y;
							if(contourCount % 2 == 1)
							{
								pt.z = hh;
							}
							else
							{
								pt.z = - hh;
							}
							pt.inUse = true;
							Model.pData[eIdx + i] = pt;
						}
						polyNr = Model.objCD[polyNr].nextContour;
					}
					break;
				default:
					MessageBox.Show("error: unimplemented case in function 'objM[].setThickness()");
					break;
			}
			// The result is true even when the type is unsupported and only the error message was
			// shown.
			return true;
		}

		//===================================================================================
		public double getPercentualStrainLimit()
		//-----------------------------------------------------------------------------------
		{
			int i;
			int idx;
			int obj1, obj2;
			double erg;

			erg = 0;
			idx = index();
			for(i=1; i<=Model.lastLink; i++)
			{
				objectClass class1 = Model.objK[i].class1;
				objectClass class2 = Model.objK[i].class2;
				if(class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
				{
					obj1 = Model.objK[i].obj1;
					obj2 = Model.objK[i].obj2;
					// The first qualifying link returns its critical strain. Links without a
					// limit, or with a strength of zero or less, are skipped. The result is 0 when
					// none match.
					if(obj1 == idx || obj2 == idx)
					{
						if(!Model.objK[i].strengthUnlimited)
						{
							if(Model.objK[i].strength > 0)
							{
								erg = Model.objK[i].criticalStrain;
								return erg;
							}
						}
					}
				}
			}
			return 0;
		}
		//===================================================================================
		public void setMaterialParameters(int mode, int oNr, int gNr, int idx)
		/*
		 * setMaterialParamters() takes effect only for links, which belong to the specified
		 * material group 'gNr'
		 * mode = 1: material group
		 * mode = 2: super material group
		 */
		//-----------------------------------------------------------------------------------
		{
			int i;
			int obj1, obj2;
			bool b;

			// A gNr of zero or below means the group is taken from object oNr, depending on the
			// mode. With any mode other than 1 or 2 no link matches, so nothing changes.
			if(gNr <= 0)
			{
				if(mode == 1)
				{
					gNr = Model.objM[oNr].objGroupNr;
				}
				if(mode == 2)
				{
					gNr = Model.objM[oNr].objGroupNr_S1;
				}
			}

			for(i=1; i<=Model.lastLink; i++)
			{
				objectClass class1 = Model.objK[i].class1;
				objectClass class2 = Model.objK[i].class2;
				if(class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
				{
					obj1 = Model.objK[i].obj1;
					obj2 = Model.objK[i].obj2;
					b = false;

					// Both ends of a link must belong to the group. A link that crosses into
					// another group keeps its parameters.
					if(mode == 1 && Model.objM[obj1].objGroupNr == gNr && Model.objM[obj2].objGroupNr == gNr)
					{
						b = true;
					}
					if(mode == 2 && Model.objM[obj1].objGroupNr_S1 == gNr && Model.objM[obj2].objGroupNr_S1 == gNr)
					{
						b = true;
					}
					if(b == true)
					{
						Model.objK[i].matParamIdx = idx;
					}
				}
			}
		}

		//===================================================================================
		public void setEmodul_Group_autoFactor(double E, int grNr)
		/*
		 * Determines a unique value of E-modul for a specified microbe (usually in the electrode
		 * group) and further available objects in the link chain belonging
		 * to the object group of the microbe
		 */
		//-----------------------------------------------------------------------------------
		{
			int k;
			int class1, class2;
			bool first;

			first = false;
			// Only the first active normal link between two microbes that touches this object is
			// passed on. The link itself applies the value to the group.
			for(k = 1; k <= Model.lastLink && first == false; k++)
			{
				if(Model.objK[k].inUse == true && Model.objK[k].lType == linkType.NORMAL)
				{
					class1 = (int)(Model.objK[k].class1);
					class2 = (int)(Model.objK[k].class2);
					if(class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
					{
						int obj1 = Model.objK[k].obj1;
						int obj2 = Model.objK[k].obj2;

						if(Model.objM[obj1].objType == objectType.MICROBE && Model.objM[obj2].objType == objectType.MICROBE)
						{
							// consider only links which contain the current active electrode
							if(obj1 == index() || obj2 == index())
							{
								int idx = k;
								first = true;
								Model.objK[idx].setEmodul_Group_autoFactor(E, grNr);
							}
						}
					}
				}
			}
		}
		//===================================================================================
		public void setEmodul_SuperGroup_autoFac(double E, int grNr)
		/*
		 * Determines a unique value of E-modul for a specified microbe (usually in the electrode
		 * group) and further available objects in the link chain belonging
		 * to the object group of the microbe
		 */
		//-----------------------------------------------------------------------------------
		{
			int k;
			int class1, class2;
			bool first;

			first = false;
			for(k = 1; k <= Model.lastLink && first == false; k++)
			{
				if(Model.objK[k].inUse == true && Model.objK[k].lType == linkType.NORMAL)
				{
					class1 = (int)(Model.objK[k].class1);
					class2 = (int)(Model.objK[k].class2);
					if(class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
					{
						int obj1 = Model.objK[k].obj1;
						int obj2 = Model.objK[k].obj2;

						if(Model.objM[obj1].objType == objectType.MICROBE && Model.objM[obj2].objType == objectType.MICROBE)
						{
							// consider only links which contain the current active electrode
							if(obj1 == index() || obj2 == index())
							{
								int idx = k;
								first = true;
								Model.objK[idx].setEmodul_SuperGroup_autoFac(E, grNr);
							}
						}
					}
				}
			}
		}
		//===================================================================================
		public bool SetEmodul_Default(int kNr, double fac)
		/*
		 * Determines the e-modul of both linked microbes from the link constant, the lengths
		 * and the cross section areas of both microbes in the main direction of the link.
		 */
		//-----------------------------------------------------------------------------------
		{
			double r,s;
			ext3D d;
			bool t1,t2;
			double len1,len2,area1,area2,sw;
			int	z,obj1,obj2;
			objectClass class1, class2;

			//get link data
			class1 = Model.objK[kNr].class1;
			class2 = Model.objK[kNr].class2;	
			obj1 = Model.objK[kNr].obj1;
			obj2 = Model.objK[kNr].obj2;

			//currently, this method works with microbe -> microbe only, because of some risks, if the
			//link shifting mechanism moves a microbe, which is linked to an electrode.
			if (class1 != objectClass.OBJECT || class2 != objectClass.OBJECT)
			{
				MessageBox.Show("Only objects are allowed in function SetEmodul_Default()","Error", MessageBoxButtons.OK);
				return false;
			}

			//some inits
			ext3D pt0;
			pt0.x = 0;
			pt0.y = 0;
			pt0.z = 0;
			pt0.inUse = true;

			ext3D ptr;
			ptr.x = Model.objM[obj2].bPt.x - Model.objM[obj1].bPt.x;
			ptr.y = Model.objM[obj2].bPt.y - Model.objM[obj1].bPt.y;
			ptr.z = Model.objM[obj2].bPt.z - Model.objM[obj1].bPt.z;
			ptr.inUse = true;
			// zero-based transformation
			ptr = Model.objM[obj1].RT_INV.TransformCoord(ptr);
			sw = Model.calc3D.Distance_Point_Point(pt0, ptr);

			//the direction of the link corresponds approximatly to a coordinate axes: for obj1 and/or obj2
			d.x = System.Math.Abs(pt0.x - ptr.x);
			d.y = System.Math.Abs(pt0.y - ptr.y);
			d.z = System.Math.Abs(pt0.z - ptr.z);
			t1 = t2 = false;
			len1 = len2 = 0;
			area1 = area2 = 0;
			z = 1;
			// Axis choice: 1 = x, 2 = y, 3 = z, picked by the largest absolute component of the
			// link vector. Ties keep the earlier axis, so equal x and y stay with x.
			if(d.y > d.x && d.y > d.z)
			{
				z = 2;
			}
			if(d.z > d.x && d.z > d.y)
			{
				z = 3;
			}

			// some rules are specified for prisms
			switch(Model.objM[obj1].primType)
			{
				case primitiveType.CYLINDER:
				case primitiveType.TUBE:
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
				case primitiveType.ROTATIONAL_LA:
				case primitiveType.TUBE_SEGMENT:
				case primitiveType.PRISM_LINE_ARC:
				case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS:
				case primitiveType.CYLINDER_BEVELLED:
				case primitiveType.TORUS_SEGMENT_2:
					z = 3;
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SPHERE:
					z = 3;
					break;
				//----------------------------------------------------------------------------
				case primitiveType.CUBOID:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_C_CONST:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_C_LIN:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.GRID4:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_LA:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.TUBE_SURFACE:
					break;
				//----------------------------------------------------------------------------
			}
			switch(Model.objM[obj2].primType)
			{
				case primitiveType.CYLINDER:
				case primitiveType.TUBE:
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
				case primitiveType.ROTATIONAL_LA:
				case primitiveType.TUBE_SEGMENT:
				case primitiveType.PRISM_LINE_ARC:
				case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS:
				case primitiveType.CYLINDER_BEVELLED:
				case primitiveType.TORUS_SEGMENT_2:
					z = 3;
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SPHERE:
					z = 3;
					break;
				//----------------------------------------------------------------------------
				case primitiveType.CUBOID:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_C_CONST:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_C_LIN:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.GRID4:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.SWEEP_LA:
					break;
				//----------------------------------------------------------------------------
				case primitiveType.TUBE_SURFACE:
					break;
				//----------------------------------------------------------------------------
			}

			// The axis chosen from the link direction is overridden to 3 whenever either object is
			// one of the listed primitive types, so the axis test only decides the result when
			// both objects fall outside those lists.
			switch(z)
			{
				//---------------------------------------------------------------------------
				case 1:	//x-direction: normal to y-z-plane
					switch(Model.objM[obj1].primType)
					{
						case primitiveType.CUBOID:
							len1 = sw;
							area1 = Model.objM[obj1].primData.size.z * Model.objM[obj1].primData.size.y;
							t1 = true;
							break;
						case primitiveType.SPHERE:
							len1 = sw;
							area1 = Model.objM[obj1].objSize * Model.objM[obj1].objSize * System.Math.PI;
							t1 = true;
							break;
					}
					switch(Model.objM[obj2].primType)
					{
						case primitiveType.CUBOID:
							len2 = sw;
							area2 = Model.objM[obj2].primData.size.z * Model.objM[obj2].primData.size.y;
							t2 = true;
							break;
						case primitiveType.SPHERE:
							len2 = sw;
							// This area is computed from obj1's objSize, not obj2's.
							area2 = Model.objM[obj1].objSize * Model.objM[obj1].objSize * System.Math.PI;
							t2 = true;
							break;
					}
					break;
				//---------------------------------------------------------------------------
				case 2:	//y-direction: normal to x-z-plane
					switch(Model.objM[obj1].primType)
					{
						case primitiveType.CUBOID:
							len1 = sw;
							area1 = Model.objM[obj1].primData.size.x * Model.objM[obj1].primData.size.z;
							t1 = true;
							break;
					}
					switch(Model.objM[obj2].primType)
					{
						case primitiveType.CUBOID:
							len2 = sw;
							area2 = Model.objM[obj2].primData.size.x * Model.objM[obj2].primData.size.z;
							t2 = true;
							break;
					}
					break;
				//---------------------------------------------------------------------------
				case 3:	//z-direction: normal to x-y-plane
					switch(Model.objM[obj1].primType)
					{
						case primitiveType.SPHERE:
							len1 = sw;
							area1 = Model.objM[obj1].objSize * Model.objM[obj1].objSize * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.CYLINDER:
						case primitiveType.CYLINDER_BEVELLED:
							len1 = sw;
							r = Model.objM[obj1].primData.radius;
							area1 = r * r * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.TUBE:
						case primitiveType.TUBE_SEGMENT:
							len1 = sw;
							r = Model.objM[obj1].primData.radius;
							s = Model.objM[obj1].primData.radius2;
							// Ring area of a tube. This is only positive while radius2 is smaller
							// than radius.
							area1 = (r * r - s * s) * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.CONE:
						case primitiveType.FRUSTUM:
							len1 = sw;
							r = Model.objM[obj1].primData.radius;
							s = Model.objM[obj1].primData.radius2;
							// Cones and frustums use the mean of the two end circle areas.
							// Example: r = 2, s = 0 gives 0.5 * 4 * PI = 2 * PI.
							area1 = 0.5 * (r * r + s * s) * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.CUBOID:
							len1 = sw;
							area1 = Model.objM[obj1].primData.size.x * Model.objM[obj1].primData.size.y;
							t1 = true;
							break;
						case primitiveType.PRISM:
						case primitiveType.PRISM_QUAD_STRIP:
						case primitiveType.PRISM_LINE_ARC:
							len1 = sw;
							area1 = Model.objM[obj1].GetCrosssectionArea();
							t1 = true;
							break;
						case primitiveType.TORUS_SEGMENT:
						case primitiveType.TORUS_SEGMENT_2:
							r = Model.objM[obj1].primData.radius;
							s = Model.objM[obj1].primData.radius2;
							// For torus segments the length is the arc length r * sweepAngle, so
							// sweepAngle is used as a radian value. Example: r = 10, sweepAngle =
							// 1.5 gives 15.
							len1 = r * Model.objM[obj1].primData.sweepAngle;
							area1 = s * s * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.TORUS:
							r = Model.objM[obj1].primData.radius;
							s = Model.objM[obj1].primData.radius2;
							// For a full torus the length is taken as half the circumference, r *
							// PI.
							len1 = r * System.Math.PI;
							area1 = s * s * System.Math.PI;
							t1 = true;
							break;
						case primitiveType.ROTATIONAL_LA:
							// Rotational line-arc objects contribute unit length and unit area, so
							// they take no part in scaling the result.
							len1 = 1;
							area1 = 1;
							t1 = true;
							break;
					}
					switch(Model.objM[obj2].primType)
					{
						case primitiveType.SPHERE:
							len2 = sw;
							area2 = Model.objM[obj2].objSize * Model.objM[obj2].objSize * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.CYLINDER:
						case primitiveType.CYLINDER_BEVELLED:
							len2 = sw;
							s = Model.objM[obj2].primData.radius;
							area2 = s * s * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.TUBE:
						case primitiveType.TUBE_SEGMENT:
							len2 = sw;
							r = Model.objM[obj2].primData.radius;
							s = Model.objM[obj2].primData.radius2;
							area2 = (r * r - s * s) * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.CONE:
						case primitiveType.FRUSTUM:
							len2 = sw;
							r = Model.objM[obj2].primData.radius;
							s = Model.objM[obj2].primData.radius2;
							area2 = 0.5 * (r * r + s * s) * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.CUBOID:
							len2 = sw;
							area2 = Model.objM[obj2].primData.size.x * Model.objM[obj2].primData.size.y;
							t2 = true;
							break;
						case primitiveType.PRISM:
						case primitiveType.PRISM_QUAD_STRIP:
						case primitiveType.PRISM_LINE_ARC:
							len2 = sw;
							area2 = Model.objM[obj2].GetCrosssectionArea();
							t2 = true;
							break;
						case primitiveType.TORUS_SEGMENT:
						case primitiveType.TORUS_SEGMENT_2:
							r = Model.objM[obj2].primData.radius;
							s = Model.objM[obj2].primData.radius2;
							len2 = r * Model.objM[obj2].primData.sweepAngle;
							area2 = s * s * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.TORUS:
							r = Model.objM[obj2].primData.radius;
							s = Model.objM[obj2].primData.radius2;
							len2 = r * System.Math.PI;
							area2 = s * s * System.Math.PI;
							t2 = true;
							break;
						case primitiveType.ROTATIONAL_LA:
							len2 = 1;
							area2 = 1;
							t2 = true;
							break;
					}
					break;
				//---------------------------------------------------------------------------
			}

			// Both objects must have produced a length and an area; any primitive type not handled
			// for the chosen axis ends in the error message and leaves both moduli untouched.
			if(t1 == true && t2 == true)
			{
				//get e-moduls of both microbes
				double emod = Model.objK[kNr].kc * (len1 + len2) /(fac * (area1 + area2));
				Model.objM[obj1].Emodul = emod;
				Model.objM[obj2].Emodul = emod;
			}
			else
			{
				MessageBox.Show("unimplemented case in function SetEmodul_Default()","Error", MessageBoxButtons.OK);
				return false;
			}
			return true;
		}
	}
}
