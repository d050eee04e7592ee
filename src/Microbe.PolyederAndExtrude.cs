using System;
using System.Linq;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// convert a cuboid to polyeder primitive
        /// </summary>
        /// <param name="oNr">object index</param>
        /// <returns>true: success</returns>
        public bool Transform_Cuboid2Polyeder(int oNr)
        {
            // Only cuboids are converted; other types return true with no change.
            if (Model.objM[oNr].primType==primitiveType.CUBOID)
            {
                Model.objM.Add(new Microbe(++Model.microbeID));
                int idx = Model.lastMicrobe = Model.objM.Count - 1;
                Model.objM[idx].setupNewObject();
                Model.objM[idx].objType = objectType.MICROBE;
                Model.objM[idx].primType = primitiveType.POLYEDER;
                // The six cuboid faces become a chain of six polygon elements in objED.
                Model.objM[idx].nElem = 6;
                Model.objM[idx].primData.sectionLength = 6;
                Model.objM[idx].primData.inUse = true;

                Model.objM[idx].primData.size.x = Model.objM[oNr].primData.size.x;
                Model.objM[idx].primData.size.y = Model.objM[oNr].primData.size.y;
                Model.objM[idx].primData.size.z = Model.objM[oNr].primData.size.z;

                Model.objM[idx].ro= Model.objM[oNr].ro;
                Model.objM[idx].M = Model.objM[oNr].M;
                Model.objM[idx].V = Model.objM[oNr].V;
                Model.objM[idx].tta = Model.objM[oNr].tta;
                Model.objM[idx].tta_abs = Model.objM[oNr].tta_abs;
                Model.objM[idx].RT = Model.objM[oNr].RT;
                Model.objM[idx].RT_INV = Model.objM[oNr].RT_INV;
                Model.objM[idx].Ibody = Model.objM[oNr].Ibody;
                Model.objM[idx].Ibody_INV = Model.objM[oNr].Ibody_INV;
                Model.objM[idx].bPt = Model.objM[oNr].bPt;

                

                for (int j = 1; j <= 6; j++)
                {
                    Model.objED.Add(new ElemData(++Model.elemDataID));
                    int elemIdx = Model.lastobjED = Model.objED.Count - 1;
                    if (j == 1) Model.objM[idx].primData.crossSectionIdx = elemIdx;
                    // Faces are linked by consecutive index, since each is appended right after
                    // the one before; the first prev and the last next are left unset as chain
                    // ends.
                    if (j > 1) Model.objED[elemIdx].prevElemIdx = (elemIdx - 1);
                    if (j < 6) Model.objED[elemIdx].nextElemIdx = (elemIdx + 1);

                    // Buffer slot 0 holds the point count in y: four corners plus the first corner
                    // repeated to close the face, so 5.
                    Model.pointDataBuffer[0].y = 5;
                    {
                        int k = 5;

                        if (j == 1)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s1.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s1.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s1.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s1.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s1.pt1;
                        }
                        if (j == 2)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s2.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s2.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s2.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s2.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s2.pt1;
                        }
                        if (j == 3)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s3.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s3.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s3.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s3.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s3.pt1;
                        }
                        if (j == 4)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s4.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s4.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s4.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s4.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s4.pt1;
                        }
                        if (j == 5)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s5.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s5.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s5.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s5.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s5.pt1;
                        }
                        if (j == 6)
                        {
                            Model.pointDataBuffer[1] = Model.objM[oNr].primData.surface.s6.pt1;
                            Model.pointDataBuffer[2] = Model.objM[oNr].primData.surface.s6.pt2;
                            Model.pointDataBuffer[3] = Model.objM[oNr].primData.surface.s6.pt3;
                            Model.pointDataBuffer[4] = Model.objM[oNr].primData.surface.s6.pt4;
                            Model.pointDataBuffer[5] = Model.objM[oNr].primData.surface.s6.pt1;
                        }

                        // setupNewPolygon_3D reads the points from pointDataBuffer, so the buffer
                        // must be filled before this call.
                        Model.objED[elemIdx].setupNewPolygon_3D(k);
                        Model.objED[elemIdx].elemUse = elementUse.POLYEDERDATA;
                    }
                    switch (j)
                    {
                        case 1:
                            {
                                // Normals are stored as a start point on the face plus a unit step
                                // along an axis: +z, -z, -x, +x, +y, -y for faces 1 to 6.
                                Model.objM[idx].primData.normVector.n1.pt1 = Model.objM[oNr].primData.surface.s1.pt1;
                                Model.objM[idx].primData.normVector.n1.pt2 = Model.objM[oNr].primData.surface.s1.pt1;
                                Model.objM[idx].primData.normVector.n1.pt2.z = Model.objM[idx].primData.normVector.n1.pt2.z + 1.0;
                                break;
                            }
                        case 2:
                            {
                                Model.objM[idx].primData.normVector.n2.pt1 = Model.objM[oNr].primData.surface.s2.pt1;
                                Model.objM[idx].primData.normVector.n2.pt2 = Model.objM[oNr].primData.surface.s2.pt1;
                                Model.objM[idx].primData.normVector.n2.pt2.z = Model.objM[idx].primData.normVector.n2.pt2.z - 1.0;
                                break;
                            }
                        case 3:
                            {
                                Model.objM[idx].primData.normVector.n3.pt1 = Model.objM[oNr].primData.surface.s3.pt1;
                                Model.objM[idx].primData.normVector.n3.pt2 = Model.objM[oNr].primData.surface.s3.pt1;
                                Model.objM[idx].primData.normVector.n3.pt2.x = Model.objM[idx].primData.normVector.n3.pt2.x - 1.0;
                                break;
                            }
                        case 4:
                            {
                                Model.objM[idx].primData.normVector.n4.pt1 = Model.objM[oNr].primData.surface.s4.pt1;
                                Model.objM[idx].primData.normVector.n4.pt2 = Model.objM[oNr].primData.surface.s4.pt1;
                                Model.objM[idx].primData.normVector.n4.pt2.x = Model.objM[idx].primData.normVector.n4.pt2.x + 1.0;
                                break;
                            }
                        case 5:
                            {
                                Model.objM[idx].primData.normVector.n5.pt1 = Model.objM[oNr].primData.surface.s5.pt1;
                                Model.objM[idx].primData.normVector.n5.pt2 = Model.objM[oNr].primData.surface.s5.pt1;
                                Model.objM[idx].primData.normVector.n5.pt2.y = Model.objM[idx].primData.normVector.n5.pt2.y + 1.0;
                                break;
                            }
                        case 6:
                            {
                                Model.objM[idx].primData.normVector.n6.pt1 = Model.objM[oNr].primData.surface.s6.pt1;
                                Model.objM[idx].primData.normVector.n6.pt2 = Model.objM[oNr].primData.surface.s6.pt1;
                                Model.objM[idx].primData.normVector.n6.pt2.y = Model.objM[idx].primData.normVector.n6.pt2.y - 1.0;
                                break;
                            }
                        default:
                            break;
                    }


                }
                // The source cuboid is only marked unused, not removed, so indices of other
                // objects stay valid.
                Model.objM[oNr].inUse = false;	// mark cuboid as deleted.....
                Model.UpdateAllViews();
                ObjectTool.treeView1_setupObjectStructure();
            }
            return true;
        }


        /// <summary>
        /// cut the polyeder along an arbitrary 3Dline & returning 2 parts (positive- & negative side of space-plane)
        /// <para>not clear:  how to generate the new normal vector !!!</para>
        /// </summary>
        /// <param name="oNr">object index to work on</param>
        /// <param name="normVec">normal vector</param>
        /// <returns>true: success</returns>
        public bool DividePolyederByPlane(int oNr, PointPair normVec)
        {
            PointPair normVecObj;
            ext3D refPt;

            if (Model.objM[oNr].primType == primitiveType.POLYEDER)
            {
                // transform line to Microbe RT_INV space
                normVecObj = normVec;
                // The cutting plane is moved into the object's local frame so it matches the
                // stored vertex coordinates.
                normVecObj.pt1 = Model.objM[oNr].RT_INV.TransformCoord(normVecObj.pt1);
                normVecObj.pt2 = Model.objM[oNr].RT_INV.TransformCoord(normVecObj.pt2);

                PolyederMinusPlane(oNr, normVecObj,out refPt);

                ///create new plane with opposite normal vector 
                normVecObj.pt2.x = 2 * normVecObj.pt1.x - normVecObj.pt2.x;
                normVecObj.pt2.y = 2 * normVecObj.pt1.y - normVecObj.pt2.y;
                normVecObj.pt2.z = 2 * normVecObj.pt1.z - normVecObj.pt2.z;

                PolyederMinusPlane(oNr, normVecObj,out refPt);

                // The source polyhedron is retired once both halves are created.
                Model.objM[oNr].inUse = false;
            }
            Model.UpdateAllViews();

            ObjectTool.treeView1_setupElementStructure();
            ObjectTool.treeView1_setupObjectStructure();
            return true;
        }
        /// <summary>
        /// make subtraction between polyeder & a 3Dplane & return the negative part of space.
        /// The new microbe is connected to the area between the objects
        /// <para>not clear:  how to generate the new normal vector & optional refernce point??</para>
        /// </summary>
        /// <param name="oNr">Microbe index</param>
        /// <param name="normVec">normal vector</param>
        /// <param name="refPt">optional reference point</param>
        /// <returns>new Microbe index </returns>
        private int PolyederMinusPlane(int oNr, PointPair normVec, out ext3D refPt)
        {
            bool firstElem = false;
            int k, pointCount, objIdx;
            int pVecIdx, form_vecIdx=0;
            // The list is 1-based and has no bounds check, so at most 31 faces fit, including the
            // closing face.
            int[] form_vecIdx_List = new int[32];		// array is size should be greater than 1 + (objETrianglecount)**2 
            refPt.x=0;
            refPt.y=0;
            refPt.z=0;
            refPt.inUse=false;


            firstElem = false;
            k = 0;
            objIdx = 0;
            pointCount = Model.objM [oNr].primData.sectionLength;
            pVecIdx = Model.objM[oNr].primData.crossSectionIdx;		// pointer to first triangle of polyeder
            // The face chain ends at index 0, which is never a face.
            while (pVecIdx > 0)
            {
                // -----
                int eCount = Model.objED[pVecIdx].elemLength;			// vertex count , normally 4 with last vertex == first vertex
                form_vecIdx=PolygonMinusPlane(pVecIdx, normVec, out pointCount);
                // polygon minus plane, returns the new polygon in minus space

                if (form_vecIdx > 0)
                {
                    if (!firstElem)
                    {
                        firstElem = true;

						// create new Microbe with primData type POLYEDER
						Model.objM.Add(new Microbe(++Model.microbeID));
						objIdx = Model.lastMicrobe = Model.objM.Count - 1;
						Model.objM[objIdx].setupNewObject();
						Model.objM[objIdx].primType = primitiveType.POLYEDER;

						// first copy data to os-pendant
                        Model.objM[objIdx].RT = Model.objM[oNr].RT;
                        Model.objM[objIdx].RT_INV = Model.objM[oNr].RT_INV;
                        Model.objM[objIdx].bPt = Model.objM[oNr].bPt;
                    }
                    // Index 0 stays unused so that k is the number of faces collected so far.
                    form_vecIdx_List[++k] = form_vecIdx;
                    Model.objM[objIdx].primData.sectionLength = k;

                    // cyclic connection of triangles
                    if (k == 1)
                    {
                        Model.objM[objIdx].primData.crossSectionIdx = form_vecIdx;
                    }
                    // Faces are linked in the order they were cut, not by their original indices.
                    if (k > 1)
                    {
                        Model.objED[form_vecIdx_List[k]].prevElemIdx = form_vecIdx_List[k - 1];
                        Model.objED[form_vecIdx_List[k - 1]].nextElemIdx = form_vecIdx_List[k];
                    }

                    // take first point of polyeder as reference point
                    if (k == 1)
                    {
						int pNr=Model.objED[form_vecIdx_List[k]].pDataIdx;
                        refPt.x = Model.pData[pNr].x;
                        refPt.y = Model.pData[pNr].y;
                        refPt.z = Model.pData[pNr].z;
                        refPt.inUse = true;
                    }
                }
                pVecIdx = Model.objED[pVecIdx].nextElemIdx;	// try next Triangle of polyeder...
            }
            // if all Triangles of a Polyeder are in the positive part of the plane, return NULL!


            // if firstElem == true,  (if there was any intersection)
            if (firstElem)
            {
                //===close convex shape with cross section polygon in plane

                pointCount = Model.objM[oNr].primData.sectionLength;
                pVecIdx = Model.objM[oNr].primData.crossSectionIdx;
                form_vecIdx = PolygonCrosssectionInPlane(pVecIdx, pointCount, normVec);

                if (form_vecIdx > 0)
                {
                    form_vecIdx_List[++k] = form_vecIdx;
                    Model.objM[objIdx].primData.sectionLength = k;

                    Model.objED[form_vecIdx_List[k]].prevElemIdx = form_vecIdx_List[k - 1];
                    Model.objED[form_vecIdx_List[k - 1]].nextElemIdx = form_vecIdx_List[k];
                }
            }// end of closing 

            // Returns 0 when no face reached the kept side and no object was created.
            return objIdx;
        }

        /// <summary>
        /// make subtraction between polygon & a 3Dplane & return the negative part of space
        /// </summary>
        /// <param name="eNr">Microbe index</param>
        /// <param name="normVec">normal vector</param>
        /// <param name="nPoints">number of Triangles making up this polyeder side</param>
        /// <returns>Microbe element (form) index</returns>
        private int PolygonMinusPlane(int eNr, PointPair normVec, out int nPoints)
        {
            int i, it, count, pIdx, pSrcIdx, elemIdx;
            ext3D pt;
            PointPair edge;
            bool firstPointFound = false;
            pIdx = 0;
            nPoints = 0;


            // precheck for polygon type

            if (Model.objED[eNr].elemType == elementType.POLYGON)
            {
                //create all new points for the cutted polygon
                count = Model.objED[eNr].elemLength;
                pSrcIdx = Model.objED[eNr].pDataIdx;
                // count-1 edges are checked because the last vertex closes the polygon.
                for (i = 0; i < (count - 1); i++)
                {
                    edge.pt1 = Model.pData[pSrcIdx + i];
                    edge.pt2 = Model.pData[pSrcIdx + i + 1];

                    pt = Model.op3D.Edge_d_Plane_V_N(edge, normVec, out it);



                    switch (it)
                    {
                        case (int)inter3D.IM:				// both endpoints in the kept (negative) halfspace
                        case (int)inter3D.TOM:				// one endpoint kept, the other in plane
                        case (int)inter3D.P:				// normal plane intersection along edge
                            // The element is copied at the first edge with an end on the kept
                            // side; edges before it have none, and a face wholly on the other
                            // side is not copied.
                            if (!firstPointFound)
                            {
                                firstPointFound = true;
                                elemIdx = Model.objED[eNr].copy();
                                pIdx = Model.objED[elemIdx].pDataIdx;		//take over new point pointer
                            }
                            break;
                        default:
                            break;
                    }


                    if (firstPointFound)
                    {
                    switch (it)
                    {
                        case (int)inter3D.TO:				// edge in plane
                        case (int)inter3D.TOP:				// edge in plane, and both endpoints together in halfspace
                        case (int)inter3D.TOM:				// edge in plane no cutting
                                                            // no more cut &  both endpoints in halfspace
							pt = Model.pData[pIdx + i];
                            pt.inUse = true;
                            Model.pData[pIdx + i] = pt;
                            pt = Model.pData[pIdx + i + 1];
                            pt.inUse = true;
                            Model.pData[pIdx + i + 1] = pt;

                            break;
                        case (int)inter3D.P:				// normal plane intersection along edge
                            // For a crossing edge, the vertex on the other side is replaced by the
                            // intersection point, keeping the edge's part on side 1.
                            int halfSpace = Model.op3D.Point_Relative_Halfspace(edge.pt1, ref normVec);
                            if (halfSpace == 1)	// edge first point in halfspace 1
                            {
                                Model.pData[pIdx + i] = pt;		// --> then 2nd vertex is cutted
                            }
                            else				// edge 2nd point in halfspace
                            {
                                Model.pData[pIdx + i + 1] = pt;	// --> then 1st vertex is cutted
                            }
                            pt = Model.pData[pIdx + i];
                            pt.inUse = true;
                            Model.pData[pIdx + i] = pt;
                            pt = Model.pData[pIdx + i + 1];
                            pt.inUse = true;
                            Model.pData[pIdx + i + 1] = pt;


                            break;

                        case (int)inter3D.IM:		// both points from edge1 in negative space of plane (halfspace)
                            halfSpace = Model.op3D.Point_Relative_Halfspace(edge.pt1, ref normVec);
                            if (halfSpace == 1)
                            {
                                pt = Model.pData[pIdx + i];
                                pt.inUse = true;
                                Model.pData[pIdx + i] = pt;
                            }

                            else
                            {
                                pt = Model.pData[pIdx + i + 1];
                                pt.inUse = true;
                                Model.pData[pIdx + i + 1] = pt;
                            }

							break;

                        case (int)inter3D.no_cut:			// edge not intersecting plane!!!!
                                                            // problem on far from plane but in halfspace defined by plane!!!    
                            pt = Model.pData[pIdx + i];
                            pt.inUse = true;
                            Model.pData[pIdx + i] = pt;
                            pt = Model.pData[pIdx + i + 1];
                            pt.inUse = true;
                            Model.pData[pIdx + i + 1] = pt;
                            break;
                        default:
                            break;
                    }	// End of Switch() ########
                    }
                }	// end of for() {} loop

                if (firstPointFound == false)
                {
                    return 0;
                }

                // check for minimum 3 vertices
                int k = 0;
                // A face with fewer than three kept vertices has no area and is dropped.
                for (i = 0; i < (count - 1); i++)
                {
                    if (Model.pData [ pIdx + i].inUse)
                    {
                        k++;
                    }
                }
                if (k < 3)
                    return 0;

                // copy used points from pData to pointDataBuffer and close the polygon
                k++;
                Model.pointDataBuffer[0].y = k;
                it = 0;
                for (i = 0; i < (count - 1); i++)
                {
                    if (Model.pData[pIdx + i].inUse)
                    {
                        Model.pointDataBuffer[++it] = Model.pData[pIdx + i];
                    }
                }
                // The polygon is closed with the first kept vertex.
                Model.pointDataBuffer[++it] = Model.pointDataBuffer[1];

                // create new data
                Model.objED.Add(new ElemData(++Model.elemDataID));
                elemIdx = Model.lastobjED = Model.objED.Count-1;
                Model.objED[elemIdx].Initialize();
                Model.objED[elemIdx].setupNewPolygon_3D(k);
                Model.objED[elemIdx].elemUse = elementUse.POLYEDERDATA;
                nPoints = it;
                return elemIdx;
            }	// end of if() {} condition for polygon
            // error
            nPoints = 0;
            return 0;
        }


        /// <summary>
        /// collect cutted dots (ext3D line points) of polygon (from PolygonMinusPlane)  to an array lpt[] with n members
        /// Identify point & set them/new points to object (PolyederVector)
        /// able to return inverted polyeder & normalvector
        /// </summary>
        /// <param name="eNr">Microbe index</param>
        /// <param name="nE">array count</param>
        /// <param name="normVec">normal vector</param>
        /// <returns>form vector (constructed by polygon element index)</returns>
        private int PolygonCrosssectionInPlane(int eNr, int nE, PointPair normVec)
        {
            int it, count, ct, cut;
            ext3D pt;
            PointPair edge;
            ext3D[] ptArray=new ext3D[32];

            it = 0;
            ct = 0;
            // Every face is scanned; a cut point can show up once for each face that shares the
            // edge.
            while (eNr > 0)
            {
                if (Model.objED[eNr].elemType == elementType.POLYGON)
                {
                    count = Model.objED[eNr].elemLength;
                    int pIdx = Model.objED[eNr].pDataIdx;
                    for (int i = 0; i < (count - 1); i++)
                    {
                        edge.pt1 = Model.pData[pIdx + i];
                        edge.pt2 = Model.pData[pIdx + i + 1];

                        pt = Model.op3D.Edge_d_Plane_V_N(edge, normVec, out cut);

                        switch (cut)
                        {
                            case (int)inter3D.P:
                            case (int)inter3D.TO: 
                                ptArray[++it] = pt;
                                break;
                            default:
                                break;
                        }
                    }
                }
                eNr = Model.objED[eNr].nextElemIdx;
            }

            // rearrang for ccw orientation
            if (it > 0)
            {
                // The points are passed on in the order they were found.
                transformArrayToConvexPolygon(ref ptArray, it);

                //close polygon
                it = it + 1;  ptArray[it] = ptArray[1];

                Model.pointDataBuffer[0].y = it;
                for (int i=1;i<=it;i++)
                {
                    Model.pointDataBuffer[i] = ptArray[i];
                }

                // create new data
                Model.objED.Add(new ElemData(++Model.elemDataID));
                ct = Model.lastobjED = Model.objED.Count - 1;
                Model.objED[ct].Initialize();
                Model.objED[ct].setupNewPolygon_3D(it);
                Model.objED[ct].elemUse = elementUse.POLYEDERDATA;
            }
             
            // Returns 0 if no edge meets the plane.
            return ct;
        }



        private bool transformArrayToConvexPolygon(ref ext3D[] pt, int count)
        {
			return true;
        }


        /// <summary>
        /// extrude polygon (from Model.pData) along eType axis to a microbe. Set all orientation related settings.
        /// 
        /// <para>- copy object pointer (one backwards to first element) </para></summary>
        /// <param name="eIdx">Model.objED index</param> 
        /// <param name="depth">extrude distance</param>
        /// <returns>true: success</returns>
		public bool CreateExtrudeQuadstrip(int eIdx, double depth)
		{
			// create new Microbe with primData type PRISM_QUADSTRIP
			Model.objM.Add(new Microbe(++Model.microbeID));
			Model.lastMicrobe = Model.objM.Count - 1;


			bool	flag = Model.objM[Model.lastMicrobe].setupNewExtrudeObject(primitiveType.PRISM_QUAD_STRIP);

			int		objNr = Model.lastMicrobe;
			int		eNr = eIdx;
			double	d = depth;
			int		ct = Model.objED[eNr].elemLength;

			// Unlike CreateExtrudeObj, the result of setupNewExtrudeObject is overwritten here
			// without being checked.
			flag = Model.objM[Model.lastMicrobe].ExtrudeObj_putData(elementType.QUAD_STRIP,objNr, eNr,d,3);
			if(flag) 
			{
				Model.objM[Model.lastMicrobe].translateToOrigin();
				Model.objM[Model.lastMicrobe].setCenterOfMass();
				Model.objM[Model.lastMicrobe].setMomentOfInertia();

				if(ObjectTool.Active)
				{
					ObjectTool.treeView1_DeleteElement(eNr);
					ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
				}

			}	
			else
			{

				return false;
			}
			Model.UpdateAllViews();
			return true;
		}






		/// <summary>
		/// extrude polygon (from Model.pData) along X axis to a microbe. Set all orientation related settings.
		/// <para>1. creates new microbe </para>
		/// <para>2. copy object pointer (one backwards to first element) </para>
		///
		/// </summary>
		/// <param name="eIdx">Model.objED index</param>
		/// <param name="depth">extrude distance</param>
		/// <returns>true: success</returns>
		public bool CreateExtrudeObj(int eIdx, double depth)
		{
			// Index 0 of objED holds shared primitive data, so valid element indices start at 1.
			if(eIdx<=0 || eIdx>Model.lastobjED)
			{
				MessageBox.Show("error: element index out of index range in function CreateExtrudeObj()?","sonar", MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return false;
			}



			if (eIdx > 0)
			{
				bool flag;
				int objIdx;
				elementType el = Model.objED[eIdx].elemType;
				if (el == elementType.POLYGON)
				{
					// create new Microbe with primData type PRISM_LINE_ARC
					Model.objM.Add(new Microbe(++Model.microbeID));
					objIdx = Model.lastMicrobe = Model.objM.Count - 1;

					int ct = Model.objED[eIdx].elemLength;

					flag = Model.objM[objIdx].setupNewExtrudeObject(primitiveType.PRISM);
					if (flag)
					{
						// Argument 3 selects z extrusion, the only direction ExtrudeObj_putData
						// builds.
						flag = Model.objM[objIdx].ExtrudeObj_putData(elementType.POLYGON, objIdx, eIdx, depth, 3);
					}
					if (flag)
					{
						Model.objM[objIdx].translateToOrigin();
						Model.objM[objIdx].setCenterOfMass();
						Model.objM[objIdx].setMomentOfInertia();
                        Model.objM[objIdx].setObjSize(objIdx);


						   if (ObjectTool.Active)
						   {
							   // On success the source element is removed from the tree, because
							   // putData marks it unused.
							   ObjectTool.treeView1_DeleteElement(eIdx);
							   ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
						   }
					}
					Model.UpdateAllViews();	// -> Model.displayObjects() --> Microbe.display()...
					return true;
				}
				else
				{
					MessageBox.Show("error: unimplemented case in function CreateExtrudeObj()");
				}
			}
			return true;
		}




		/// <summary>
		/// extrude contour to a polyeder shape
		/// <para>examine contour type by 'Model.objCD[o_nr]->cType==contourType::LINE_ARC',</para>
		/// <para>vtbl==&cLineArcContour...</para>
		/// </summary>
		/// <param name="cIdx">Model.objCD index</param>
		/// <param name="depth">extrude distance</param>
		/// <returns>true: success</returns>
		public bool CreateExtrudeContour(int cIdx, double depth)
		{
			if (cIdx > 0)
			{
				bool		flag;
				int			objIdx;
				contourType cType=Model.objCD[cIdx].cType;
				if (cType == contourType.LINE_ARC)
				{
					// create new Microbe with primData type PRISM_LINE_ARC
					Model.objM.Add(new Microbe(++Model.microbeID));
					objIdx = Model.lastMicrobe = Model.objM.Count - 1;

					flag = Model.objM[objIdx].setupNewExtrudeObject(primitiveType.PRISM_LINE_ARC);
					if (flag)
					{
						flag = Model.objM[objIdx].ExtrudeObj_putData2(contourType.LINE_ARC, objIdx, cIdx, depth, 3);
						// Centring and inertia run even if putData2 failed; flag only controls the
						// tree view update.
						Model.objM[objIdx].translateToOrigin();
						Model.objM[objIdx].setCenterOfMass();
						Model.objM[objIdx].setMomentOfInertia();
					}

					if(flag)
						if (ObjectTool.Active)
					   {
						   ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
					   }

					Model.UpdateAllViews();	// -> Model.displayObjects() --> Microbe.display()...

				}
				else
				{
					MessageBox.Show("error: unimplemented case in function CreateExtrudeObj()");
				}
			}
			return true;
		}




		/// <summary>
		/// this is 2-dimensional extrude soley, used with Punching_Drilling
		/// <para>
		///	add holes to contour<////br>
		///	1. divide selection in contour & additional ( holes inside contour)<////br>
		///	   (contour tool starts with min 1 element selected!)
		///	2. if there are no holes: just extrude the contour only
		///	   (instead of "add hole to contur" see function CreateExtrudeObj())
		///	3. first create contour like above, then add holes except the overlapping holes<////br>
		///	   or more easier:  create contour > create holes separately > make subtraction<////br>
		///</para>
		/// </summary>
		/// <param name="depth">extrude distance</param>
		/// <returns>true: success</returns>
		public bool CreateExtrudeContour_FromSelection(double depth)
		{
			bool flag;
			int i, objIdx, cIdx, eIdx, circleElemIdx_Count;
			int[] circleElemIdx = new int[maxNeighbPerMicrobe];

			// ==== step 1 check if contour was selected ...for example by a double click

			cIdx = Model.selectedContour;
			eIdx = Model.objCD[cIdx].elemDataIdx;

			// If no contour is preselected, the first selected LINE, ARC or ARC2 element that
			// belongs to a contour decides which contour is used.
			if(cIdx==0)
			{
				cIdx=0;
				eIdx=0;

				//search for contour corespondending to an element (line,arc...) in selection list
				for(i=1;cIdx==0 && i<=Model.lastobjED;i++)
				{
					if(Model.objED[i].selected)
					{

						switch(Model.objED[i].elemType)
						{
							case elementType.LINE:
							case elementType.ARC:
							case elementType.ARC2:
								break;
							default:
								// continue skips elements of other types so that they cannot set
								// eIdx.
								continue;
						}
						eIdx=i;
						cIdx=Model.objED[eIdx].getConturIndex();
						if(cIdx>0) eIdx=Model.objCD[cIdx].elemDataIdx;

					}
				}
			}

			if(cIdx==0)
			{
				MessageBox.Show("error: function 'CreateExtrudeContour_FromSelection()'\n-> contour was not found?");
				return false;
			}
			// The contour must refer to a first element; without one there is no outline to
			// extrude.
			if(eIdx==0)
			{
				MessageBox.Show("error: function 'CreateExtrudeContour_FromSelection()'\n-> contour doesn't point to element?");
				return false;
			}



			// ==== step 2: separate all selected elements in circle and non circle 
			//			object elements
			//
			// 2.1 in first group
			// - circle element -> add to circle pointer    --> holes list
			//
			// 2.2 in second group
			// - first elem  -> starting point for extrude
			//
			// 2.3 empty group
			//   -> ignore them

			circleElemIdx_Count=0;

			for(i=1;i<=Model.lastobjED;i++)
			{
				if(Model.objED[i].selected)
				{
					if(Model.objED[i].elemType == elementType.CIRCLE)
					{
						circleElemIdx_Count++;
						// Slot 0 is never used, so the check rejects the list as soon as the count
						// reaches the array length.
						if(circleElemIdx_Count>=maxNeighbPerMicrobe)
						{
							MessageBox.Show("error: local array overflow in function CreateExtrudeContour_FromSelection()");
							return false;
						}
						circleElemIdx[circleElemIdx_Count]=i;
					}
				}
			}


			// With no circles among the selected elements, the plain contour extrusion is used and
			// its result is not checked.
			if(circleElemIdx_Count==0)
			{
				// without any up holes extrude contour
				CreateExtrudeContour(cIdx,depth);
				return true;
			}
			else
			{
				// with up holes extrude contour


				contourType cType=Model.objCD[cIdx].cType;
				if (cType == contourType.LINE_ARC)
				{
					// create new Microbe with primData type PRISM_LINE_ARC
					Model.objM.Add(new Microbe(++Model.microbeID));

					objIdx = Model.lastMicrobe = Model.objM.Count - 1;

					flag = Model.objM[objIdx].setupNewExtrudeObject(primitiveType.PRISM_LINE_ARC);
					if (flag)
					{
						flag = Model.objM[objIdx].ExtrudeObj_putData2(contourType.LINE_ARC, objIdx, cIdx, depth, 3);
						// Each hole is added in turn and flag keeps only the result of the last
						// call, which decides whether the tree view is updated.
						for(i=1; i<=circleElemIdx_Count; i++)
						{
							flag = Model.objM[objIdx].ExtrudeObj_supplementHole(contourType.LINE_ARC, objIdx,circleElemIdx[i], depth, 3);
                        }


						// Centre of mass is set before and after translateToOrigin, since the move
						// depends on it and the holes change it.
						Model.objM[objIdx].setCenterOfMass();
						Model.objM[objIdx].translateToOrigin();
						Model.objM[objIdx].setCenterOfMass();
						Model.objM[objIdx].setMomentOfInertia(); ;
					}
					if(flag)
						if (ObjectTool.Active)
					   {
						   ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
					   }

					Model.UpdateAllViews();	// -> Model.displayObjects() --> Microbe.display()...

				}
				else
				{
					MessageBox.Show("error: unimplemented case in function CreateExtrudeObj()");
				}


			}
			return true;
		}





		/// <summary>
		/// extrude a spacePolygon to a solid object
		/// <para>direction value indicate transform plane.  default x-plane =1 ,y-plane=2 z-plane=3</para>
		/// </summary>
		/// <param name="eType">Model.objED element type</param>
		/// <param name="oNr">Microbe index</param>
		/// <param name="eNr">Model.objED element index</param>
		/// <param name="depth">extrude distance</param>
		/// <param name="direction">transform plane by default x-plane =1 ,y-plane=2 z-plane=3</param>
		/// <returns></returns>
		public bool ExtrudeObj_putData(elementType eType, int oNr, int eNr, double depth, int direction)
		{
			int			ct;
			double		minX, maxX, minY, maxY, minZ, maxZ;
			double		x1, y1, x2, y2, x3, y3, x4, y4;
			double		area;
			ext3D		d;

			// Only direction 3 (z) is handled; any other direction returns true without building
			// anything.
			if(direction == 3)	// z extrusion
			{

				switch(eType)
				{
					case elementType.POLYGON:
					case elementType.QUAD_STRIP:
						break;

					default:
						// Element types other than POLYGON and QUAD_STRIP count as success with no
						// data written.
						return true;
				}



				// for z extrusion

				if(eType == elementType.POLYGON)
				{
					primData.primType=primitiveType.PRISM;
				}
				else if(eType == elementType.QUAD_STRIP )
				{
					primData.primType=primitiveType.PRISM_QUAD_STRIP;
				}

				// primitive default setup:
				primData.topPt.x=0;
				primData.topPt.y=0;
				// Top and base sit at plus and minus half the depth, so the prism is centred on z
				// = 0; depth 4 gives z = 2 and -2.
				primData.topPt.z=0.5*depth;
				primData.topPt.inUse=true;

				primData.basisPt.x=0;
				primData.basisPt.y=0;
				primData.basisPt.z=-0.5*depth;
				primData.basisPt.inUse=true;

				primData.bPt.x=0;
				primData.bPt.y=0;
				primData.bPt.z=0;
				primData.bPt.inUse=true;

				primData.twistPt.x=0;
				primData.twistPt.y=0;
				primData.twistPt.z=0;
				primData.twistDepth=0;




				// make new contour at top and basis
				// element index array Microbe -> Model.obcED
				Model.objED[0].ClearOverhead();		// delete overhead at list element 0 where primData resides


				// for top
				Model.objED.Add(new ElemData(++Model.elemDataID));
				Model.lastobjED = Model.objED.Count-1;

				// first copy all from original element
				Model.objED[0].TransferData_objED(eNr, Model.lastobjED);
				// The first face reuses the source point block rather than copying it, so moving
				// it shifts the source points as well.
				Model.objED[Model.lastobjED].pDataIdx=Model.objED[eNr].pDataIdx;


				// for basis
				Model.objED.Add(new ElemData(++Model.elemDataID));
				Model.lastobjED = Model.objED.Count-1;
				// first copy all from original element
				Model.objED[0].TransferData_objED(eNr,  Model.lastobjED);



				//create a new Model.pData[] point array with the same coordinates but not inUse (2n. set)! from original pointer
				int pIdx1 = Model.objED[eNr].pDataIdx;
				// pIdx3 must be read before the loop appends points; reading it later would point
				// past the copy.
				int pIdx3 = Model.last_pData;
				for(int i=0;i<Model.objED [eNr].elemLength;i++)
				{
					Model.pData.Add(new ext3D());
					Model.last_pData = Model.pData.Count-1;
					Model.pData[Model.last_pData] = Model.pData[pIdx1+i];
				}
				// The copy starts one past the last pData index read before the loop, so pIdx3+1
				// is the first appended point.
				Model.objED[Model.lastobjED].pDataIdx=pIdx3+1;	

				//for deletion of Model.pData array for case of 'Point deleting' cf. void Xy_eraser_tool::pointerDown_toolExecution()
				primData.crossSectionIdx=Model.lastobjED-1;
				primData.sectionLength=2;

				Model.objED[Model.lastobjED-1].prevElemIdx = 0;
				Model.objED[Model.lastobjED-1].nextElemIdx = Model.lastobjED;

				Model.objED[Model.lastobjED].prevElemIdx = Model.lastobjED-1;
				Model.objED[Model.lastobjED].nextElemIdx = 0;



				// z loop
				ext3D p=new ext3D();
				// The face created first (lastobjED-1) shares pData with the source and is moved
				// down by half the depth; the copy made second is moved up by the same amount.
				pIdx1=Model.objED[Model.lastobjED-1].pDataIdx;
				ct=Model.objED[Model.lastobjED-1].elemLength;
				for(int i=0; i<ct; i++)
				{
					p=Model.pData[pIdx1+i];
					p.z=p.z-0.5*depth;
					Model.pData[pIdx1+i]=p;
				}



				// z loop
				pIdx1=Model.objED[Model.lastobjED].pDataIdx;
				ct=Model.objED[Model.lastobjED].elemLength;
				for( int i=0; i<ct; i++)
				{
					p=Model.pData[pIdx1+i];
					p.z=p.z+0.5*depth;
					Model.pData[pIdx1+i]=p;
				}

				// The lower face is reversed so its winding is opposite to the top face; both
				// faces then face outward from the solid.
				Model.objED[Model.lastobjED-1].ChangeOrientation();

                Model.objED[Model.lastobjED - 1].elemUse = elementUse.MICROBE;
				Model.objED[Model.lastobjED].elemUse=elementUse.MICROBE;


				//  Calculate primitive microbe transformation point
				double big = 1E12;
				maxZ = -big;	// -99999999;
				maxX = -big;	// -99999999;
				maxY = -big;	// -99999999;

				// minXMinYMin
				minZ = big;	// 99999999;
				minX = big;	// 99999999;
				minY = big;	// 99999999;

				// Bounds are taken from the source element eNr, whose points keep their original
				// z, before its pDataIdx is cleared below.
				pIdx1=Model.objED[eNr].pDataIdx;
				ct = Model.objED[eNr].elemLength;
				for(int i=0; i<ct; i++)
				{
					if(Model.pData[pIdx1+i].x < minX) minX = Model.pData[pIdx1 + i].x;
					if(Model.pData[pIdx1+i].x > maxX) maxX = Model.pData[pIdx1 + i].x;
					if(Model.pData[pIdx1+i].y < minY) minY = Model.pData[pIdx1 + i].y;
					if(Model.pData[pIdx1+i].y > maxY) maxY = Model.pData[pIdx1 + i].y;
				}



				// Z range comes from the extrude depth, not from the source points, since the flat
				// outline carries no thickness; example depth 4 gives minZ -2, maxZ 2, size.z 4.
				minZ=primData.basisPt.z;
				maxZ=primData.topPt.z;



				// calculate vector arithmetic size
				//calc object size
				double ls=Math.Sqrt((maxX-minX)*(maxX-minX)
							  +(maxY-minY)*(maxY-minY)
							  +(maxZ-minZ)*(maxZ-minZ));
				// Adds 0.01 so a degenerate outline with all points coincident still gets a
				// non-zero object size.
				ls += 0.01;		// avoid zero size


				//new size value indicate arithmetic vector size. So smallest & biggest point 
				//have a distance where this value turns back to zero
				objSize = ls;



				primData.size.x=maxX-minX;
				primData.size.y=maxY-minY;
				primData.size.z=maxZ-minZ;
				primData.inUse = true;



				//  microbe center is transform vector to  microbe world center
				// ---------------------------------------------------------------------

				// calculate area and give primitives size data for box element

				//pointer and first point at data[0]
				pIdx1=Model.objED[eNr].pDataIdx;
				ct = Model.objED[eNr].elemLength;


				// LOOP
				area=0;

				switch(eType)
				{
					case elementType.POLYGON:

						// Loop stops at ct-1 because the last vertex repeats the first; the
						// closing edge is already in the data.
						for(int i=0;i<(ct-1);i++)
						{
							x1=Model.pData[pIdx1+i].x;				y1=Model.pData[pIdx1+i].y;
							x2=Model.pData[pIdx1+i+1].x;			y2=Model.pData[pIdx1+i+1].y;
							area = area + x1*y2 - x2*y1;				//add elements to area..
						}
						break;


					case elementType.QUAD_STRIP:

						// The loop steps two vertices per quad and stops at ct-2 so that index i+3
						// stays inside the strip.
						for(int i=0;i<(ct-2);i+=2)
						{
							x1=Model.pData[pIdx1+i].x;				y1=Model.pData[pIdx1+i].y;
							x2=Model.pData[pIdx1+i+1].x;			y2=Model.pData[pIdx1+i+1].y;
							x3=Model.pData[pIdx1+i+3].x;			y3=Model.pData[pIdx1+i+3].y;		// consistent ordering of the vertices in a QUAD_STRIP
							x4=Model.pData[pIdx1+i+2].x;			y4=Model.pData[pIdx1+i+2].y;		// e.g. 0-1-3-2-0
							// Each quad of the strip uses the cross-product of its diagonals
							// (v3-v1) x (v2-v4), which is twice the quad area; vertices i+3 and
							// i+2 are swapped to walk the quad as 0-1-3-2.
							area += (x3-x1)*(y4-y2) + (x4-x2)*(y1-y3);
						}
						break;
					case elementType.POLYLINE:
					default:
						System.Windows.Forms.MessageBox.Show("function 'ExtrudeObj_putData()' -> unimplemented elementType","sonar", MessageBoxButtons.OK,MessageBoxIcon.Hand);
						return false;
				}

				
				// The sign depends on winding direction; only the magnitude is used for volume.
				area = Math.Abs (area);

				// Density is forced positive before mass is derived, so a zero or negative ro
				// never yields zero or negative mass; any ro of 0 or below becomes 1.
				if (ro <= 0) ro=1;
				// Shoelace sum is twice the signed area, hence the division by 2. Example: unit
				// square 0,0 1,0 1,1 0,1 closed gives sum 2, area 1, and with depth 3 V = 3.
				V = primData.size.z*Math.Abs(area)/2;
				// just relative....
				M = V * ro;

				// Centre of mass is computed, the body moved to the origin, then the centre is
				// computed again so it refers to the shifted points.
				setCenterOfMass();
				translateToOrigin();
				setCenterOfMass();

				// calcTM fills d, which becomes the object's translation tta.
				Model.objED[eNr].calcTM(eType,oNr,out d);
				tta=d;
				//First element not used in use with original object
				Model.objED[eNr].inUse = false;
				Model.objED[eNr].pDataIdx = 0;

			}
			return true;
		}
    }
}
