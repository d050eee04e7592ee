/*
 * Sets the load limits of links from a target force or a target stress, using the cross-section
 * area of the linked object that belongs to a chosen group. Link_setStrength_1 works on this one
 * link: it picks the matching end object, derives area, stress and force, then writes strength,
 * strength_0, strain_0, strength_max and strengthSpecific together. Link_setStrength_Ultimate
 * walks every link in Model.objK from 1 to Model.lastLink and writes only strength_max. It splits
 * the value among link functions CTR120_* and EXCL120_*. Both read shared model tables (objM,
 * objED, objCD, pData) and report problems through message boxes instead of exceptions.
 */
namespace sonar
{
	using System;
	using System.Windows.Forms;

	public partial class Link
	{
        /// <summary>
        /// calc_mode picks how value is read: 3002 means a target force and 3234 means a stress.
        /// grp_mode picks which group field is compared with gNr: objGroupNr for 1, objGroupNr_S1
        /// for 2. fac scales the resulting force, and exactly 0.25 switches to the radial rule
        /// further down. If neither end object matches the group, the link's fields are left as
        /// they were.
        /// </summary>
        public void Link_setStrength_1(int grp_mode, int gNr, int calc_mode,
			double value, double fac )
		{
			int a, obj_1, obj_2;
			double area, 
				d, r,
				A, B;
			double x1, y1, x2, y2;
			double force;
			// Stays 0 when the shape yields no area, such as TORUS or an unsupported shape.
			double strength_specific = 0.0;

			force = 0.0;
			strength_specific = 0.0;

            // This is only a warning and execution goes on. With fac 0 the final strength becomes
            // 0 * force = 0, and so do strength_0 and strength_max.
            if (fac == 0)
            {
                MessageBox.Show("function Link_setStrength_1() -> parameter fac = 0 ?\n-> link strength = 0 ?\n-> " +
                    "maybe you missed the parameter 'fac' in a macro command?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

			switch( calc_mode )
			{
				case 3002:    // value: target link force
                    index();
                    // 0 means no end matched. Object indices start at 1, so a 0 here skips the
                    // whole calculation. The obj1 test comes before obj2, so when both ends are in
                    // the group, obj1 is used.
                    obj_1 = 0;
                    if ((grp_mode == 1) && Model.objM[this.obj1].objGroupNr == gNr)
                    {
                        obj_1 = this.obj1;
                    }
                    else if ((grp_mode == 1) && Model.objM[this.obj2].objGroupNr == gNr)
                    {
                        obj_1 = this.obj2;
                    }
                    else if ((grp_mode == 2) && Model.objM[this.obj1].objGroupNr_S1 == gNr)
                    {
                        obj_1 = this.obj1;
                    }
                    else if ((grp_mode == 2) && Model.objM[this.obj2].objGroupNr_S1 == gNr)
                    {
                        obj_1 = this.obj2;
                    }

                    if (obj_1 > 0)
					{
						// Each shape gives a cross-section area: cylinder pi*r², tube pi*(radius²
						// − radius2²), cuboid size.x*size.y, torus segments pi*radius2².
						switch( Model.objM[ obj_1 ].primType )
						{
							case primitiveType.CYLINDER:
								r = Model.objM[ obj_1 ].primData.radius;
								area = r * r * Math.PI;
								// Stress is force divided by area. For example, r = 2 gives area
								// 12.566, and value 100 gives a stress of about 7.96.
								strength_specific = (double)(value) / area;
							break;
							case primitiveType.TUBE:
								r = Model.objM[ obj_1 ].primData.radius;
								d = Model.objM[ obj_1 ].primData.radius2;
								area = (r * r - d*d) * Math.PI;
								strength_specific = (double)(value) / area;
							break;
							case primitiveType.CUBOID:
								x1 = Model.objM[ obj_1 ].primData.size.x;
								y1 = Model.objM[ obj_1 ].primData.size.y;
								area = x1 * y1;
								strength_specific = (double)(value) / area;
							break;
							case primitiveType.TORUS_SEGMENT:
                            case primitiveType.TORUS_SEGMENT_2:
                                r = Model.objM[obj_1].primData.radius2;
								area = r * r * Math.PI;
								strength_specific = (double)(value) / area;
							break;
							case primitiveType.PRISM:
                                // The prism's cross-section is looked up in objED through
                                // crossSectionIdx. Only POLYGON elements are handled.
                                int csIdx = Model.objM[obj_1].primData.crossSectionIdx;
                                elementType et1 = Model.objED[csIdx].elemType;
								if( et1 == elementType.POLYGON)
								{
									int pDataIdx = Model.objED[ csIdx ].pDataIdx;
									int depth = Model.objED[ csIdx].elemLength;
									area = 0.0;
									// Accumulates the shoelace cross products of consecutive
									// vertices. Because each step reads point a+1, elemLength+1
									// points are read from pData starting at pDataIdx.
									for( a = 0 ; a < depth ; a++ )
									{
										x1 = Model.pData[ pDataIdx + a].x;
										y1 = Model.pData[ pDataIdx + a].y;
										x2 = Model.pData[ pDataIdx + a+1].x;
										y2 = Model.pData[ pDataIdx + a+1].y;
										area += (x1 * y2 - x2 * y1);
									}
									strength_specific = (double)(value) / area;
								}
								else
								{
									MessageBox.Show("unexpected element type in function 'Link_setStrength_1()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							break;
							case primitiveType.PRISM_LINE_ARC:
                                // PRISM_LINE_ARC reaches its polygon indirectly: contourDataIdx
                                // selects an objCD record, and that record's polygonDataIdx
                                // selects the objED element. After that it works like PRISM.
                                int curveIdx = Model.objM[obj_1].primData.contourDataIdx;
                                csIdx = Model.objCD[ curveIdx ].polygonDataIdx;
								et1 = Model.objED[ csIdx ].elemType;
								if( et1 == elementType.POLYGON)
								{
									int pDataIdx = Model.objED[ csIdx ].pDataIdx;
									int depth = Model.objED[ csIdx].elemLength;
									area = 0.0;
									for( a = 0 ; a < depth ; a++ )
									{
										x1 = Model.pData[ pDataIdx + a].x;
										y1 = Model.pData[ pDataIdx + a].y;
										x2 = Model.pData[ pDataIdx + a+1].x;
										y2 = Model.pData[ pDataIdx + a+1].y;
										area += (x1 * y2 - x2 * y1);
									}
									strength_specific = (double)(value) / area;
								}
								else
								{
									MessageBox.Show("unexpected element type in function 'Link_setStrength_1()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							break;
							// TORUS leaves strength_specific at 0 without any message.
							case primitiveType.TORUS:
							break;
                            case primitiveType.CYLINDER_BEVELLED:
							// Bevelled cylinders and unlisted shapes warn and zero the specific
							// value. The strength below is still set, because force does not
							// depend on the area in this mode.
							default:
								MessageBox.Show("unimplemented case in function 'Link_setStrength_1()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
								strength_specific = 0.0;
							break;
						}
					    // In force mode the target is used as the force directly, so the shape
					    // affects only strengthSpecific.
					    force = value;

                        // Exact equality with 0.25 swaps plain scaling for a radial rule: 0.4 or
                        // 0.2 of the force. Which one depends on how far the attachment point lies
                        // from the axis. This branch checks the link's own obj1 and obj2, not the
                        // group-matched end.
                        if (fac == 0.25)
                        {
                            B = 0.4;
                            A = 0.2;

                            obj_1 = this.obj1;
                            obj_2 = this.obj2;

                            // Checks whether obj1 is a cylinder to decide whether the distance is measured on
                            // obj1 at link1 or on obj2 at link2.
                            if (Model.objM[obj_1].primType == primitiveType.CYLINDER)
                            {
                                // kPt[link1] is obj1's attachment point for this link. The second
                                // point differs only in x and y, which are zeroed, so dr depends
                                // only on the in-plane offset. dr is stored on the link.
                                ext3D nulpt = Model.objM[obj_1].kPt[link1];
                                ext3D _nulpt = nulpt;
                                _nulpt.x = 0;
                                _nulpt.y = 0;
                                this.dr = Model.calc3D.VectorLength(_nulpt, nulpt); // Abstand vom Objektmittelpunkt

                                r = Model.objM[obj_1].primData.radius;

                                // Example: with r = 10 and dr = 2 the ratio is 0.2, which is below
                                // 0.3, so strength = 0.4 * force. With dr = 5 the ratio is 0.5,
                                // giving 0.2 * force.
                                if ((this.dr / r) < 0.3)
                                {
                                    this.strength = B * force;
                                }
                                else
                                {
                                    this.strength = A * force;
                                }
                            }
                            else
                            {
                                // If obj1 is not a cylinder, obj2's attachment point at link2 and
                                // obj2's radius are used, whatever obj2's shape is.
                                ext3D nulpt = Model.objM[obj_2].kPt[link2];
                                ext3D _nulpt = nulpt;
                                _nulpt.x = 0;
                                _nulpt.y = 0;

                                this.dr = Model.calc3D.VectorLength(_nulpt, nulpt);

                                r = Model.objM[obj_2].primData.radius;

                                if ((this.dr / r) < 0.3)
                                {
                                    this.strength = B * force;
                                }
                                else
                                {
                                    this.strength = A * force;
                                }
                            }
                        }
		                else
                        {
    		                // Plain scaling: fac 0.5 with force 200 gives strength 100.
    		                this.strength = fac * force;
                        }

				        // These fields are written together as the link's baseline. strain_0 is
				        // strength over stiffness kc, and strength_max sits 0.1% above. Example:
				        // strength 100 with kc 50 gives strain_0 = 2 and strength_max = 100.1.
				        strengthSpecific = strength_specific;
                        this.strength_0 = this.strength;
                        this.strain_0 = this.strength_0 / this.kc;
                        this.strength_max = 1.001 * this.strength_0;

                        // Returns once the link is set. Falling through to the break means no end
                        // matched the group.
                        return;
					}
				break;

				// Stress mode: force is derived as area times the stress value, and the stress
				// itself is stored as strengthSpecific.
				case 3234:    // value: target ligament stress (N/mm^2)
					index();
                    obj_1 = 0;
                    if ((grp_mode == 1) && Model.objM[this.obj1].objGroupNr == gNr)
                    {
                        obj_1 = this.obj1;
                    }
                    else if ((grp_mode == 1) && Model.objM[this.obj2].objGroupNr == gNr)
                    {
                        obj_1 = this.obj2;
                    }
                    else if ((grp_mode == 2) && Model.objM[this.obj1].objGroupNr_S1 == gNr)
                    {
                        obj_1 = this.obj1;
                    }
                    else if ((grp_mode == 2) && Model.objM[this.obj2].objGroupNr_S1 == gNr)
                    {
                        obj_1 = this.obj2;
                    }

                    if (obj_1 > 0)
					{
							switch( Model.objM[ obj_1 ].primType )
							{
								case primitiveType.CYLINDER:
									r = Model.objM[ obj_1 ].primData.radius;
									area = r * r * Math.PI;
									// Example: r = 2 gives area 12.566, and a stress of 10 N/mm²
									// gives a force of about 125.7.
									force = area * (double)(value);
								break;
								case primitiveType.TUBE:
									r = Model.objM[ obj_1 ].primData.radius;
									d = Model.objM[ obj_1 ].primData.radius2;
									area = (r * r - d*d) * Math.PI;
									force = area * (double)(value);
								break;
								case primitiveType.CUBOID:
									x1 = Model.objM[ obj_1 ].primData.size.x;
									y1 = Model.objM[ obj_1 ].primData.size.y;
									area = x1 * y1;
									force = area * (double)(value);
								break;
								case primitiveType.TORUS_SEGMENT:
                                case primitiveType.TORUS_SEGMENT_2:
                                    r = Model.objM[obj_1].primData.radius2;
									area = r * r * Math.PI;
									force = area * (double)(value);
								break;
								case primitiveType.PRISM:
                                    int csIdx = Model.objM[obj_1].primData.crossSectionIdx;
									elementType et1 = Model.objED[csIdx].elemType;
									if( et1 == elementType.POLYGON)
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										// Taking the absolute value and halving turns the signed
										// shoelace sum into the polygon's area, whichever way the
										// vertices run. Example: the square
										// (0,0),(2,0),(2,2),(0,2),(0,0) sums to 8, which gives
										// area 4.
										area = Math.Abs(area) / 2.0;
										force = area * (double)(value);
									}
									else
									{
										// On a non-polygon cross-section, force keeps its earlier
										// value of 0, so strength ends at 0.
										MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								break;
                                case primitiveType.PRISM_LINE_ARC:
                                    int curveIdx = Model.objM[obj_1].primData.contourDataIdx;
                                    csIdx = Model.objCD[ curveIdx ].polygonDataIdx;
									et1 = Model.objED[ csIdx ].elemType;
									if( et1 == elementType.POLYGON)
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										area = Math.Abs(area) / 2.0;
										force = area * (double)(value);
									}
									else
									{
										MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
                                break;
                                // TORUS leaves force at 0, so strength, strength_0 and
                                // strength_max all become 0.
                                case primitiveType.TORUS:
                                    break;
                                case primitiveType.CYLINDER_BEVELLED:
								default:
									MessageBox.Show("unimplemented case in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									force = 0.0;
								break;
							}

                            // The same radial rule as in force mode, applied to the force derived
                            // from the stress.
                            if (fac == 0.25)
                            {
                                B = 0.4;
                                A = 0.2;

                                obj_1 = this.obj1;
                                obj_2 = this.obj2;

                                if (Model.objM[obj_1].primType == primitiveType.CYLINDER)
                                {
                                    ext3D nulpt = Model.objM[obj_1].kPt[link1];
                                    ext3D _nulpt = nulpt;
                                    _nulpt.x = 0;
                                    _nulpt.y = 0;
                                    this.dr = Model.calc3D.VectorLength(_nulpt, nulpt); // Abstand vom Objektmittelpunkt

                                    r = Model.objM[obj_1].primData.radius;

                                    if ((this.dr / r) < 0.3)
                                    {
                                        this.strength = B * force;
                                    }
                                    else
                                    {
                                        this.strength = A * force;
                                    }
                                }
                                else
                                {
                                    ext3D nulpt = Model.objM[obj_2].kPt[link2];
                                    ext3D _nulpt = nulpt;
                                    _nulpt.x = 0;
                                    _nulpt.y = 0;

                                    this.dr = Model.calc3D.VectorLength(_nulpt, nulpt);

                                    r = Model.objM[obj_2].primData.radius;

                                    if ((this.dr / r) < 0.3)
                                    {
                                        this.strength = B * force;
                                    }
                                    else
                                    {
                                        this.strength = A * force;
                                    }
                                }

                            }
		                    else
                            {
    		                    this.strength = fac * force;
                            }
     
				            // Unlike force mode, the given stress is stored as is rather than
				            // being recomputed from the area.
				            strengthSpecific = value;
                            this.strength_0 = this.strength;
                            this.strain_0 = this.strength_0 / this.kc;
                            this.strength_max = 1.001 * this.strength_0;

                            return;
					}
				// Reached only when no end object matched the group, and the link is then
				// unchanged.
				break;
				default:
					// An unknown calc_mode only shows a message and changes nothing.
					MessageBox.Show("error: unimplemented 'calc_mode' in function Link_setStrength()");
				break;
			}
		}

		/// <summary>
		/// Sets strength_max on every link in Model.objK that has an end object in group gNr, using
		/// the same grp_mode and calc_mode meanings as Link_setStrength_1. Other link fields are
		/// not touched.
		/// </summary>
		public void Link_setStrength_Ultimate(	
			int  grp_mode,
			int  gNr,
			int  calc_mode,
			double value,
			double fac
			)
		{
			int a, objKNr, obj_1;
			double area, 
				d, r;
			double x1, y1, x2, y2;
			double factor;
			// Once set by an unsupported shape, this stops the walk after the current link, so
			// later links keep their old strength_max.
			bool failed = false;

			// This is only a warning. With fac 0 every matched link gets strength_max 0.
			if (fac == 0)
			{
				MessageBox.Show("function Link_setStrength_Ultimate() -> parameter fac = 0 ?\n-> link strength = 0 ?\n-> " +
					"maybe you missed the parameter 'fac' in a macro command?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// factor is declared once for the whole walk, not per link.
			factor = 0.0;

			switch( calc_mode )
			{
				case 3002:    // value: target link force
				{
					// Links are numbered from 1 up to and including Model.lastLink.
					objKNr = 1;
					while( objKNr <= Model.lastLink && !failed )
					{
						obj_1 = 0;
						// Same end selection as Link_setStrength_1, with obj1 preferred. A
						// grp_mode other than 1 or 2 matches nothing, so no link is changed.
						if( ( grp_mode == 1) && Model.objM[ Model.objK[ objKNr ].obj1 ].objGroupNr == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj1;
						}
						else if( ( grp_mode == 1) && Model.objM[ Model.objK[ objKNr ].obj2 ].objGroupNr == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj2;
						}
						else if( ( grp_mode == 2) && Model.objM[ Model.objK[ objKNr ].obj1 ].objGroupNr_S1 == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj1;
						}
						else if( ( grp_mode == 2) && Model.objM[ Model.objK[ objKNr ].obj2 ].objGroupNr_S1 == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj2;
						}
					
						if( obj_1 > 0 )
						{
							switch( Model.objM[ obj_1 ].primType )
							{
								case primitiveType.CYLINDER:
									r = Model.objM[ obj_1 ].primData.radius;
									area = r * r * Math.PI;
									factor = (double)(fac * value) / area;
								break;
								case primitiveType.TUBE:
									r = Model.objM[ obj_1 ].primData.radius;
									d = Model.objM[ obj_1 ].primData.radius2;
									area = (r * r - d*d) * Math.PI;
									factor = (double)(fac * value) / area;
								break;
								case primitiveType.CUBOID:
									x1 = Model.objM[ obj_1 ].primData.size.x;
									y1 = Model.objM[ obj_1 ].primData.size.y;
									area = x1 * y1;
									factor = (double)(fac * value) / area;
								break;
								case primitiveType.TORUS_SEGMENT:
								case primitiveType.TORUS_SEGMENT_2:
									r = Model.objM[ obj_1 ].primData.radius2;
									area = r * r * Math.PI;
									factor = (double)(fac * value) / area;
								break;
								case primitiveType.PRISM:
									int csIdx = Model.objM[ obj_1 ].primData.crossSectionIdx;
									elementType et1 = Model.objED[ csIdx ].elemType;
									if( et1 == elementType.POLYGON )
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										factor = (double)(fac * value) / area;
									}
									else
									{
										MessageBox.Show("unexpected element type in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								break;
								case primitiveType.PRISM_LINE_ARC:
									int curveIdx = Model.objM[ obj_1 ].primData.contourDataIdx;
									csIdx = Model.objCD[ curveIdx ].polygonDataIdx;
									et1 = Model.objED[ csIdx ].elemType;
									if( et1 == elementType.POLYGON)
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										factor = (double)(fac * value) / area;
									}
									else
									{
										MessageBox.Show("unexpected element type in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								break;
								case primitiveType.TORUS:
									break;
								case primitiveType.CYLINDER_BEVELLED:
								default:
									MessageBox.Show("unimplemented case in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									factor = 0.0;
									// Marks the walk as failed. In force mode the value computed
									// next still gives this link a normal strength_max before the
									// loop ends.
									failed = true;
								break;
							}

                            // The base limit in force mode is the scaled target force. For
                            // example, fac 0.5 and value 240 give 120, whatever the cross-section
                            // is.
                            factor = fac * value;

							// The link function decides what share of the base each link carries.
							switch(Model.objK[ objKNr ].fct)
							{
								case linkFunction.CTR120_1:
								case linkFunction.CTR120_2:
								case linkFunction.CTR120_3:
								case linkFunction.CTR120_4:
                                    double link_factor;
									// CTR120_1 takes half and the other CTR120 links take a sixth
									// each. With a base of 120 that is 60 for CTR120_1 and 20 for
									// each of CTR120_2 to CTR120_4.
									if (Model.objK[objKNr].fct == linkFunction.CTR120_1)
										link_factor = 0.5;
									else
										link_factor = 0.1666666666666666666;

									Model.objK[objKNr].strength_max = link_factor * factor;
								break;
								case linkFunction.EXCL120_1:
								case linkFunction.EXCL120_2:
								case linkFunction.EXCL120_3:
									// EXCL120 links take about a third each, so a base of 120
									// gives about 40.
									link_factor = 0.333333333;
									Model.objK[objKNr].strength_max = link_factor * factor;
								break;
								default:
									// Any other link function takes the full base.
									Model.objK[objKNr].strength_max = factor;
								break;
							}
						}
						// The counter advances whether or not the link matched.
						objKNr += 1;
					}
				}
				break;

				// Stress mode: the base limit is fac * area * stress. Example: a cuboid of 4 by 5
				// (area 20), stress 10 and fac 1 give 200.
				case 3234:    // value: target ligament stress (N/mm^2)
					objKNr = 1;
					while( objKNr <= Model.lastLink && !failed )
					{
						obj_1 = 0;
						if( ( grp_mode == 1) && Model.objM[ Model.objK[ objKNr ].obj1 ].objGroupNr == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj1;
						}
						else if( ( grp_mode == 1) && Model.objM[ Model.objK[ objKNr ].obj2 ].objGroupNr == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj2;
						}
						else if( ( grp_mode == 2) && Model.objM[ Model.objK[ objKNr ].obj1 ].objGroupNr_S1 == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj1;
						}
						else if( ( grp_mode == 2) && Model.objM[ Model.objK[ objKNr ].obj2 ].objGroupNr_S1 == gNr )
						{
							obj_1 = Model.objK[ objKNr ].obj2;
						}
					
						if( obj_1 > 0 )
						{
							switch( Model.objM[ obj_1 ].primType )
							{
								case primitiveType.CYLINDER:
									r = Model.objM[ obj_1 ].primData.radius;
									area = r * r * Math.PI;
									factor = fac * area * (double)(value);
								break;
								case primitiveType.TUBE:
									r = Model.objM[ obj_1 ].primData.radius;
									d = Model.objM[ obj_1 ].primData.radius2;
									area = (r * r - d*d) * Math.PI;
									factor = fac * area * (double)(value);
								break;
								case primitiveType.CUBOID:
									x1 = Model.objM[ obj_1 ].primData.size.x;
									y1 = Model.objM[ obj_1 ].primData.size.y;
									area = x1 * y1;
									factor = fac * area * (double)(value);
								break;
								case primitiveType.TORUS_SEGMENT:
								case primitiveType.TORUS_SEGMENT_2:
									r = Model.objM[ obj_1 ].primData.radius2;
									area = r * r * Math.PI;
									factor = fac * area * (double)(value);
								break;
								case primitiveType.PRISM:
									int csIdx = Model.objM[ obj_1 ].primData.crossSectionIdx;
									elementType et1 = Model.objED[ csIdx ].elemType;
									if( et1 == elementType.POLYGON )
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										// This gives the same absolute-half polygon area as in
										// Link_setStrength_1's stress mode.
										area = Math.Abs(area) / 2.0;
										factor = fac * area * (double)(value);
									}
									else
									{
										MessageBox.Show("unexpected element type in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								break;
								case primitiveType.PRISM_LINE_ARC:
									int curveIdx = Model.objM[ obj_1 ].primData.contourDataIdx;
									csIdx = Model.objCD[ curveIdx ].polygonDataIdx;
									et1 = Model.objED[ csIdx ].elemType;
									if( et1 == elementType.POLYGON )
									{
										int pDataIdx = Model.objED[ csIdx ].pDataIdx;
										int depth = Model.objED[ csIdx].elemLength;
										area = 0.0;
										for( a = 0 ; a < depth ; a++ )
										{
											x1 = Model.pData[ pDataIdx + a].x;
											y1 = Model.pData[ pDataIdx + a].y;
											x2 = Model.pData[ pDataIdx + a+1].x;
											y2 = Model.pData[ pDataIdx + a+1].y;
											area += (x1 * y2 - x2 * y1);
										}
										area = Math.Abs(area) / 2.0;
										factor = fac * area * (double)(value);
									}
									else
									{
										MessageBox.Show("unexpected element type in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								break;
								// TORUS sets factor to 0.0, so its strength_max is 0.
								case primitiveType.TORUS:
									factor = 0.0;
									break;
								case primitiveType.CYLINDER_BEVELLED:
								default:
									MessageBox.Show("unimplemented case in function 'Link_setStrength_Ultimate()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
									factor = 0.0;
									// Here factor stays 0, so the failing link itself gets
									// strength_max 0 before the walk stops.
									failed = true;
								break;
							}

							// Same split by link function as in force mode, applied to the
							// stress-derived base.
							switch(Model.objK[ objKNr ].fct)
							{
								case linkFunction.CTR120_1:
								case linkFunction.CTR120_2:
								case linkFunction.CTR120_3:
								case linkFunction.CTR120_4:
                                    double link_factor;
									if (Model.objK[objKNr].fct == linkFunction.CTR120_1)
										link_factor = 0.5;
									else
										link_factor = 0.1666666666666666666;

									Model.objK[objKNr].strength_max = link_factor * factor;
								break;
								case linkFunction.EXCL120_1:
								case linkFunction.EXCL120_2:
								case linkFunction.EXCL120_3:
									link_factor = 0.333333333;
									Model.objK[objKNr].strength_max = link_factor * factor;
								break;
								default:
									Model.objK[objKNr].strength_max = factor;
								break;
							}
						}
						objKNr += 1;
					}
				break;
				default:
					// An unknown calc_mode only shows a message, and no link is changed.
					MessageBox.Show("error: unimplemented 'calc_mode' in function 'Link_setStrength_Ultimate()'");
				break;
			}
		}
	}
}
