/*
 * ElemData describes one drawing element (point, line, arc, circle, polygon, polyline or quad
 * strip), whose coordinates live as a contiguous run of elemLength entries in the shared
 * Model.pData list starting at pDataIdx. The elements themselves sit in Model.objED; most loops
 * start at index 1 and end at Model.lastobjED. Setup methods append points and fill the fields,
 * while copy, the transforms and the divide methods build further elements from existing ones.
 * Grouping methods chain touching lines, quad strips and arcs through prevElemIdx/nextElemIdx
 * links and a group number drawn from Model.modelParam.lastElemGrNr, reversing members so each
 * chain runs one way. Later methods walk those chains from their head to get bounding boxes, node
 * counts, normal directions, polyline subdivisions and area or inertia values, all through Model's
 * static lists, so element and point indexes must stay valid across calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sonar
{
	public class ElemData
	{
		/// <summary>
		/// Some switches cast this to int and match fixed numbers labelled in their case comments
		/// as LINE, ARC, QUAD_STRIP, POINT and ARC2, so renumbering the enum changes which branch
		/// runs.
		/// </summary>
		public elementType elemType;
		public elementUse elemUse;
		/// <summary>
		/// Number of consecutive Model.pData entries the element owns: 1 for a point, 2 for a line,
		/// 3 for circles and both arc types, and the point count for polygons, polylines and quad
		/// strips.
		/// </summary>
		public int elemLength;
		/// <summary>
		/// Group number shared by chained elements; 0 means ungrouped, and every grouping method
		/// only picks up elements still at 0.
		/// </summary>
		public int elemGroup;
		/// <summary>
		/// Index of the element's first point in Model.pData; its points are read as pDataIdx
		/// through pDataIdx+elemLength-1.
		/// </summary>
		public int pDataIdx;
		/// <summary>
		/// Unit normal for ARC2 elements; setupNewArc2 normalizes it and the XY/ZY transforms swap
		/// its x and z.
		/// </summary>
		public ext3D normVector;
		/// <summary>
		/// Set to +1 or -1 for arcs by SetNormvectorsOfGroup from an inside test combined with
		/// elemOrient.
		/// </summary>
		public int normDirection;
		public bool selected;
		public bool selected_2;
		/// <summary>
		/// Marks elements already taken into a chain during the current grouping pass;
		/// doGroupClosedData and doGroupOpenData clear it for all elements before they start.
		/// </summary>
		public bool selected_asGroup;
		/// <summary>
		/// False after setToUnused, ClearRecord or the duplicate and degenerate removers; most
		/// loops skip such elements, but their points stay in pData.
		/// </summary>
		public bool inUse;
		/// <summary>
		/// Direction flag, set to +1 or -1 by most code: for arcs it decides whether the stored
		/// start or the stored end begins the arc, for quad strips ChangeOrientation flips it
		/// together with the point pairs, and new circles start at -1.
		/// </summary>
		public int elemOrient;
		/// <summary>
		/// Set from the constructor argument; isGroupClosed uses it as the list index of the
		/// starting element.
		/// </summary>
		public long elemID;
		/// <summary>
		/// Chain links as Model.objED indexes; 0 ends the chain in most walkers, while setupNewArc2
		/// and ClearRecord store -1.
		/// </summary>
		public int prevElemIdx;
		public int nextElemIdx;
		/// <summary>
		/// Distance below which two endpoints count as touching in doGroupOpenData and
		/// isGroupClosed; doGroupClosedData uses the preference value instead.
		/// </summary>
		public double groupTolerance = 1e-3;

		/// <summary>
		/// Stores only the identifier; every other field keeps its default value until Initialize
		/// or a setup method runs.
		/// </summary>
		public ElemData(int elemDataID)
		{
			this.elemID = elemDataID;
		}
		/// <summary>
		/// Drops list entries above Model.lastobjED from the end one at a time and resets
		/// Model.elemDataID to lastobjED, so the next created element gets id lastobjED+1. Example:
		/// Count 12 with lastobjED 9 removes indexes 11 and 10, then stops. Points of removed
		/// elements stay in pData.
		/// </summary>
		public void ClearOverhead()
		{
			while (Model.objED.Count - 1 > Model.lastobjED)
			{
				Model.objED.Remove(Model.objED[Model.objED.Count-1]);
				Model.elemDataID = Model.lastobjED;
			}
		}
		/// <summary>
		/// Resets every field except elemID to an empty raw-data state; inUse becomes true and
		/// elemOrient 1, so the element counts as live although it owns no points.
		/// </summary>
		public void Initialize()
		{
			this.elemType     = elementType.NO_ELEMENT;
			this.elemUse      = elementUse.RAWDATA;
			this.elemLength   = 0;
			this.elemGroup    = 0;
			this.pDataIdx      = 0;
			this.normVector.x = 0.0;
			this.normVector.y = 0.0;
            this.normVector.z = 0.0;
			this.normVector.inUse = false;
			this.normDirection= 0;
			this.selected     = false;
			this.selected_2   = false;
			this.selected_asGroup = false;
			this.inUse    = true;
		    this.elemOrient   = 1;
			this.groupTolerance = 1e-3;
			this.prevElemIdx = 0;
			this.nextElemIdx = 0;
		}
		/// <summary>
		/// Copies the geometry fields of element idx1 onto element idx2, including pDataIdx, so
		/// both then refer to the same points in pData rather than to separate copies. Selection
		/// flags are cleared, idx2 is marked in use, its chain links are reset to 0, and elemID is
		/// not copied.
		/// </summary>
		public void TransferData_objED(int idx1,int idx2)
		{
			Model.objED[idx2].elemType    = Model.objED[idx1].elemType;
			Model.objED[idx2].elemUse     = Model.objED[idx1].elemUse;
			Model.objED[idx2].elemLength  = Model.objED[idx1].elemLength;
			Model.objED[idx2].elemGroup   = Model.objED[idx1].elemGroup;
			Model.objED[idx2].pDataIdx     = Model.objED[idx1].pDataIdx;
            Model.objED[idx2].normVector.x = Model.objED[idx1].normVector.x;
            Model.objED[idx2].normVector.y = Model.objED[idx1].normVector.y;
            Model.objED[idx2].normVector.z = Model.objED[idx1].normVector.z;
            Model.objED[idx2].normVector.inUse = Model.objED[idx1].normVector.inUse;
			Model.objED[idx2].normDirection= Model.objED[idx1].normDirection;
			Model.objED[idx2].selected    = false;
			Model.objED[idx2].selected_2   = false;
			Model.objED[idx2].selected_asGroup = false;
			Model.objED[idx2].inUse       = true;
		    Model.objED[idx2].elemOrient  = Model.objED[idx1].elemOrient;
			Model.objED[idx2].groupTolerance = Model.objED[idx1].groupTolerance;
			Model.objED[idx2].prevElemIdx = 0;
			Model.objED[idx2].nextElemIdx = 0;
		}

		/// <summary>
		/// Appends copies of element eIdx's points to the end of pData and points this element's
		/// pDataIdx at the first copy. Because ext3D is a struct, each assignment copies the
		/// coordinates, so later edits to the copy leave the source alone. With elemLength 0
		/// nothing is appended and pDataIdx keeps its old value.
		/// </summary>
		public void GetData_pData(int eIdx)
		{
			
			int i, j, n;
			
			int iaIdx = Model.objED[eIdx].pDataIdx;

			n = Model.objED[eIdx].elemLength;
			for (i = 0; i < n; i++)
			{
				Model.pData.Add(new ext3D());
				j = Model.pData.Count-1;
		        Model.last_pData = j;
				// Source indexes lie below the count taken before this call, so appending at the
				// end does not shift them.
				Model.pData[j] = Model.pData[iaIdx + i];
				if (i == 0)
				{
					this.pDataIdx = j;
				}
			}

		}

		/// <summary>
		/// Same copy as GetData_pData, but the new first index is stored on element eIdx2 instead
		/// of on this element.
		/// </summary>
		public void CopyData_pData(int eIdx1, int eIdx2)
		{
			
            int i, j, n;

			int iaIdx = Model.objED[eIdx1].pDataIdx;

			n = Model.objED[eIdx1].elemLength;
			for (i = 0; i < n; i++)
			{
				Model.pData.Add(new ext3D());
				j = Model.pData.Count-1;
		        Model.last_pData = j;
				Model.pData[j] = Model.pData[iaIdx + i];
				if (i == 0)
				{
					Model.objED[eIdx2].pDataIdx = j;
				}
			}

		}

		/// <summary>
		/// Marks each of the element's points and the element itself as not in use while keeping
		/// the coordinates, so undo_Clear can restore them.
		/// </summary>
		public void setToUnused()
		{
			int Idx = pDataIdx;
			int n = elemLength;
			for (int i = 0; i < n; i++)
			{
				// ext3D is a value type, so each entry is rebuilt in a local and written back
				// whole.
				ext3D pt;
				pt.x = Model.pData[Idx + i].x;
				pt.y = Model.pData[Idx + i].y;
				pt.z = Model.pData[Idx + i].z;
				pt.inUse = false;
				Model.pData[Idx + i] = pt;
			}
			inUse = false;
		}
		/// <summary>
		/// Redo step of a clear: hides the element and its points again.
		/// </summary>
		public void redo_Clear()
		{
			setToUnused();
		}
		/// <summary>
		/// Reverses setToUnused: points and element become in use again with unchanged coordinates.
		/// </summary>
		public void undo_Clear()
		{
			int Idx = pDataIdx;
			int n = elemLength;
			for (int i = 0; i < n; i++)
			{
				ext3D pt;
				pt.x = Model.pData[Idx + i].x;
				pt.y = Model.pData[Idx + i].y;
				pt.z = Model.pData[Idx + i].z;
				pt.inUse = true;
				Model.pData[Idx + i] = pt;
			}
			inUse = true;
		}


		/// <summary>
		/// Appends a new element with the next elemDataID, copies this element's type, orientation,
		/// normal and tolerance, duplicates its points at the end of pData, and returns the new
		/// list index, which also becomes Model.lastobjED. The copy is always ungrouped, unselected
		/// and unlinked. When the object tool window is active a tree entry is added, with ARC2
		/// listed as ARC.
		/// </summary>
		public int copy()
		{
			// Model.elemDataID is incremented first and the new value is passed as the id.
			Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
			
			int idx = Model.objED.Count-1;
			Model.lastobjED = idx;
			
			// Both branches give 0, so grouping state never carries over to the copy.
			int gr;
			if (elemGroup > 0)
			{
				gr = 0; // with element group -> the copy has no element group
			}
			else
			{
				gr = 0; // element w/o group -> the copy has no element group
			}

			Model.objED[idx].elemType  = this.elemType;
			Model.objED[idx].elemUse   = this.elemUse;
			Model.objED[idx].elemLength = this.elemLength;
			Model.objED[idx].elemGroup  = gr;
			Model.objED[idx].normVector = this.normVector;
			Model.objED[idx].normDirection = this.normDirection;
			Model.objED[idx].selected     = false;
			Model.objED[idx].selected_2   = false;
			Model.objED[idx].selected_asGroup = false;
			Model.objED[idx].inUse        = true;
			Model.objED[idx].elemOrient   = this.elemOrient;
			Model.objED[idx].groupTolerance = this.groupTolerance;
			
			// index() is this element's position, found by reference in objED; its points are read
			// from there and appended for the copy.
			Model.objED[idx].GetData_pData(index());
			
			Model.objED[idx].prevElemIdx = 0;
			Model.objED[idx].nextElemIdx = 0;

			if (ObjectTool.Active == true)
			{
				switch (Model.objED[idx].elemType)
				{
					case elementType.ARC:
						ObjectTool.treeView1_AddElement("ARC");
						break;

					case elementType.ARC2:
						ObjectTool.treeView1_AddElement("ARC");
						break;

					default: 
						ObjectTool.treeView1_AddElement(Model.objED[idx].elemType.ToString());
						break;
				}
			}
			return idx;
		}

		/// <summary>
		/// Turns this element into a single point by appending one entry to pData; normVector,
		/// groupTolerance and the chain links keep their previous values. Always returns true.
		/// </summary>
		public bool setupNewPoint(double cx, double cy, double cz)
		{
			int idx;
			
			ext3D pt = new ext3D();
			
			this.elemType   = elementType.POINT;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = 1; // one datapoint for a point
			this.elemGroup  = 0; // no element group
			
			// create new elemDataIdx
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			this.pDataIdx = idx;
			
			pt.x = cx;
			pt.y = cy;
			pt.z = cz;
			pt.inUse = true;
			Model.pData[idx] = pt;

			// other settings
			this.selected   = false;
			this.selected_2 = false;
			this.selected_asGroup = false;
			this.inUse      = true;
		    this.elemOrient = 1;
			
			return true;
		}
		/// <summary>
		/// Appends the two endpoints in the given order with the first one at pDataIdx, so
		/// (x1,y1,z1) is the line's start for grouping, dividing and ChangeOrientation. Always
		/// returns true.
		/// </summary>
		public bool setupNewLine(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			int idx;
			
			ext3D pt = new ext3D();
			
			this.elemType   = elementType.LINE;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = 2; // two datapoints for a line
			this.elemGroup  = 0; // no element group
				
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
			    Model.last_pData = idx;
				pt.x = x1;
				pt.y = y1;
			    pt.z = z1;
				pt.inUse = true;
				Model.pData[idx] = pt;
				
				this.pDataIdx = idx; // save index elemDataIdx[k] in objED
				
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
			    idx = Model.pData.Count-1;
			    Model.last_pData = idx;
				pt.x = x2;
				pt.y = y2;
				pt.z = z2;
                pt.inUse = true;
				Model.pData[idx] = pt;
				
				this.selected   = false;
				this.selected_2 = false;
				this.selected_asGroup = false;
				this.inUse      = true;
			    this.elemOrient = 1; // up/positive

			return true;
		}
		/// <summary>
		/// Stores three pData entries: the centre, then the normal vector as a plain point, then
		/// the radius in x with y and z at 0. transformToPolygon and RemoveAllWrongElements read
		/// the radius from pDataIdx+2.
		/// </summary>
		public bool setupNewCircle(double cx, double cy, double cz, double nx, double ny, double nz, double R)
		{
			int idx;
			
			ext3D pt = new ext3D();
			
			this.elemType   = elementType.CIRCLE;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = 3; // three datapoints for a circle
			this.elemGroup  = 0; // no element group
			
			// create new elemDataIdx
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			pt.x = cx; // datapoint -> center of circle
			pt.y = cy;
			pt.z = cz;
			pt.inUse = true;
			Model.pData[idx] = pt;
			
			this.pDataIdx = idx; // save index elemDataIdx[k] in objED
			
			// create new elemDataIdx
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			pt.x = nx;
			pt.y = ny;
            pt.z = nz;
			pt.inUse = true;
			Model.pData[idx] = pt;
				
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
			    Model.last_pData = idx;
				pt.x = R;
				pt.y = 0.0;
				pt.z = 0.0;
				pt.inUse = true;
				Model.pData[idx] = pt;
			
				this.selected = false;
				this.selected_2 = false;
				this.selected_asGroup = false;
				this.inUse    = true;
			    this.elemOrient = -1; //-> down/negative
			return true;
		}
		/// <summary>
		/// Stores centre, start and end as three consecutive points. orient is kept unchanged: with
		/// 1 the stored start begins the arc in the grouping and dividing code, with -1 the stored
		/// end does.
		/// </summary>
		public bool setupNewArc(double x0, double y0, double z0, double x1, double y1, double z1, 
			double x2, double y2, double z2, int orient)
		{
			int idx;
			
			ext3D pt = new ext3D();
			
			this.elemType   = elementType.ARC;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = 3; // three datapoints for an arc
			this.elemGroup  = 0; // no element group
			
			// create new elemDataIdx
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			pt.x = x0; // center of arc
			pt.y = y0;
			pt.z = z0;
			pt.inUse = true;
			Model.pData[idx] = pt;
			
			this.pDataIdx = idx; // save index elemDataIdx[k] in objED
			
			// create new elemDataIdx
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			pt.x = x1; // startpoint of arc
			pt.y = y1;
			pt.z = z1;
			pt.inUse = true;
			Model.pData[idx] = pt;
				
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
			    Model.last_pData = idx;
				pt.x = x2; // endpoint of arc
				pt.y = y2;
				pt.z = z2;
				pt.inUse = true;
				Model.pData[idx] = pt;
			
				this.selected = false;
				this.selected_2 = false;
				this.selected_asGroup = false;
				this.inUse    = true;
		        this.elemOrient = orient;
		
			return true;
		}
		/// <summary>
		/// Like setupNewArc with an extra normal, which is scaled to unit length, so (0,0,2) is
		/// stored as (0,0,1). A zero normal gives NaN components, because double division by zero
		/// does not throw. All three points are appended before any field is set, and both chain
		/// links start at -1.
		/// </summary>
		public bool setupNewArc2(double x0, double y0, double z0, 
		                         double nx, double ny, double nz, 
		                         double x1, double y1, double z1, 
		                         double x2, double y2, double z2, int orient)
		{
			int idx, i_pD;
			double lnv;
			
			ext3D pt = new ext3D();

			// create new elemDataIdx; for position of center of arc
			Model.pData.Add(new ext3D());
			idx = Model.pData.Count-1;
		    Model.last_pData = idx;
			pt.x = x0; // center of arc
			pt.y = y0;
			pt.z = z0;
			pt.inUse = true;
			Model.pData[idx] = pt;
			i_pD = idx;
			
				// create new elemDataIdx; for start point of arc
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
			    Model.last_pData = idx;
				pt.x = x1; // startpoint of arc
				pt.y = y1;
				pt.z = z1;
				pt.inUse = true;
				Model.pData[idx] = pt;
				
					// create new elemDataIdx; for end point of arc
					Model.pData.Add(new ext3D());
					idx = Model.pData.Count-1;
				    Model.last_pData = idx;
					pt.x = x2; // endpoint of arc
					pt.y = y2;
					pt.z = z2;
					pt.inUse = true;
					Model.pData[idx] = pt;
						
						lnv = Math.Sqrt(nx*nx + ny*ny + nz*nz);
						
						this.elemType     = elementType.ARC2;
						this.elemUse      = elementUse.RAWDATA;
						this.elemLength   = 3; // three datapoints for an arc
						this.elemGroup    = 0; // no element group
						this.pDataIdx     = i_pD; // save pData[]-index in objED
						this.normVector.x = nx / lnv;
						this.normVector.y = ny / lnv;
						this.normVector.z = nz / lnv;
						this.normVector.inUse = true;
						this.selected     = false;
						this.selected_2   = false;
						this.selected_asGroup = false;
						this.inUse        = true;
						this.elemOrient   = orient;
						this.prevElemIdx  = -1;
						this.nextElemIdx  = -1;
	
			return true;
		}
		
		/// <summary>
		/// Builds the element exactly as a polygon, including the orientation test that may reverse
		/// the points, and only then relabels the type; the preconditions of setupNewPolygon apply.
		/// </summary>
		public bool setupNewPolyline(int nP)
		{
			setupNewPolygon(nP);
			elemType = elementType.POLYLINE;
			return true;
		}
		
		/// <summary>
		/// Builds a quad strip from pointDataBuffer entries 1..nP; entry 0 of that buffer is
		/// skipped because setCoordOfIntermediateSections keeps a counter there. Points come in
		/// consecutive pairs, so an odd count is refused with a message and false. The element must
		/// already be the last entry of objED, since its own index is taken as objED.Count-1 for
		/// the orientation test.
		/// </summary>
		public bool setupNewQuadStrip(int nP)
		{
			
			int idx;
			int oIdx;
			
			ext3D pt = new ext3D();
		
			if (nP % 2 != 0)
			{
				MessageBox.Show("quadstrips need an even number of points!");
				return false;
			}

			this.elemType   = elementType.QUAD_STRIP;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = nP;
			this.elemGroup  = 0; // no element group
			
			for (int i = 0; i < nP; i++) // create PolygonData for Polygonal Scene
			{
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
				// Reads pointDataBuffer[i+1], so the caller must have filled entries 1 through nP
				// beforehand.
				Model.pData[idx] = Model.pointDataBuffer[i+1];
				if (i == 0)
				{
					this.pDataIdx = idx;
				}
			}
			
			// last_pData is set once after the loop rather than after each point.
			Model.last_pData = Model.pData.Count - 1;
			// The element's own index is taken as the newest list entry, and Model.lastobjED is
			// moved to it as well.
			oIdx = Model.lastobjED = Model.objED.Count-1;
			
			// A negative result makes ChangeOrientation swap each point pair, so A,B,C,D becomes
			// B,A,D,C.
			int s = Model.calc3D.Quadstrip_Orientation(oIdx);
			if (s < 0)
			{
			    Model.objED[oIdx].ChangeOrientation();
			}
			
			this.selected   = false;
			this.selected_2 = false;
			this.selected_asGroup = false;
			this.inUse      = true;
			// elemOrient is set to 1 after any flip, overwriting ChangeOrientation's sign change,
			// so the point order alone carries the result.
			this.elemOrient = 1;
			
			return true;
		}
		
		/// <summary>
		/// Copies nP points from pointDataBuffer, starting at entry 1, into pData, then asks
		/// Polygon_Orientation for the sign of the new element and reverses the point order when it
		/// is negative. As with quad strips, the element must be the last objED entry. Always
		/// returns true.
		/// </summary>
		public bool setupNewPolygon(int nP)
		{
			int idx;
			int oIdx;
			
			ext3D pt = new ext3D();
		
			this.elemType   = elementType.POLYGON;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = nP;
			this.elemGroup  = 0; // no element group
			
			for (int i = 0; i < nP; i++) // create PolygonData for Polygonal Scene
			{
			    
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
				Model.pData[idx] = Model.pointDataBuffer[i+1];
				if (i == 0)
				{
					this.pDataIdx = idx;
				}
			}
			
			Model.last_pData = Model.pData.Count - 1;
			oIdx = Model.lastobjED = Model.objED.Count-1;
			
			int s = Model.calc3D.Polygon_Orientation(oIdx);
			if (s < 0)
			{
			    Model.objED[oIdx].ChangeOrientation();
			}
			
			this.selected   = false;
			this.selected_2 = false;
			this.selected_asGroup = false;
			this.inUse      = true;
			this.elemOrient = 1;
			
			return true;
		}
		/// <summary>
		/// Same copy from pointDataBuffer as setupNewPolygon, but without the orientation test and
		/// without touching Model.lastobjED, so the points keep the buffer order and the element
		/// need not be last in the list.
		/// </summary>
		public bool setupNewPolygon_3D(int nP)
		{
			int idx;
			
			ext3D pt = new ext3D();
			
			this.elemType   = elementType.POLYGON;
			this.elemUse    = elementUse.RAWDATA;
			this.elemLength = nP;
			this.elemGroup  = 0; // no element group
			
			for (int i = 0; i < nP; i++) // create PolygonData for Polygonal Scene
			{
				// create new elemDataIdx
				Model.pData.Add(new ext3D());
				idx = Model.pData.Count-1;
				Model.pData[idx] = Model.pointDataBuffer[i+1];
				if (i == 0)
				{
					this.pDataIdx = idx;
				}
			}
			
			Model.last_pData = Model.pData.Count - 1;
			
			this.selected   = false;
			this.selected_2 = false;
			this.selected_asGroup = false;
			this.inUse      = true;
		    this.elemOrient = 1;
		    
			return true;
		}
		/// <summary>
		/// Resets the element to an empty, unused record with orientation 0 and both chain links at
		/// -1.
		/// </summary>
		public void ClearRecord()
		{
			int i, j, k;
			ext3D pt;
			pt = new ext3D();

			
			this.elemType     = elementType.NO_ELEMENT;
			this.elemUse      = elementUse.RAWDATA;
			this.elemLength   = 0;
			this.elemGroup    = 0; // no element group
			
			j = this.pDataIdx;
			k = this.elemLength;
			pt.x = 0.0;
			pt.y = 0.0;
			pt.z = 0.0;
			pt.inUse = false;
			for (i = j; i < j + k; i++)
			{
				Model.pData[j] = pt;
			}

			this.selected     = false;
			this.selected_2   = false;
			this.selected_asGroup = false;
			this.inUse        = false;
			
			this.elemOrient   = 0; // not specified
			this.prevElemIdx  = -1;
			this.nextElemIdx  = -1;
		}
		
		
		/// <summary>
		/// Counts in-use elements at indexes 1..lastobjED whose group equals groupNr; passing 0
		/// counts ungrouped elements, and with lastobjED at 0 or below the result is 0.
		/// </summary>
		public int countElemInGroup(int groupNr)
		{
			int i;
			
			int grC = 0;

			if (Model.lastobjED > 0)
			{
				for (i = 1; i <= Model.lastobjED; i++)
				{
					if (Model.objED[i].inUse == true)
					{
						if (Model.objED[i].elemGroup == groupNr)
						{
							grC++;
						}
					}
				}
			}
			
			return grC;
		}
		
		/// <summary>
		/// Counts unused elements in the inclusive index range i1..i2 and returns 0 when i2 &lt;
		/// i1; both ends must be valid objED indexes.
		/// </summary>
		public int countUnused(int i1, int i2)
		{
			int i;
			int ctr = 0;
			
			if (i2 >= i1)
			{
			    for (i = i1; i <= i2; i++)
			    {
			        if (Model.objED[i].inUse == false)
			        {
			    	    ctr++;
			        }
			    }
			}
			
			return ctr;
		}
		/// <summary>
		/// Counts selected elements in the inclusive index range i1..i2 and returns 0 when i2 &lt;
		/// i1; selection is counted whether or not the element is in use.
		/// </summary>
		public int countSelected(int i1, int i2)
		{
			int i;
			int ctr = 0;

			if (i2 >= i1)
			{
			    for (i = i1; i <= i2; i++)
			    {
			        if (Model.objED[i].selected == true)
			        {
			    	    ctr++;
			        }
			    }
			}
			return ctr;
		}


		/// <summary>
		/// Mode 1 clears group number and group-selection flag of every selected element at
		/// 1..lastobjED, mode 4 does it for all elements there regardless of use or selection, and
		/// any other mode only shows an error box. Chain links are left unchanged.
		/// </summary>
		public void doUngroup(int mode)
		{
		    switch (mode)
			{
		    	case 1: // ungroup selected elements
		    		if (Model.lastobjED > 0)
		    		{
		    			for (int i = 1; i <= Model.lastobjED; i++)
		    			{
		    				if (Model.objED[i].selected == true)
		    				{
		    					Model.objED[i].elemGroup = 0; //ungroup
		    					Model.objED[i].selected_asGroup = false;
		    				}
		    			}
		    		}
		    		break;

		    	case 4:
		    		if (Model.lastobjED > 0)
		    		{
		    			for (int i = 1; i <= Model.lastobjED; i++)
		    			{
		    				Model.objED[i].elemGroup = 0; //ungroup
		    				Model.objED[i].selected_asGroup = false;
		    			}
		    		}
		    		break;
		    	
		    	default:
		    		
		    		MessageBox.Show("error: unimplemented case in function 'doUngroup()'");
		    		
		    		break;
			}
		}
		
		/// <summary>
		/// Puts matching elements into one new group: in-use raw-data elements with group 0 that
		/// are selected (mode 1), or all of them (mode 4). The group number comes from
		/// ++lastElemGrNr only when the first match appears, so a call without a match leaves the
		/// counter alone and returns false. No links or orientations are set here.
		/// </summary>
		public bool doGroup(int mode)
		{
			int i, mia1;
			bool gFound = false;
			
			mia1 = 0;
			for (i = 1; i <= Model.lastobjED; i++)
			{
				if 	(
						Model.objED[i].inUse     == true &&
						Model.objED[i].elemUse   == elementUse.RAWDATA &&
						Model.objED[i].elemGroup == 0
					)
				{
					// && binds tighter than ||, so this reads (selected && mode 1) || mode 4, and
					// mode 4 ignores selection.
					if 	(
							Model.objED[i].selected == true && mode == 1 ||
							                                   mode == 4
						)
					{
						if (Model.objED[i].selected_asGroup == false)
						{
							if (gFound == false)
							{
							    mia1 = ++Model.modelParam.lastElemGrNr;
							    gFound = true;
							}
						
						    Model.objED[i].elemGroup = mia1;
						    Model.objED[i].selected_asGroup = true;
						}
					}
				}
			}
			return gFound;
		}


		/// <summary>
		/// Builds closed chains from lines, quad strips and arcs whose endpoints meet within the
		/// group tolerance. Each eligible element in turn seeds a walk: its start is remembered,
		/// and repeated scans append any eligible element whose start or end touches the current
		/// free end, reversing it when needed, until the free end comes back to the seed's start.
		/// Every seed that finds a neighbour opens a new group number. Returns the last group
		/// number issued, or 0 after undoing its changes when no chain closed.
		/// </summary>
		public int doGroupClosedData(int mode)
		{
			bool endReached, fanyfound, found, ignoreSelectionFlags;
			int i, j, k, grNr, nNew, i0;
			double tol;
			ext3D pta1, pta;
			
			// Per-element flags and saved orientations indexed by objED position, so every index
			// up to lastobjED must stay below 65535.
			bool[] isIn_gr = new bool[65535];
			int[] eOrient = new int[65535]; // remember orientation of elements because a new
			                                // group will be arranged in positive direction
			
			for (i = 0; i <= Model.lastobjED; i++)
			{
				// Group-selection flags from earlier passes are cleared so every element can be
				// picked again.
				Model.objED[i].selected_asGroup = false;
			}
			
			for (i = 0; i < 65535; i++)
			{
				isIn_gr[i] = false;
			}
			
			for (i = 1; i <= Model.lastobjED; i++)
			{
				// Orientations are saved so a failed grouping can restore them.
				eOrient[i] = Model.objED[i].elemOrient;
			}
			
			pta.x = 0.0;
			pta.y = 0.0;
			pta.z = 0.0;
			pta.inUse = true;
			
			pta1.x = 0.0;
			pta1.y = 0.0;
			pta1.z = 0.0;
			pta1.inUse = true;
			
			i0 = 0;
			// The preference tolerance gets a floor of 1e-7, so a zero or negative preference
			// still accepts endpoints within 1e-7 of each other.
			tol = Model.Pref_groupToleranceValue;
			if (tol < 1e-7)
			{
				tol = 1e-7;
			}
			
			// grNr counts up from the last used group number; the model counter is only updated
			// after all seeds are done.
			grNr = Model.modelParam.lastElemGrNr;
			ignoreSelectionFlags = false;
			fanyfound = false;
		    for(j = 1; j <= Model.lastobjED; j++)
		    {
		    	if (	Model.objED[j].inUse     == true &&
		    	        Model.objED[j].elemUse   == elementUse.RAWDATA &&
		    	        Model.objED[j].elemGroup == 0
		    	   )
		    	{
		    		if (Model.objED[j].selected == true || mode == 4)
		    		{
		    			if (Model.objED[j].selected_asGroup == false)
		    			{
		    				// The first seed becomes the model's selected element if none is
		    				// selected yet.
		    				if (Model.selectedElem <= 0)
		    				{
		    					Model.selectedElem = j;
		    				}
		    				
		    				found = false;
		    				int eType = (int) Model.objED[j].elemType;
		    				int eLen = Model.objED[j].elemLength;
		    				int datIdx = Model.objED[j].pDataIdx;
		    				switch(eType)
		    				{
		    					// For lines and quad strips the seed's first point is the chain
		    					// start pta1 and its last point the free end pta.
		    					case 2: // elementType.LINE
		    					case 7: // elementType.QUAD_STRIP
		    						pta1 = Model.pData[datIdx];
		    						pta = Model.pData[datIdx + eLen - 1];
		    						break;
		    						
		    					case 3: // elementType.ARC
		    					case 9: // elementType.ARC2
		    						// Arcs store centre, start, end; with orientation 1 the stored
		    						// start begins the chain, otherwise the stored end does.
		    						if (Model.objED[j].elemOrient == 1) // upwards (+)
		    						{
		    							pta1 = Model.pData[datIdx + 1];	// start point
		    							pta  = Model.pData[datIdx + 2];	// end point
		    						}
		    						else // downwards
		    						{
		    							pta1 = Model.pData[datIdx + 2];	// start point
		    							pta  = Model.pData[datIdx + 1];	// end point
		    						}
		    						break;
		    						
		    					default:
		    						// Other element types cannot seed a chain; found is reused
		    						// here to skip the walk.
		    						found = true; // break loop
		    						break;
		    				}
		    				
		    				if (found == false)
		    				{
                                // Runs only for the first seed that reaches this point in the
                                // call.
                                if (ignoreSelectionFlags == false)
                                {
		    					    Model.objED[j].prevElemIdx = 0;
		    					    Model.objED[j].nextElemIdx = 0;
		    					    ignoreSelectionFlags = true;
		    				    }
		    				    
		    					endReached = false;
		    					// k counts scans since the last match and a match resets it; the
		    					// walk stops once two whole scans after the last match add
		    					// nothing.
		    					k = 0;
		    					found = false;
		    					i0 = j;
		    					
		    					Model.objED[i0].prevElemIdx = 0;
		    					Model.objED[i0].nextElemIdx = 0;

		    					
		    					while (endReached == false)
		    					{
		    					    if (k > 1) // no more neigbours found
		    						{
		    							endReached = true;
		    						}
		    						k++;
		    						
		    						// The loop condition also ends the scan as soon as the chain
		    						// closes.
		    						for (i = 1; i <= Model.lastobjED && endReached == false; i++)
		    						{
		    							if (Model.objED[i].inUse == true &&
		    							    Model.objED[i].elemUse == elementUse.RAWDATA &&
		    							    Model.objED[i].elemGroup == 0
		    							   )
		    							{
		    								if (Model.objED[i].selected == true || mode == 4)
		    								{
		    									// Elements already linked carry the new group number
		    									// and fail the group-0 test above, so only the
		    									// current tail i0 needs this explicit check.
		    									if (Model.objED[i].selected_asGroup == false && i != i0)
		    									{
		    									    eType = (int) Model.objED[i].elemType;
		    									    eLen = Model.objED[i].elemLength;
		    									    datIdx = Model.objED[i].pDataIdx;
		    									    switch(eType)
		    									    {
		    									        // Points never join a chain.
		    									        case 8: // ElementType.POINT
		    									            break;
		    									            
		    									        case 2: // elementType.LINE
		    									        case 7: // elementType.QUAD_STRIP
		    										        ext3D pt = Model.pData[datIdx];
		    										        ext3D pt1 = Model.pData[datIdx + eLen - 1];
		    										
		    										        // The candidate's first point touches the free end:
		    										        // it is appended in its stored direction and its
		    										        // last point becomes the new free end.
		    										        if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
		    										        {
		    											        if (found == false)
		    											        {
		    											    	        // The seed joins a group only once a neighbour is
		    											    	        // found, so an isolated seed stays ungrouped.
		    											    	        grNr++; // first element of new group -> group number count up
		    											    	        found = true;
		    											    	        Model.objED[j].selected_asGroup = true;
		    											    	        Model.objED[j].elemGroup = grNr;
		    											    	        isIn_gr[j] = true;
		    											        }
		    											        
		    											        Model.objED[i].selected_asGroup = true;
		    											        Model.objED[i].elemGroup = grNr;
		    											        isIn_gr[i] = true;
		    											        isIn_gr[i0] = true;
		    											        
		    											        // Doubly linked: the candidate points back to the
		    											        // old tail and the old tail forward to the
		    											        // candidate.
		    											        Model.objED[i].prevElemIdx = i0;
		    											        Model.objED[i].nextElemIdx = 0;
		    											        Model.objED[i0].nextElemIdx = i;
		    											        
		    											        pta.x = pt1.x;
		    											        pta.y = pt1.y;
		    											        pta.z = pt1.z;
		    											        i0 = i;
		    											        k = 0;
		    												    // Closing test: the new free end has come back to
		    												    // the seed's start.
		    												    if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
		    												    {
		    													    endReached = true;
			    												    fanyfound = true;
		    												    }
		    										        }
		    										        else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
		    										        {
		    											        if (found == false)
		    										    	    {
		    										    		    grNr++; // first element of new group -> group number count up
		    										    		    found = true;
		    										    		    Model.objED[j].selected_asGroup = true;
		    										    		    Model.objED[j].elemGroup = grNr;
		    										    		    isIn_gr[j] = true;
		    									    		    }
		    										    	
		    										            Model.objED[i].selected_asGroup = true;
		    										            Model.objED[i].elemGroup = grNr;
			    												Model.objED[i].ChangeOrientation();
		    										            isIn_gr[i] = true;
		    												    isIn_gr[i0] = true;
		    												        
		    												    Model.objED[i].prevElemIdx = i0;
		    												    Model.objED[i].nextElemIdx = 0;
		    												    Model.objED[i0].nextElemIdx = i;
		    												    
			    											    pta.x = pt.x;
		    											        pta.y = pt.y;
		    											        pta.z = pt.z;
		    											        i0 = i;
		    											        k = 0;
		    											        if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
		    												    {
		    													    endReached = true;
		    												    	fanyfound = true;
		    											        }
		    										        }
		    									            break;
		    									            
		    									        // Arcs are compared by their stored start and end
		    									        // whatever their current orientation, and the match
		    									        // sets a fresh orientation: 1 when the start
		    									        // touches, -1 when the end touches.
		    									        case 3: // elementType.ARC
		    									        case 9: // elementType.ARC2
		    										        pt = Model.pData[datIdx + 1]; // start
		    										        pt1 = Model.pData[datIdx + 2]; // end
		    										
		    										        if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
		    										        {
		    											        if (found == false)
		    											        {
			    											        grNr++; // first element of new group -> group number count up
			    											        found = true;
			    											        Model.objED[j].selected_asGroup = true;
			    											        Model.objED[j].elemGroup = grNr;
			    											        isIn_gr[j] = true;
			    									    	    }
		    											    	
		    											        Model.objED[i].selected_asGroup = true;
		    											        Model.objED[i].elemGroup = grNr;
		    											        Model.objED[i].elemOrient = 1;
		    											        isIn_gr[i] = true;
			    											    isIn_gr[i0] = true;
		    											        
		    											        Model.objED[i].prevElemIdx = i0;
		    											        Model.objED[i].nextElemIdx = 0;
		    											        Model.objED[i0].nextElemIdx = i;
		    											        
		    											        pta.x = pt1.x;
		    											        pta.y = pt1.y;
		    											        pta.z = pt1.z;
		    											        i0 = i;
		    											        k = 0;
		    											        
		    											        if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
		    											        {
		    												        endReached = true;
		    												    	fanyfound = true;
		    											        }
		    										        }
		    										        else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
		    										        {
		    											        if (found == false)
		    											        {
			    											        grNr++; // first element of new group -> group number count up
			    											        found = true;
			    											        Model.objED[j].selected_asGroup = true;
			    											        Model.objED[j].elemGroup = grNr;
			    											        isIn_gr[j] = true;
		    											        }
		    											        
		    											        Model.objED[i].selected_asGroup = true;
		    											        Model.objED[i].elemGroup = grNr;
		    											        Model.objED[i].elemOrient = -1;
		    											        isIn_gr[i] = true;
		    											        isIn_gr[i0] = true;
		    											        
		    											        Model.objED[i].prevElemIdx = i0;
		    											        Model.objED[i].nextElemIdx = 0;
		    											        Model.objED[i0].nextElemIdx = i;
		    											        
			    											    pta.x = pt.x;
		    											        pta.y = pt.y;
		    											        pta.z = pt.z;
		    											        i0 = i;
			    										        k = 0;
		    											        if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
			    										        {
			    											        endReached = true;
			    											    	fanyfound = true;
		    											        }
		    										        }
		    									            break;
		    									            
		    									        default:
		    									            break;
		    						                }
		    									}
		    								}
		    							}
		    						}
		    					}
		    				}
		    			}
		    		}
		    	}
		    }
		    
			// Number of groups opened by this call; a counter of 4 before and grNr 6 now gives 2.
			nNew = grNr - Model.modelParam.lastElemGrNr; // number of new groups
			Model.modelParam.lastElemGrNr = grNr;
		    
		    // No chain closed: every element touched by this call gets its group, links and saved
		    // orientation back, and 0 is returned. Only elemOrient is restored, so lines reversed
		    // through ChangeOrientation keep their reversed point order.
		    if (fanyfound == false)
		    {
		    	for (i = 0; i <= Model.lastobjED; i++)
		    	{
		    		if (isIn_gr[i] == true)
		    		{
		    			Model.objED[i].selected_asGroup = false;
		    			Model.objED[i].elemGroup = 0;
		    			Model.objED[i].prevElemIdx = 0;
		    			Model.objED[i].nextElemIdx = 0;
		    			Model.objED[i].elemOrient = eOrient[i];
		    		}
		    	}
		    	return 0;
		    }
		    
		    // When some chain closed, elements of seeds whose chains stayed open keep their group
		    // numbers, links and orientation changes; this check only adds the case where no group
		    // number was consumed.
		    if (nNew <= 0)
		    {
		    	for (i = 0; i <= Model.lastobjED; i++)
		    	{
		    		if (isIn_gr[i] == true)
		    		{
		    			Model.objED[i].selected_asGroup = false;
		        		Model.objED[i].elemGroup = 0;
		        		Model.objED[i].prevElemIdx = 0;
		        		Model.objED[i].nextElemIdx = 0;
		        		Model.objED[i].elemOrient = eOrient[i];
		    		}
		    	}
		    }

		    Model.UpdateAllViews();
		    
		    // The returned value is also stored as Model.modelParam.lastElemGrNr above.
		    return grNr;
		}


		/// <summary>
		/// Builds open chains: for each eligible seed it first extends forward from the seed's end,
		/// then backward from its start, so the seed may end up in the middle of its chain.
		/// Touching is judged with this element's groupTolerance, without a lower floor. A seed
		/// that finds any neighbour gets a new group number; nothing is rolled back, and the last
		/// group number issued is stored and returned.
		/// </summary>
		public int doGroupOpenData(int mode)
		{
			bool endReached, found, grFound;
			int i, j, k, i0, grNr;
			double tol;
			
			ext3D pta;
			
			// Indexes up to lastobjED must stay below 65535, as in doGroupClosedData.
			bool[] isIn_gr = new bool[65535];
			int[] eOrient = new int[65535]; // remember orientation of elements because a new
			                                // group will be arranged in positive direction
			
			for (i = 0; i <= Model.lastobjED; i++)
			{
				Model.objED[i].selected_asGroup = false;
			}
			
			for (i = 0; i < 65535; i++)
			{
				isIn_gr[i] = false;
			}
			
			for (i = 1; i <= Model.lastobjED; i++)
			{
				eOrient[i] = Model.objED[i].elemOrient;
			}
			
			i0 = 0;
			// The calling element's tolerance applies to every seed in the list.
			tol = this.groupTolerance;
			
			grNr = Model.modelParam.lastElemGrNr;

			pta.x = 0.0;
			pta.y = 0.0;
			pta.z = 0.0;
			pta.inUse = true;
			
		    for(i = 1; i <= Model.lastobjED; i++)
		    {
		    	if (	Model.objED[i].inUse     == true &&
		    	        Model.objED[i].elemUse   == elementUse.RAWDATA &&
		    	        Model.objED[i].elemGroup == 0
		    	   )
		    	{
		    		if (Model.objED[i].selected == true || mode == 4)
		    		{
		    			if (Model.objED[i].selected_asGroup == false)
		    			{
		    				if (Model.selectedElem <= 0)
		    				{
		    					Model.selectedElem = i;
		    				}
		    				
		    				
		    				found = false;
		    				int eType = (int) Model.objED[i].elemType;
		    				int eLen = Model.objED[i].elemLength;
		    				int datIdx = Model.objED[i].pDataIdx;
		    				switch(eType)
		    				{
		    					case 2: // elementType.LINE
		    					case 7: // elementType.QUAD_STRIP
		    						// Only the free end is needed for the forward pass; the seed's
		    						// start is looked up again before the backward pass.
		    						pta = Model.pData[datIdx + eLen - 1];
		    						break;
		    						
		    					case 3: // elementType.ARC
		    					case 9: // elementType.ARC2
		    						// A positive orientation makes the stored end the free end,
		    						// otherwise the stored start is.
		    						if (Model.objED[i].elemOrient > 0) // upwards
		    						{
		    							pta = Model.pData[datIdx + 2];
		    						}
		    						else // downwards
		    						{
		    							pta = Model.pData[datIdx + 1];
		    						}
		    						break;
		    						
		    					default:
		    						found = true; // break loop
		    						break;
		    				}
		    				
		    				if (found == false)
		    				{
		    					endReached = false;
		    					k = 0;
		    					grFound = false;
		    					i0 = i;
		    					
		    					Model.objED[i0].prevElemIdx = 0;
		    					Model.objED[i0].nextElemIdx = 0;
		    					
		    					while (endReached == false)
		    					{
		    					    // Same stop rule as the closed variant: two whole scans after
		    					    // the last match without a new neighbour end the walk.
		    					    if (k > 1) // no more neigbours found
		    						{
		    							endReached = true;
		    						}
		    						k++;
		    						
		    						for (j = 1; j <= Model.lastobjED && endReached == false; j++)
		    						{
		    							if (Model.objED[j].inUse == true &&
		    							    Model.objED[j].elemUse == elementUse.RAWDATA &&
		    							    Model.objED[j].elemGroup == 0
		    							   )
		    							{
		    								if (Model.objED[j].selected == true || mode == 4)
		    								{
		    									if (Model.objED[j].selected_asGroup == false && j != i0)
		    									{
		    									    eType = (int) Model.objED[j].elemType;
		    									    eLen = Model.objED[j].elemLength;
		    									    datIdx = Model.objED[j].pDataIdx;
		    									    switch(eType)
		    									    {
		    									        case 8: // ElementType.POINT
		    									            break;
		    									            
		    									        case 2: // elementType.LINE,
		    									        case 7: // elementType.QUAD_STRIP
		    										        ext3D pt = Model.pData[datIdx];
		    										        ext3D pt1 = Model.pData[datIdx + eLen - 1];
		    										
		    										        // Forward match by first point: appended as is, and
		    										        // its last point becomes the free end.
		    										        if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
		    										        {
			    											    if (grFound == false)
			    											    {
			    											    	grNr++; // first element of new group -> group number count up
			    											    	grFound = true;
			    											    	Model.objED[i].selected_asGroup = true;
			    											    	Model.objED[i].elemGroup = grNr;
			    											    	isIn_gr[i] = true;
			    											    }
			    											
			    											    isIn_gr[j] = true;
			    											    isIn_gr[i0] = true;
			    											    Model.objED[j].selected_asGroup = true;
			    											    Model.objED[j].elemGroup = grNr;
			    											    
			    											    Model.objED[j].prevElemIdx = i0;
			    											    Model.objED[j].nextElemIdx = 0;
			    											    Model.objED[i0].nextElemIdx = j;
			    											    
		    											        pta.x = pt1.x;
			    											    pta.y = pt1.y;
			    											    pta.z = pt1.z;
			    											    i0 = j;
			    											    k = 0;
			    										    }
			    										    else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
			    										    {
			    											    if (grFound == false)
			    											    {
			    											    	grNr++; // first element of new group -> group number count up
			    											    	grFound = true;
			    											    	Model.objED[i].selected_asGroup = true;
			    											    	Model.objED[i].elemGroup = grNr;
			    											    	isIn_gr[i] = true;
			    											    }
			    											
			    											    isIn_gr[j] = true;
			    											    isIn_gr[i0] = true;
			    											    Model.objED[j].selected_asGroup = true;
			    											    Model.objED[j].elemGroup = grNr;
			    											    
			    											    Model.objED[j].ChangeOrientation();
			    											    Model.objED[j].prevElemIdx = i0;
			    											    Model.objED[j].nextElemIdx = 0;
			    											    Model.objED[i0].nextElemIdx = j;
			    											    
			    											    pta.x = pt.x;
			    											    pta.y = pt.y;
			    											    pta.z = pt.z;
			    											    i0 = j;
			    											    k = 0;
			    										    }
		    										        break;
		    										        
		    										    case 3: // elementType.ARC
		    										    case 9: // elementType.ARC2
		    										        pt = Model.pData[datIdx + 1]; // start
		    										        pt1 = Model.pData[datIdx + 2]; // end
			    											
			    										    if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
			    										    {
			    											    if (grFound == false)
			    											    {
			    												    grNr++; // first element of new group -> group number count up
			    												    grFound = true;
			    												    Model.objED[i].selected_asGroup = true;
			    												    Model.objED[i].elemGroup = grNr;
			    												    isIn_gr[i] = true;
			    											    }
			    											
			    											    isIn_gr[j] = true;
			    											    isIn_gr[i0] = true;
			    											    Model.objED[j].selected_asGroup = true;
			    											    Model.objED[j].elemGroup = grNr;
			    											    
			    											    Model.objED[j].prevElemIdx = i0;
			    											    Model.objED[j].nextElemIdx = 0;
			    											    Model.objED[i0].nextElemIdx = j;
			    											    
			    											    pta.x = pt1.x;
			    											    pta.y = pt1.y;
			    											    pta.z = pt1.z;
			    											    i0 = j;
			    											    k = 0;
			    										    }
			    										    else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
			    										    {
			    											    if (grFound == false)
			    											    {
			    												    grNr++; // first element of new group -> group number count up
			    												    grFound = true;
			    												    Model.objED[i].selected_asGroup = true;
			    												    Model.objED[i].elemGroup = grNr;
			    												    isIn_gr[i] = true;
			    											    }
			    											
			    											    isIn_gr[j] = true;
			    											    isIn_gr[i0] = true;
			    											    Model.objED[j].selected_asGroup = true;
			    											    Model.objED[j].elemGroup = grNr;
			    											    
			    											    // Arcs are reversed by negating their current
			    											    // orientation here, whereas the closed variant sets
			    											    // an absolute +1 or -1.
			    											    Model.objED[j].elemOrient = - Model.objED[j].elemOrient;
			    											    Model.objED[j].prevElemIdx = i0;
			    											    Model.objED[j].nextElemIdx = 0;
			    											    Model.objED[i0].nextElemIdx = j;
			    											    
			    											    pta.x = pt.x;
			    											    pta.y = pt.y;
			    											    pta.z = pt.z;
			    											    i0 = j;
			    											    k = 0;
			    										    }
		    									            break;
		    									            
		    									        default:
		    									            break;
		    								        }
		    									}
		    								}
		    							}
		    						} // for j ...
		    					} // while endReached == false

		    				// calculate new start point of chain -> search elements on the backside of chain

		    					eType = (int) Model.objED[i].elemType;
		    					datIdx = Model.objED[i].pDataIdx;
		    					// For the backward pass the free end is the seed's start: first
		    					// point of a line or quad strip, stored start of an arc with
		    					// orientation 1, stored end otherwise.
		    					switch(eType)
		    					{
		    						case 2: // elementType.LINE
		    						case 7: // elementType.QUAD_STRIP
		    							pta = Model.pData[datIdx];
		    							break;
		    						
		    						case 3: // elementType.ARC
		    						case 9: // elementType.ARC2
		    							if (Model.objED[i].elemOrient == 1) // upwards (+)
		    							{
		    								pta = Model.pData[datIdx + 1];	// pta = start-point
		    							}
		    							else // downwards
		    							{
		    								pta = Model.pData[datIdx + 2];	// pta = end-point
		    							}
		    							break;
		    						
		    						default:
		    							found = true; // break loop
		    							break;
		    					}
		    					
		    					if (found == false)
		    					{
		    							endReached = false;
		    							k = 0;
		    							// The walk restarts at the seed; elements linked in the
		    							// forward pass now carry the group number, so only
		    							// elements outside the chain qualify.
		    							i0 = i;
		    							
		    							while (endReached == false)
		    							{
		    								if (k > 1) // no more neigbours found
		    								{
		    									endReached = true;
		    								}
		    								k++;
		    								
		    								for (j = 1; j <= Model.lastobjED && endReached == false; j++)
		    								{
		    									if (Model.objED[j].inUse     == true &&
		    									    Model.objED[j].elemUse   == elementUse.RAWDATA &&
		    									    Model.objED[j].elemGroup == 0
		    									   )
		    									{
		    										if (Model.objED[j].selected == true || mode == 4)
		    										{
		    											if (Model.objED[j].selected_asGroup == false && j != i0)
		    											{
		    											    eType = (int) Model.objED[j].elemType;
		    											    eLen = Model.objED[j].elemLength;
		    											    datIdx = Model.objED[j].pDataIdx;
		    											    switch(eType)
		    											    {
		    											        case 8: // elementType.POINT
		    											            break;
		    											            
		    											        case 2: // elementType.LINE
		    											        case 7: // elementType.QUAD_STRIP
		    												        ext3D pt = Model.pData[datIdx];
		    												        ext3D pt1 = Model.pData[datIdx + eLen - 1];
		    												
		    												        // Backward match by last point: the candidate is
		    												        // prepended unchanged, its next link pointing at the
		    												        // current head and the head's prev link at the
		    												        // candidate, and its first point becomes the new
		    												        // free end.
		    												        if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
		    												        {
		    												        	if (grFound == false)
		    												        	{
		    												    		    grNr++; // first element of new group -> group number count up
		    												    		    grFound = true;
		    												    		    Model.objED[i].selected_asGroup = true;
		    												    		    Model.objED[i].elemGroup = grNr;
		    												    		    isIn_gr[i] = true;
		    												        	}
		    												        
		    												        	isIn_gr[j] = true;
		    												        	isIn_gr[i0] = true;
		    												        	Model.objED[j].selected_asGroup = true;
		    												        	Model.objED[j].elemGroup = grNr;
		    												        
		    												        	Model.objED[j].nextElemIdx = i0;
		    												        	Model.objED[i0].prevElemIdx = j;
		    												        	
			    												        pta.x = pt.x;
					    										        pta.y = pt.y;
					    								                pta.z = pt.z;
		    												    	    i0 = j;
		    												        	k = 0;
		    												        }
		    												        else if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
		    												        {
		    												        	if (grFound == false)
		    												        	{
		    												    		    grNr++; // first element of new group -> group number count up
		    												    		    grFound = true;
		    												    		    Model.objED[i].selected_asGroup = true;
		    												    		    Model.objED[i].elemGroup = grNr;
		    												    		    isIn_gr[i] = true;
		    												        	}
		    												        
		    												        	isIn_gr[j] = true;
		    												        	isIn_gr[i0] = true;
		    												        	Model.objED[j].selected_asGroup = true;
		    												        	Model.objED[j].elemGroup = grNr;
		    												        
		    												        	Model.objED[j].ChangeOrientation();
		    												        	Model.objED[j].nextElemIdx = i0;
		    												        	Model.objED[i0].prevElemIdx = j;
		    												        	
		    												        	pta.x = pt1.x;
		    												        	pta.y = pt1.y;
		    												        	pta.z = pt1.z;
		    												        	i0 = j;
		    												        	k = 0;
		    												        }
		    											            break;
		    											            
		    											        case 3: // elementType.ARC
		    											        case 9: // elementType.ARC2
		    												        pt = Model.pData[datIdx +1];
		    												        pt1 = Model.pData[datIdx +2];
		    												
		    												        if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
		    												        {
			    												    	if (grFound == false)
			    												    	{
			    															grNr++; // first element of new group -> group number count up
			    															grFound = true;
			    															Model.objED[i].selected_asGroup = true;
			    															Model.objED[i].elemGroup = grNr;
			    															isIn_gr[i] = true;
			    												    	}
			    												    	
			    												    	isIn_gr[j] = true;
			    												    	isIn_gr[i0] = true;
			    												    	Model.objED[j].selected_asGroup = true;
			    												    	Model.objED[j].elemGroup = grNr;
		    											        
			    												    	Model.objED[j].nextElemIdx = i0;
			    												    	Model.objED[i0].prevElemIdx = j;
			    												    	
		    													        pta.x = pt.x;
			    												    	pta.y = pt.y;
			    												    	pta.z = pt.z;
			    												    	i0 = j;
			    												    	k = 0;
		    												        }
		    												        else if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
		    												        {
			    												    	if (grFound == false)
			    												    	{
			    												    		grNr++; // first element of new group -> group number count up
			    												    		grFound = true;
			    												    		Model.objED[i].selected_asGroup = true;
			    												    		Model.objED[i].elemGroup = grNr;
			    												    		isIn_gr[i] = true;
			    												    	}
			    												    	
			    												    	isIn_gr[j] = true;
			    												    	isIn_gr[i0] = true;
			    												    	Model.objED[j].selected_asGroup = true;
			    												    	Model.objED[j].elemGroup = grNr;
			    											        
			    												    	Model.objED[j].elemOrient = - Model.objED[j].elemOrient;
			    												    	Model.objED[j].nextElemIdx = i0;
			    												    	Model.objED[i0].prevElemIdx = j;
			    												    	
			    												    	pta.x = pt1.x;
			    												    	pta.y = pt1.y;
			    												    	pta.z = pt1.z;
			    												    	i0 = j;
			    												    	k = 0;
		    												        }
		    											            break;
		    											            
		    											        default:
		    											            break;
		    										        }
		    										    }
		    									    }
		    								    }
		    								}
		    							}
		    					}
		    				}
		    			}
		    		}
		    	}
		    }

			// Any seed that found a neighbour keeps its new group here, however short its chain
			// is.
			Model.modelParam.lastElemGrNr = grNr;
		    
		   	Model.UpdateAllViews();
		    
		    return grNr;
		}
		
		
		/// <summary>
		/// Reverses the element's running direction. Lines, polygons and polylines get their points
		/// reversed in place, quad strips swap each pair (A,B,C,D becomes B,A,D,C) and flip
		/// elemOrient, arcs and circles only flip elemOrient. Other types show an error box and
		/// stay unchanged.
		/// </summary>
		public void ChangeOrientation()
		{
			int i, j, k;
			
			elementType eType = this.elemType;
			j = this.elemLength;
			
			// Scratch copy sized to elemLength; the pairwise swap needs an even length, which
			// setupNewQuadStrip enforces.
			ext3D[] pt = new ext3D[j];
			
			switch (eType)
			{
				case elementType.LINE:
				case elementType.POLYGON:
				case elementType.POLYLINE:
					k = this.pDataIdx;
					
					for (i = 0; i < j; i++)
					{
						pt[i] = Model.pData[k+i];
					}
					for (i = 0; i < j; i++)
					{
						// Writing from the scratch copy keeps points from being overwritten before
						// they are moved: p0,p1,p2 becomes p2,p1,p0.
						Model.pData[k+i] = pt[(j-1) - i];
					}
					break;
					
				case elementType.QUAD_STRIP:
					k = this.pDataIdx;
					this.elemOrient = - this.elemOrient;
					for (i = 0; i < j; i = i + 2)
					{
						pt[i] = Model.pData[k+i+1];
						pt[i+1] = Model.pData[k+i];
					}
					for (i = 0; i < j; i++)
					{
						Model.pData[k+i] = pt[i];
					}
					break;
					
				case elementType.ARC:
				case elementType.CIRCLE:
				case elementType.ARC2:
					this.elemOrient = - this.elemOrient;
					break;

				default:
					MessageBox.Show("error: unimplemented case in function 'objED[].ChangeOrientation()'");
					break;
			}
			
			for (i = 0; i < j; i++)
			{
				pt[i].x = 0.0;
				pt[i].y = 0.0;
				pt[i].z = 0.0;
				pt[i].inUse = false;
			}
		}
		
		
		
		
		/// <summary>
		/// Walks this element's group from its endpoints and reports whether the chain comes back
		/// to its own start. Candidates are group members other than the current tail, which is
		/// first the list entry at index elemID. A match resets the miss counter; three scans in a
		/// row without a match return false, and reaching the start within groupTolerance returns
		/// true. Only lines, quad strips and arcs take part, and the prev/next links are not used.
		/// </summary>
		public bool isGroupClosed()
		{
			bool found;
			int i, k, ii;
			double tol;
			
			found = false;
			k = 0;
			ii = (int) elemID;
		    tol = groupTolerance;
		    
			int groupNr, eType, eLen, datIdx;
			ext3D pta, pta1;
			
			groupNr = elemGroup;
			eType = (int) elemType;
			eLen = elemLength;
			datIdx = pDataIdx;
			
			pta1.x = 0.0;
			pta1.y = 0.0;
			pta1.z = 0.0;
			pta1.inUse = true;
			
			pta.x = 0.0;
			pta.y = 0.0;
			pta.z = 0.0;
			pta.inUse = true;

			switch(eType)
			{
			    case 2: // elementType.LINE:
				case 7: // elementType.QUAD_STRIP:
					pta1 = Model.pData[datIdx];
					pta = Model.pData[datIdx + eLen - 1];
			        break;
                    
				case 3: // elementType.ARC:
				case 9: // elementType.ARC2:
					// Orientation 1 keeps the stored start as the chain start; any other value
					// swaps start and end.
					if (elemOrient == 1)
					{
						pta1 = Model.pData[datIdx + 1];	// start point
						pta = Model.pData[datIdx + 2];	// end point
					}
					else
					{
						pta1 = Model.pData[datIdx + 2];	// start point
						pta = Model.pData[datIdx + 1];	// end point
					}
					break;
					
				case 8: // elementType.POINT: -> no output needed
					break;

				default:
					break;
			}
			
			while (found == false)
			{
				if (k > 2)
				{
					return false;
				}
				k++;

			for (i = 1; i <= Model.lastobjED && found == false; i++)
			{
				if (i != ii && Model.objED[i].elemGroup == groupNr)
				{
					eType = (int) Model.objED[i].elemType;
					eLen = Model.objED[i].elemLength;
					datIdx = Model.objED[i].pDataIdx;
					switch(eType)
					{
					    case 8: // elementType.POINT
					        break;
					        
					    case 2: // elementType.LINE
						case 7: // elementType.QUAD_STRIP
					        ext3D pt = Model.pData[datIdx];
					        ext3D pt1 = Model.pData[datIdx + eLen - 1];
					        // A member touching the free end by its first point moves the free end
					        // to its last point, one touching by its last point moves it to its
					        // first point. Nothing is reversed; the walk only follows the
					        // geometry.
					        if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
					        {
					        	pta.x = pt1.x;
					        	pta.y = pt1.y;
					        	pta.z = pt1.z;
					        	ii = i;
					        	k = 0;
					        	if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
					            {
									found = true;
					            }
					        }
					        else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
					        {
					        	pta.x = pt.x;
					        	pta.y = pt.y;
					        	pta.z = pt.z;
					        	ii = i;
					        	k = 0;
					        	if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
					            {
									found = true;
					            }
					        }
					        break;
					        
					    case 3: // elementType.ARC
					    case 9: // elementType.ARC2
						    pt = Model.pData[datIdx +1]; // start
						    pt1 = Model.pData[datIdx +2]; // end
						
						    if (Model.calc3D.Distance_Point_Point(pt, pta) < tol)
						    {
							    pta.x = pt1.x;
							    pta.y = pt1.y;
							    pta.z = pt1.z;
							    ii = i;
							    k = 0;
							    if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
							    {
						            found = true;
							    }
							    
						    }
						    else if (Model.calc3D.Distance_Point_Point(pt1, pta) < tol)
						    {
							    pta.x = pt.x;
							    pta.y = pt.y;
							    pta.z = pt.z;
							    ii = i;
							    k = 0;
							    if (Model.calc3D.Distance_Point_Point(pta, pta1) < tol)
							    {
						            found = true;
							    }
						    }
					        break;

					    default:
					        break;
					} // switch(eType)
				}
			} // for (i ...
			} // while (found == false)

			return true;
		}
		
		
		/// <summary>
		/// Estimates the area centroid of a polygon or quad strip in the xy plane by slicing its
		/// bounding box into resol strips per axis. Each strip's centre line is cut with every
		/// outline edge, the crossings are sorted, and the inside length is the sum of every second
		/// gap; that length times the strip width is the strip area, and area-weighted strip
		/// positions give the centroid. sp.z stays 0. Returns false with a message for a flat box,
		/// an unsupported type or more crossings than resol.
		/// </summary>
		public bool calcCenterOfMass(elementType eType, out ext3D sp)
		{
			int i, ii, j, k;
			int resol = Model.modelParam.Pref_Resolution_CalcMass;
			// A resolution of 10 or less is replaced by 1000 and written back to the preferences,
			// so the message appears only once.
			if (resol <= 10)
			{
				MessageBox.Show("information: function calcCenterOfMass()\nThe preference 'resolution for volume- and mass-calculations'\nwas not set correctly and set to a standard value now.", "sonar");
				resol = 1000;
				Model.modelParam.Pref_Resolution_CalcMass = resol;
			    
			}
			int wiLen; // weighting of section
			
			double xa, ys, xe, yf, x1, y1, stepx, stepy, weight, fsum, Momx, Momy;
			double x2, y2;
			ext3D pt1, pt2, sct;
			bool found;
			
			// wi[0] is the swap slot of the sort, so crossings are stored from index 1 and at most
			// resol-1 of them fit.
			double[] wi = new double[resol];
		
			EnclosedRect_Element(out pt1, out pt2);

			stepx = (Math.Abs(pt2.x - pt1.x)) / resol;
			stepy = (Math.Abs(pt2.y - pt1.y)) / resol;
			
			sp.x = 0.0;
			sp.y = 0.0;
			sp.z = 0.0;
			sp.inUse = true;
			
			xa = pt1.x;
			xe = pt2.x;
			// Starting half a step below the box puts the first scan line at the centre of the
			// first strip: box y 0..10 with resol 1000 gives stepy 0.01 and lines at 0.005, 0.015,
			// up to 9.995.
			ys = pt1.y - stepy / 2.0;
			weight = 0.0;
			Momy = 0.0;
			Momx = 0.0;
			
			sp.x = 0.0;
			sp.y = 0.0;
			sp.z = 0.0;
			sp.inUse = true;
			
			// calculation of center of mass in X-direction
			
			if (pt2.y > pt1.y) // only with wrong defined element group
			{
				// This first pass uses horizontal lines and produces sp.y.
				for (k = 1; k <= resol; k++)
				{
					ys = ys + stepy;
					// yf = ys makes the cutting segment horizontal, spanning the box from xa to
					// xe.
					yf = ys;

					wiLen = 0;

					ii = elemLength;
					j = pDataIdx;
					switch (eType)
					{
						case elementType.POLYGON:
							// Edges run from point i to i+1; the outline is closed only when the
							// last stored point repeats the first, as transformToPolygon's output
							// does.
							for (i = 0; i < ii-1; i++)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+1].x;
								y2 = Model.pData[j+i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcCenterOfMass() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.x;
								}
							}
							break;
							
						case elementType.QUAD_STRIP:
							// Builds the strip's outline: even-indexed points forward, then
							// odd-indexed points backward, then the first point again. With six
							// points p0..p5 the outline is p0,p2,p4,p5,p3,p1,p0.
							ext3D[] pt3 = new ext3D[ii+1];
							for (i = 0; i < ii / 2; i++)
							{
								pt3[i] = Model.pData[j + 2 * i];
							}
							for (i = 0; i < ii / 2; i++)
							{
								pt3[ii/2 + i] = Model.pData[j + ii - 2 * (i+1) + 1];
							}
							pt3[ii] = pt3[0];
							ii = ii + 1;
							for (i = 0; i < ii - 1; i++)
							{
								x1 = pt3[i].x;
								y1 = pt3[i].y;
								x2 = pt3[i+1].x;
								y2 = pt3[i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcCenterOfMass() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.x;
								}
							}
							break;

						default:
							MessageBox.Show("function calcCenterOfMass() -> unimplemented element type");
							return false;
					}
					
					// A single crossing gives no inside length and is skipped.
					if (wiLen > 1)
					{
						found = false;
						// Bubble sort of wi[1..wiLen], repeated until a pass makes no swap.
						while (found == false)
						{
							found = true;
							for (i = 1; i < wiLen; i++)
							{
								if (wi[i + 1] < wi[i])
								{
									wi[0] = wi[i + 1];
									wi[i + 1] = wi[i];
									wi[i] = wi[0];
									found = false;
								}
							}
						}
						
						// sweep & add up areas

						fsum = 0.0;
						// Inside length is the sum of every second gap: crossings 1, 3, 5, 8 give
						// (3-1) + (8-5) = 5.
						for (i = 1; i <= wiLen; i++)
						{
							if (i % 2 == 0)
							{
								fsum = fsum + wi[i] - wi[i - 1];
							}
						}
						fsum = fsum * stepy;
						weight = weight + fsum;
						Momy = Momy + fsum * ys;
					}
				}
				// An outline with no inside length leaves weight at 0, and the coordinate is set
				// to 0 instead of dividing.
				if (weight != 0.0)
				{
					sp.y = Momy / weight;
				}
				else
				{
					sp.y = 0.0;
				}
			}
			else
			{
				MessageBox.Show("function calcCenterOfMass() -> sign error 1");
				return false;
			}
			
			

			// calculation of center of mass in Y - direction
			
			ys = pt1.y;
			yf = pt2.y;
			// The second pass uses vertical lines at the centres of resol columns and produces
			// sp.x; the stored crossings are now y values.
			xa = pt1.x - stepx / 2.0;
			weight = 0.0;
			Momy = 0.0;

			if (pt2.x > pt1.x)
			{
				for (k = 1; k <= resol; k++)
				{
					xa = xa + stepx;
					xe = xa;
					
					wiLen = 0;
					
					ii = elemLength;
					j = pDataIdx;
					// This switch has no default; other types were already rejected in the first
					// pass.
					switch (eType)
					{
						case elementType.POLYGON:
							for (i = 0; i < ii-1; i++)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+1].x;
								y2 = Model.pData[j+i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcCenterOfMass() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.y;
								}
							}
							break;
							
						case elementType.QUAD_STRIP:
							ext3D[] pt4 = new ext3D[ii+1];
							for (i = 0; i < ii / 2; i++)
							{
								pt4[i] = Model.pData[j + 2 * i];
							}
							for (i = 0; i < ii / 2; i++)
							{
								pt4[ii/2 + i] = Model.pData[j + ii - 2 * (i+1) + 1];
							}
							pt4[ii] = pt4[0];
							ii = ii + 1;
							for (i = 0; i < ii - 1; i++)
							{
								x1 = pt4[i].x;
								y1 = pt4[i].y;
								x2 = pt4[i+1].x;
								y2 = pt4[i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcCenterOfMass() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.y;
								}
							}
							break;
					}
					
					if (wiLen > 1)
					{
						found = false;
						while (found == false)
						{
							found = true;
							for (i = 1; i < wiLen; i++)
							{
								if (wi[i + 1] < wi[i])
								{
									wi[0] = wi[i + 1];
									wi[i + 1] = wi[i];
									wi[i] = wi[0];
									found = false;
								}
							}
						}
						
						// sweep & add up areas

						fsum = 0.0;
						for (i = 1; i <= wiLen; i++)
						{
							if (i % 2 == 0)
							{
								fsum = fsum + wi[i] - wi[i - 1];
							}
						}
						fsum = fsum * stepx;
						weight = weight + fsum;
						// Momy is reused here for the moment along x.
						Momy = Momy + fsum * xa;
					}
				}
				if (weight != 0.0)
				{
					sp.x = Momy / weight;
				}
				else
				{
					sp.x = 0.0;
				}
			}
			else
			{
				MessageBox.Show("function calcCenterOfMass() -> sign error 2");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Applies the slicing method of calcCenterOfMass to second moments about object oNr's
		/// reference point sPt: each strip's area is weighted by the squared distance of its centre
		/// line from sPt, giving tm.y from horizontal strips and tm.x from vertical strips. The
		/// sums are not divided by the area, so tm holds area moments, not mass values. resol is
		/// taken from the preferences without the lower bound that calcCenterOfMass applies.
		/// </summary>
		public bool calcTM_old(elementType eType,int oNr, out ext3D tm)
		{
			int i, ii, j, k;
			int resol = Model.modelParam.Pref_Resolution_CalcMass;
			int wiLen; // weighting of section
			
			double xa, ys, xe, yf, x1, y1, stepx, stepy, weight, fsum, Momx, Momy;
			double x2, y2, xSp, ySp;
			ext3D pt1, pt2, sct;
			bool found;
			
			double[] wi = new double[resol];
			
			EnclosedRect_Element(out pt1, out pt2);

			stepx = (Math.Abs(pt2.x - pt1.x)) / resol;
			stepy = (Math.Abs(pt2.y - pt1.y)) / resol;
			xSp = Model.objM[oNr].sPt.x;
			ySp = Model.objM[oNr].sPt.y;
			
			tm.x = 0.0;
			tm.y = 0.0;
			tm.z = 0.0;
			tm.inUse = true;
			
			xa = pt1.x;
			xe = pt2.x;
			ys = pt1.y - stepy / 2.0;
			weight = 0.0;
			Momy = 0.0;
		    
		    tm.x = 0.0;
			tm.y = 0.0;
			tm.z = 0.0;
			tm.inUse = true;
			
			// calculation of tm.y
			
			if (pt2.y > pt1.y) // only with wrong defined element group
			{
				for (k = 1; k <= resol; k++)
				{
					ys = ys + stepy;
					yf = ys;
					
					wiLen = 0;

					ii = elemLength;
					j = pDataIdx;
					switch (eType)
					{
						case elementType.POLYGON:
							for (i = 0; i < ii-1; i++)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+1].x;
								y2 = Model.pData[j+i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									// Crossings are stored relative to sPt; the shift leaves the
									// gap lengths unchanged.
									wi[wiLen] = sct.x - xSp;
								}
							}
							break;
							
						case elementType.QUAD_STRIP:
							// searching intersections section-lines between two lines of quadstrip
							for (i = 0; i < ii-2; i = i + 2)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+2].x;
								y2 = Model.pData[j+i+2].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.x - xSp;
								}
							}
							
							for (i = 1; i < ii-1; i = i + 2)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+2].x;
								y2 = Model.pData[j+i+2].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.x - xSp;
								}
							}

							// Besides the two long sides, through the even points 0,2,4,... and
							// the odd points 1,3,5,..., the first rung 0-1 and the last rung
							// between the final two points close the outline.
							x1 = Model.pData[j].x;
							y1 = Model.pData[j].y;
							x2 = Model.pData[j+1].x;
							y2 = Model.pData[j+1].y;
							sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
							if (sct.inUse == true)
							{
								if (wiLen >= resol)
								{
									MessageBox.Show("function calcTM() -> local array wi[] overflow");
									return false;
								}
								wiLen++;
								wi[wiLen] = sct.x - xSp;
							}

							x1 = Model.pData[j+ii-2].x;
							y1 = Model.pData[j+ii-2].y;
							x2 = Model.pData[j+ii-1].x;
							y2 = Model.pData[j+ii-1].y;
							sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
							if (sct.inUse == true)
							{
								if (wiLen >= resol)
								{
									MessageBox.Show("function calcTM() -> local array wi[] overflow");
									return false;
								}
								wiLen++;
								wi[wiLen] = sct.x - xSp;
							}
							break;
					}
					
					if (wiLen > 1)
					{
						found = false;
						while (found == false)
						{
							found = true;
							for (i = 1; i < wiLen; i++)
							{
								if (wi[i + 1] < wi[i])
								{
									wi[0] = wi[i + 1];
									wi[i + 1] = wi[i];
									wi[i] = wi[0];
									found = false;
								}
							}
						}
						
						// sweep & add up areas

						fsum = 0.0;
						for (i = 1; i <= wiLen; i++)
						{
							if (i % 2 == 0)
							{
								fsum = fsum + wi[i] - wi[i - 1];
							}
						}
						fsum = fsum * stepy;
						weight = weight + fsum;
						// Strip area times the squared distance of the strip centre from sPt.y; an
						// area of 0.2 at 3 units from sPt adds 1.8.
						Momy = Momy + fsum * (ys - ySp) * (ys - ySp);
					}
				}
				if (weight != 0.0)
				{
					tm.y = Momy; // attention: tm isn't mass [kg]
				}
				else
				{
					tm.y = 0.0;
				}
			}
			else
			{
				MessageBox.Show("function calcTM() -> sign error 1");
				return false;
			}
			
			

			// calculation of tm.x
			
			ys = pt1.y;
			yf = pt2.y;
			xa = pt1.x - stepx / 2.0;
			weight = 0.0;
			Momx = 0.0;

			if (pt2.x > pt1.x)
			{
				for (k = 1; k <= resol; k++)
				{
					xa = xa + stepx;
					xe = xa;
					
					wiLen = 0;
					
					ii = elemLength;
					j = pDataIdx;
					switch (eType)
					{
						case elementType.POLYGON:
							for (i = 0; i < ii-1; i++)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+1].x;
								y2 = Model.pData[j+i+1].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.y - ySp;
								}
							}
							break;
							
						case elementType.QUAD_STRIP:

							// searching intersections section-lines between two lines of quadstrip
							for (i = 0; i < ii-2; i = i + 2)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+2].x;
								y2 = Model.pData[j+i+2].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.y - ySp;
								}
							}
							
							for (i = 1; i < ii-1; i = i + 2)
							{
								x1 = Model.pData[j+i].x;
								y1 = Model.pData[j+i].y;
								x2 = Model.pData[j+i+2].x;
								y2 = Model.pData[j+i+2].y;
								sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
								if (sct.inUse == true)
								{
									if (wiLen >= resol)
									{
										MessageBox.Show("function calcTM() -> local array wi[] overflow");
										return false;
									}
									wiLen++;
									wi[wiLen] = sct.y - ySp;
								}
							}

							x1 = Model.pData[j].x;
							y1 = Model.pData[j].y;
							x2 = Model.pData[j+1].x;
							y2 = Model.pData[j+1].y;
							sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
							if (sct.inUse == true)
							{
								if (wiLen >= resol)
								{
									MessageBox.Show("function calcTM() -> local array wi[] overflow");
									return false;
								}
								wiLen++;
								wi[wiLen] = sct.y - ySp;
							}

							x1 = Model.pData[j+ii-2].x;
							y1 = Model.pData[j+ii-2].y;
							x2 = Model.pData[j+ii-1].x;
							y2 = Model.pData[j+ii-1].y;
							sct = Model.calc2D.Line_d_Strecke_2D(xa, ys, xe, yf, x1, y1, x2, y2);
							if (sct.inUse == true)
							{
								if (wiLen >= resol)
								{
									MessageBox.Show("function calcTM() -> local array wi[] overflow");
									return false;
								}
								wiLen++;
								wi[wiLen] = sct.y - ySp;
							}
							break;
					}
					
					if (wiLen > 1)
					{
						found = false;
						while (found == false)
						{
							found = true;
							for (i = 1; i < wiLen; i++)
							{
								if (wi[i + 1] < wi[i])
								{
									wi[0] = wi[i + 1];
									wi[i + 1] = wi[i];
									wi[i] = wi[0];
									found = false;
								}
							}
						}
						
						// sweep & add up areas

						fsum = 0.0;
						for (i = 1; i <= wiLen; i++)
						{
							if (i % 2 == 0)
							{
								fsum = fsum + wi[i] - wi[i - 1];
							}
						}
						fsum = fsum * stepx;
						weight = weight + fsum;
						Momx = Momx + fsum * (xa - xSp) * (xa - xSp);
					}
				}
				if (weight != 0.0)
				{
					tm.x = Momx;
				}
				else
				{
					tm.x = 0.0;
				}
			}
			else
			{
				MessageBox.Show("function calcTM() -> sign error 2");
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Estimates moments of inertia of the element extruded between object oNr's base and top
		/// heights, using a 32x32x32 grid of cells of equal mass ro times cell volume. A cell
		/// counts when the inside test accepts its centre, and adds m(y²+z²), m(x²+z²) and m(x²+y²)
		/// to tm.x, tm.y and tm.z. If the elemType argument differs from the element's own type all
		/// three stay 0. Always returns true.
		/// </summary>
		public bool calcTM(elementType elemType,int oNr, out ext3D tm)
		{
			int i, ii, j, k;
			int resol = 32;
			
			double dx, dy, dz, stepx, stepy, stepz, vol, ro, mpkt, tmx, tmy, tmz;
			ext3D pt1, pt2, mE;
			bool test;
			elementType eType;
			
			k = index();
			
			eType = this.elemType;
			
			tm.x = 0.0;
			tm.y = 0.0;
			tm.z = 0.0;
			tm.inUse = true;
			
			// The parameter shadows the field, so the field is read through this.elemType above.
			if (eType == elemType)
			{
			    switch(elemType)
			    {   
		    	    case elementType.POLYGON:
		    	    	EnclosedRect_Element(out pt1, out pt2);
		    	    	// x and y extents come from the element, z extents from the object's
		    	    	// primitive base and top points.
		    	    	pt1.z = Model.objM[oNr].primData.basisPt.z;
		    	    	pt2.z = Model.objM[oNr].primData.topPt.z;
		    	    	
		    	    	dx = pt2.x - pt1.x;
		    	    	dy = pt2.y - pt1.y;
		    	    	dz = pt2.z - pt1.z;
		    	    	stepx = dx / resol;
		    	    	stepy = dy / resol;
				    	stepz = dz / resol;
				    	
				    	vol = stepx * stepy * stepz; // volume of one infinitesimal
				    	
				    	ro = Model.objM[oNr].ro;
				        // A non-positive density falls back to 1, so the result is then a pure
				        // volume moment.
				        if (ro <= 0.0)
				        {
				            ro = 1.0;
				        }
				    	mpkt = ro * vol;

                        tmz = 0.0;
                        tmy = 0.0;
                        tmx = 0.0;
				    	for (i = 0; i < resol; i++)
				    	{
				    		for (j = 0; j < resol; j++)
				    		{
				    			for (ii = 0; ii < resol; ii++)
				    			{
				    				// Cell centres lie on a grid of the box's size centred on the
				    				// origin; dx = 2 gives x from -0.96875 to 0.96875 in steps of
				    				// 0.0625.
				    				mE.x = - dx / 2.0 + i * stepx + stepx / 2.0;
				    				mE.y = - dy / 2.0 + j * stepy + stepy / 2.0;
				    				mE.z = - dz / 2.0 + ii * stepz + stepz / 2.0;
				    				mE.inUse = true;
				    				
				    				// k is this element's own list index.
				    				test = Model.calc2D.Point_inPolygon_2D_Convex(mE, k);
				    				
				    				if (test == true)
				    				{
				    					tmx = tmx + mpkt * (mE.y * mE.y + mE.z * mE.z);
				    					tmy = tmy + mpkt * (mE.x * mE.x + mE.z * mE.z);
				    					tmz = tmz + mpkt * (mE.x * mE.x + mE.y * mE.y);
				    				}
				    			}
				    		}
				    	}
				    	tm.x = tmx;
				    	tm.y = tmy;
				    	tm.z = tmz;
				    	break;

			    	case elementType.QUAD_STRIP:
		    	    	EnclosedRect_Element(out pt1, out pt2);
		    	    	pt1.z = Model.objM[oNr].primData.basisPt.z;
		    	    	pt2.z = Model.objM[oNr].primData.topPt.z;
		    	    	
		    	    	dx = pt2.x - pt1.x;
		    	    	dy = pt2.y - pt1.y;
		    	    	dz = pt2.z - pt1.z;
		    	    	stepx = dx / resol;
		    	    	stepy = dy / resol;
				    	stepz = dz / resol;
				    	
				    	vol = stepx * stepy * stepz; // volume of one infinitesimal
				    	
				    	ro = Model.objM[oNr].ro;
				        if (ro <= 0.0)
				        {
				            ro = 1.0;
				        }
				    	mpkt = ro * vol;

                        tmz = 0.0;
                        tmy = 0.0;
                        tmx = 0.0;
				    	for (i = 0; i < resol; i++)
				    	{
				    		for (j = 0; j < resol; j++)
				    		{
				    			for (ii = 0; ii < resol; ii++)
				    			{
				    				mE.x = - dx / 2.0 + i * stepx + stepx / 2.0;
				    				mE.y = - dy / 2.0 + j * stepy + stepy / 2.0;
				    				mE.z = - dz / 2.0 + ii * stepz + stepz / 2.0;
				    				mE.inUse = true;
				    				
				    				// Same grid as the polygon case, with the quad-strip inside
				    				// test.
				    				test = Model.calc2D.Point_inPolygon_2D_QuadStrip(mE, k);
				    				
				    				if (test == true)
				    				{
				    					tmx = tmx + mpkt * (mE.y * mE.y + mE.z * mE.z);
				    					tmy = tmy + mpkt * (mE.x * mE.x + mE.z * mE.z);
				    					tmz = tmz + mpkt * (mE.x * mE.x + mE.y * mE.y);
				    				}
				    			}
				    		}
				    	}
				    	tm.x = tmx;
				    	tm.y = tmy;
				    	tm.z = tmz;
				    	break;
				    	
				        default:
				    	    MessageBox.Show("error: function 'calcTM()' unimplemented elementType");
				    	    break;
			    }
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns the smallest and largest x and y over the element's points; both corners carry
		/// the smallest z. With elemLength 0 the corners stay at +1e99 and -1e99. Arc interiors are
		/// not sampled here, unlike in the group variant.
		/// </summary>
		public bool EnclosedRect_Element(out ext3D pt1, out ext3D pt2)
		{
			int i, j, k;
			double x, y, z, xmin, xmax, ymin, ymax, zmin, zmax;
			
			xmin =  1.0e99;
			xmax = -1.0e99;
			ymin =  1.0e99;
			ymax = -1.0e99;
			zmin =  1.0e99;
			zmax = -1.0e99;
			
			k = elemLength;
			j = pDataIdx;
			for (i = 0; i < k; i++)
			{
				x = Model.pData[j+i].x;
				y = Model.pData[j+i].y;
				z = Model.pData[j+i].z;
				
				if (x < xmin)
				{
					xmin = x;
				}
				if (x > xmax)
				{
					xmax = x;
				}
				if (y < ymin)
				{
					ymin = y;
				}
				if (y > ymax)
				{
					ymax = y;
				}
				if (z < zmin)
				{
					zmin = z;
				}
				if (z > zmax)
				{
					zmax = z;
				}
			}
			
			pt1.x = xmin;
			pt1.y = ymin;
			pt1.z = zmin;
			pt1.inUse = true;

			pt2.x = xmax;
			pt2.y = ymax;
			pt2.z = zmin;
			pt2.inUse = true;
			return true;
		}
		/// <summary>
		/// Bounding box of the whole chain containing this element: walks prevElemIdx back to the
		/// head, then follows nextElemIdx until 0. Line-like elements add all their points, arcs
		/// add start and end plus 99 interior samples. Returns false when this element is not at a
		/// positive list index or nothing was added; both corners carry the smallest z.
		/// </summary>
		public bool EnclosedRect_elemGroup(out ext3D pt1, out ext3D pt2)
		{
			int i, j, k, k0;
			double x, y, z, xmin, xmax, ymin, ymax, zmin, zmax;
			ext3D pt, pt3, pt4;
			
			xmin =  1.0e99;
			xmax = -1.0e99;
			ymin =  1.0e99;
			ymax = -1.0e99;
			zmin =  1.0e99;
			zmax = -1.0e99;
			
			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			pt1.inUse = true;
			
			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 0.0;
			pt2.inUse = true;

			int nSeg;
			double rad, rad_0, rad_1, rad_t, rlength;
			
			nSeg = 100; // arc resolution
			
			k = index();
			if (k <= 0)
			{
				return false;
			}
			// Walks back until a link of 0; the head is the element without a predecessor.
			while (Model.objED[k].prevElemIdx != 0)
			{
				k = Model.objED[k].prevElemIdx;
			}
			
			while (k != 0)
			{
				k0 = Model.objED[k].elemLength;
				j  = Model.objED[k].pDataIdx;
				
				switch(Model.objED[k].elemType)
				{
					
					case elementType.LINE:
					case elementType.RECTANGLE:
					case elementType.POLYGON:
					case elementType.POLYLINE:
					case elementType.QUAD_STRIP:
						for (i = 0; i < k0; i++)
						{
							x = Model.pData[j+i].x;
							y = Model.pData[j+i].y;
							z = Model.pData[j+i].z;
							
							if (x < xmin)
							{
								xmin = x;
							}
							if (x > xmax)
							{
								xmax = x;
							}
							if (y < ymin)
							{
								ymin = y;
							}
							if (y > ymax)
							{
								ymax = y;
							}
							if (z < zmin)
							{
								zmin = z;
							}
							if (z > zmax)
							{
								zmax = z;
							}
						}
						break;

					case elementType.ARC:
					case elementType.ARC2:
						pt = Model.pData[j];
						pt3 = Model.pData[j + 1];
						pt4 = Model.pData[j + 2];
						
						// Starting at 1 leaves the arc's centre point out of the box.
						for (i = 1; i <= 2; i++)
						{
							x = Model.pData[j+i].x;
							y = Model.pData[j+i].y;
							z = Model.pData[j+i].z;
							
							if (x < xmin)
							{
								xmin = x;
							}
							if (x > xmax)
							{
								xmax = x;
							}
							if (y < ymin)
							{
								ymin = y;
							}
							if (y > ymax)
							{
								ymax = y;
							}
							if (z < zmin)
							{
								zmin = z;
							}
							if (z > zmax)
							{
								zmax = z;
							}
						} // for
						
						// Sampling always runs counterclockwise from the start angle to the end
						// angle, whatever elemOrient says; an end angle not above the start angle
						// is raised by 2π.
						rad_0 = Math.Atan2(pt3.y - pt.y, pt3.x - pt.x);
						rad_1 = Math.Atan2(pt4.y - pt.y, pt4.x - pt.x);
						if (rad_1 <= rad_0)
						{
							rad_1 = rad_1 + 2.0 * Math.PI;
						}
						
						if (rad_0 < rad_1)
						{
							// Example: centre (0,0), start (1,0), end (0,1) sweeps 0..π/2 and the
							// box stays 0..1; swapping start and end sweeps π/2..2π and the box
							// grows to about -1..1 on both axes.
							rad_t = (rad_1 - rad_0) / nSeg;
							// The radius is the centre-to-start distance, and samples update only
							// x and y.
							rlength = Model.calc3D.VectorLength(pt, pt3);
							
							for (i = 1; i < nSeg; i++)
							{
								rad = rad_0 + i * rad_t;
								x = pt.x + rlength * Math.Cos(rad);
								y = pt.y + rlength * Math.Sin(rad);
								if (x < xmin)
								{
									xmin = x;
								}
								if (x > xmax)
								{
									xmax = x;
								}
								if (y < ymin)
								{
									ymin = y;
								}
								if (y > ymax)
								{
									ymax = y;
								}
							}
						}
						break;
				}
				k = Model.objED[k].nextElemIdx;
			}
			
			// xmin still at its start value means no element contributed, such as a chain of
			// points or circles.
			if (xmin == 1.0e99)
			{
				return false;
			}
			
			pt1.x = xmin;
			pt1.y = ymin;
			pt1.z = zmin;
			pt1.inUse = true;

			pt2.x = xmax;
			pt2.y = ymax;
			pt2.z = zmin;
			pt2.inUse = true;
			return true;
		}
		/// <summary>
		/// Scans nE consecutive list entries starting at this element's index, not the chain links,
		/// with the same per-type rules as EnclosedRect_elemGroup. The returned box is built only
		/// from the largest y and z: it spans -ymax..ymax in both x and y and -zmax..zmax in z, so
		/// ymax 5 and zmax 0 give (-5,-5,0) to (5,5,0).
		/// </summary>
		public bool EnclosedRect_crossection(out ext3D pt1, out ext3D pt2, int nE)
		// all elements has to be assigned in pData[]
		{
			int i, j, k, k0, i0, j0;
			double x, y, z, xmin, xmax, ymin, ymax, zmin, zmax;
			ext3D pt, pt3, pt4;
			
			xmin =  1.0e99;
			xmax = -1.0e99;
			ymin =  1.0e99;
			ymax = -1.0e99;
			zmin =  1.0e99;
			zmax = -1.0e99;
			
			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			pt1.inUse = true;
			
			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 0.0;
			pt2.inUse = true;

			int nSeg;
			double rad, rad_0, rad_1, rad_t, rlength;
			
			nSeg = 100; // arc resolution
			
			k = index();
			if (k <= 0)
			{
				return false;
			}

			for (j0 = 0; j0 < nE; j0++)
			{
				i0 = k + j0;
				k0 = Model.objED[i0].elemLength;
				j  = Model.objED[i0].pDataIdx;
				
				switch(Model.objED[i0].elemType)
				{
					
					case elementType.LINE:
					case elementType.RECTANGLE:
					case elementType.POLYGON:
					case elementType.POLYLINE:
					case elementType.QUAD_STRIP:
						for (i = 0; i < k0; i++)
						{
							x = Model.pData[j+i].x;
							y = Model.pData[j+i].y;
							z = Model.pData[j+i].z;
							
							if (x < xmin)
							{
								xmin = x;
							}
							if (x > xmax)
							{
								xmax = x;
							}
							if (y < ymin)
							{
								ymin = y;
							}
							if (y > ymax)
							{
								ymax = y;
							}
							if (z < zmin)
							{
								zmin = z;
							}
							if (z > zmax)
							{
								zmax = z;
							}
						}
						break;

					case elementType.ARC:
					case elementType.ARC2:
						pt = Model.pData[j];
						pt3 = Model.pData[j + 1];
						pt4 = Model.pData[j + 2];
						
						for (i = 1; i <= 2; i++)
						{
							x = Model.pData[j+i].x;
							y = Model.pData[j+i].y;
							z = Model.pData[j+i].z;
							
							if (x < xmin)
							{
								xmin = x;
							}
							if (x > xmax)
							{
								xmax = x;
							}
							if (y < ymin)
							{
								ymin = y;
							}
							if (y > ymax)
							{
								ymax = y;
							}
							if (z < zmin)
							{
								zmin = z;
							}
							if (z > zmax)
							{
								zmax = z;
							}
						} // for
						
						rad_0 = Math.Atan2(pt3.y - pt.y, pt3.x - pt.x);
						rad_1 = Math.Atan2(pt4.y - pt.y, pt4.x - pt.x);
						if (rad_1 <= rad_0)
						{
							rad_1 = rad_1 + 2.0 * Math.PI;
						}
						
						if (rad_0 < rad_1)
						{
							rad_t = (rad_1 - rad_0) / nSeg;
							rlength = Model.calc3D.VectorLength(pt, pt3);
							
							for (i = 1; i < nSeg; i++)
							{
								rad = rad_0 + i * rad_t;
								x = pt.x + rlength * Math.Cos(rad);
								y = pt.y + rlength * Math.Sin(rad);
								if (x < xmin)
								{
									xmin = x;
								}
								if (x > xmax)
								{
									xmax = x;
								}
								if (y < ymin)
								{
									ymin = y;
								}
								if (y > ymax)
								{
									ymax = y;
								}
							}
						}
						break;
				}
			}
			
			if (xmin == 1.0e99)
			{
				return false;
			}
			
			pt1.x = - ymax;
			pt1.y = - ymax;
			pt1.z = - zmax;
			pt1.inUse = true;

			pt2.x = ymax;
			pt2.y = ymax;
			pt2.z = zmax;
			pt2.inUse = true;
			return true;
		}
		
		/// <summary>
		/// Position of this instance in Model.objED by linear search, or -1 when it is not in the
		/// list. ElemData defines no Equals, so the search matches this exact instance.
		/// </summary>
		public int index()
		{
			return Model.objED.IndexOf(this);
		}
		
		/// <summary>
		/// For a point element only: transforms its coordinate with object oNr's RT matrix, then
		/// adds the object's bPt offset and writes the result back in place. Other types show an
		/// error box.
		/// </summary>
		public void Move_WithObjectMatrix(int oNr)
		{
			
			if (elemType == elementType.POINT)
			{
				int i = pDataIdx;
				
				ext3D m = new ext3D();

				m = Model.objM[oNr].RT.TransformCoord(Model.pData[i]);
				m.x = m.x + Model.objM[oNr].bPt.x;
				m.y = m.y + Model.objM[oNr].bPt.y;
				m.z = m.z + Model.objM[oNr].bPt.z;
				m.inUse = true;
				Model.pData[i] = m;
			}
			else
			{
				MessageBox.Show("error: function 'Move_WithObjectMatrix()' expects a point");
			}
		}
		/// <summary>
		/// Returns the first contour (1..lastobjCD) whose chain, started at its elemDataIdx and
		/// followed through nextElemIdx, contains this element, or 0 when none does. index() is
		/// evaluated for each comparison, each time as a linear search.
		/// </summary>
		public int getConturIndex()
		{
			int i, j;

			for (i = 1; i <= Model.lastobjCD; i++)
			{
				j = Model.objCD[i].elemDataIdx;
				
				if (j == this.index())
				{
					return i;
				}
				while (Model.objED[j].nextElemIdx > 0)
				{
					j = Model.objED[j].nextElemIdx;
					if (j == this.index())
					{
						return i;
					}
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Turns a circle into a new closed polygon element of 33 points (32 segments) and returns
		/// its index; other types show an error and return 0. Only direction 3 writes points, in
		/// the xy plane at z = 0 around the centre's x and y; with any other direction the element
		/// is still added with elemLength 33 and pDataIdx left at 0 by Initialize. The first and
		/// last points coincide, since i = 0 and i = 32 give angles 0 and 2π.
		/// </summary>
		public int transformToPolygon(int direction)
		{
			int n = 32; // number of polygon segments
			int i, j, k;
			double R, alfa;
			ext3D p, pt;
			
			switch (this.elemType)
			{
				case elementType.CIRCLE:
										
					Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
					k = Model.objED.Count-1;
					Model.lastobjED = k;
					Model.objED[k].Initialize();
					Model.objED[k].elemType   = elementType.POLYGON;
					Model.objED[k].elemUse    = elementUse.POLYGONDATA;
					Model.objED[k].elemLength = n + 1;
					j = this.pDataIdx;
					
					p = Model.pData[j];
					// The radius is the x of the circle's third stored point.
					R = Model.pData[j + 2].x;
					alfa = 2.0 * Math.PI / n;
					
					for (i = 0; i <= n; i++)
					{
						switch (direction)
						{
							case 3:
								Model.pData.Add(new ext3D());
								j = Model.pData.Count-1;
							    Model.last_pData = j;
								pt.x = p.x + R * Math.Cos(i * alfa);
								pt.y = p.y + R * Math.Sin(i * alfa);
								pt.z = 0.0;
								pt.inUse = true;
								Model.pData[j] = pt;
								if (i == 0)
								{
									Model.objED[k].pDataIdx = j;
								}
								break;
							
							default:
								break;
						}
					}
					return k;
					
				default:
					MessageBox.Show("error: function ElemData/transformToPolygon(): unimplemented case");
					break;
			}
			return 0;
		}
		
		/// <summary>
		/// Walks from element eNr back to the chain head, then forward, adding line_resolution per
		/// line and arc_resolution per arc; other types show an error and add nothing. Example:
		/// line, arc, line with resolutions 4 and 8 gives nz = 16. Always returns true.
		/// </summary>
		public bool calcNumOfNodes_elemGroup_xy(int eNr_group, int groupNr, int line_resolution, int arc_resolution, out int nz)
		// function asks number of nodes per line and/or half-pipe circle
		// ignore lines behind crosssection, because their nodes belongs to
		// the other direction (crosssection is modelled by mirroring)
		{
		    nz = 0;
			int startElem;
			int cz = 0;
			
			startElem = eNr_group;
			
			while (Model.objED[startElem].prevElemIdx != 0) // continue for next element until end is reached
			{
				startElem = Model.objED[startElem].prevElemIdx;
			}
			
			while (startElem > 0)
			{
				switch (Model.objED[startElem].elemType)
				{
				    case elementType.LINE:
				        cz = cz + line_resolution;
				        break;
				    
				    case elementType.ARC:
				    case elementType.ARC2:
				        cz = cz + arc_resolution;
				        break;
				    
				    default:
				        MessageBox.Show("error: unimplemented element-type in function elemData->calcNumOfNodes_elemGroup_xy()");
				        break;
				}
				startElem = Model.objED[startElem].nextElemIdx;
			}
			nz = cz;
			return true;
		}
		
		/// <summary>
		/// Same walk as the xy variant with fixed weights of 1 per line and 4 per arc, so two lines
		/// and one arc give 6.
		/// </summary>
		public bool calcNumOfNodes_elemGroup_zy(int eNr_group, int groupNr, out int nz)
		// function asks number of nodes per line and/or half-pipe circle
		// ignore lines behind crosssection, because their nodes belongs to
		// the other direction (crosssection is modelled by mirroring)
		{
		    nz = 0;
			int startElem;
			int cz = 0;
			
			startElem = eNr_group;
			
			while (Model.objED[startElem].prevElemIdx != 0) // continue for next element until end is reached
			{
				startElem = Model.objED[startElem].prevElemIdx;
			}
			
			while (startElem > 0)
			{
				switch (Model.objED[startElem].elemType)
				{
				    case elementType.LINE:
				        cz = cz + 1;
				        break;
				    
				    case elementType.ARC:
				    case elementType.ARC2:
				        cz = cz + 4;
				        break;
				    
				    default:
				        MessageBox.Show("error: unimplemented element-type in function elemData->calcNumOfNodes_elemGroup_zy()");
				        break;
				}
				startElem = Model.objED[startElem].nextElemIdx;
			}
			nz = cz;
			return true;
		}
		
		/// <summary>
		/// Adds nZ-1 rotated copies of element eNr's whole chain about axis in the xy plane, at
		/// multiples of 2π/nZ; nZ = 4 adds copies at 90°, 180° and 270°. Copies come from copy(),
		/// so they are ungrouped and unlinked, and Rotate moves only lines and arcs. Fails with a
		/// message when eNr is not positive or has no group.
		/// </summary>
		public bool ShapeRing(int eNr, ext2D axis, int nZ)
		// ShapeRing: meaning arranging elements in Ring-Direction
		// ShapeRing.. -> calc number of elements in this group -> group-number
		// create number of groups (n-1) -> rotate each element of original group
		// around origin-straight-line copy each element
		{
			int i, j, k2;
			
			if (eNr <= 0)
			{
				MessageBox.Show("error: select an element prior calling this function");
				return false;
			}
			
		    int nGroup = Model.objED[eNr].elemGroup;
			if (nGroup <= 0)
			{
				MessageBox.Show("error: function ShapeRing(), element has no group number");
				return false;
			}
			
			k2 = eNr; // DataIdx of element group 
			while (Model.objED[k2].prevElemIdx > 0)
			{
				k2 = Model.objED[k2].prevElemIdx;
			}
			
			int newDataIdx;
			
			double step = 2.0 * Math.PI / nZ;
			double alpha = step;

		    for (i = 0; i < nZ - 1; i++)
		    {
				j = k2;
				while (j > 0)
				{
					// copy appends to objED, but j follows the original element's links, so the
					// walk covers only the original chain.
					newDataIdx = Model.objED[j].copy();
					Model.objED[newDataIdx].Rotate(axis, alpha);
					j = Model.objED[j].nextElemIdx;
				}
				alpha = alpha + step;
			}
			return true;
		}
		
		/// <summary>
		/// Rotates the element's points about ctr by alfa radians in the xy plane, keeping z and
		/// marking each point in use. Lines rotate all their points, both arc types their centre,
		/// start and end; other types are left unchanged. Example: (2,0) about (1,0) by π/2 becomes
		/// (1,1).
		/// </summary>
		public void Rotate(ext2D ctr, double alfa)
		{
			int i;
			int len = this.elemLength;
			int idx = this.pDataIdx;
			ext3D pt, p;
			
			switch(elemType)
			{
				case elementType.LINE:
					for (i = 0; i < len; i++)
					{
						pt = Model.pData[idx + i];
						p.x = ctr.x + (pt.x - ctr.x) * Math.Cos(alfa) - (pt.y - ctr.y) * Math.Sin(alfa);
						p.y = ctr.y + (pt.x - ctr.x) * Math.Sin(alfa) + (pt.y - ctr.y) * Math.Cos(alfa);
						p.z = pt.z;
						p.inUse = true;
						Model.pData[idx + i] = p; 
					}
					break;
				
				case elementType.ARC:
				case elementType.ARC2:
					for (i = 0; i < 3; i++)
					{
						pt = Model.pData[idx + i];
						p.x = ctr.x + (pt.x - ctr.x) * Math.Cos(alfa) - (pt.y - ctr.y) * Math.Sin(alfa);
						p.y = ctr.y + (pt.x - ctr.x) * Math.Sin(alfa) + (pt.y - ctr.y) * Math.Cos(alfa);
						p.z = pt.z;
						p.inUse = true;
						Model.pData[idx + i] = p; 
					}
					break;
			}
		}
		
		/// <summary>
		/// Replaces a closed chain by a polyline of roughly equal chords of length sLength. From
		/// the head's start point, each step intersects a circle of radius sLength around the
		/// current point with the chain and moves to the crossing farther from the previous point.
		/// The walk ends when a new point lies within sLength/2 of the start, after 1023 steps, or
		/// when no crossing is found. A report of the closing section's deviation is shown, the
		/// points go to pointDataBuffer and a new polyline is built from them; its index is
		/// returned, or 0 on failure.
		/// </summary>
		public int divideToLineSegments(double sLength, int mode)
		{
			int i, j, k, stIdx, resultval, ni, ni0;
			double r, l, ext, def, x, y;
			ext2D stP, pt1, pt2, pt;
			// Holds at most 1024 points with index 0 as the start; the step limit of 1023 keeps ni
			// inside the array.
			ext2D[] iPt2DArray = new ext2D[1024];
			
			j = index();
			// Walks back to the chain head so the division starts at its first element.
			while (Model.objED[j].prevElemIdx > 0)
			{
				j = Model.objED[j].prevElemIdx;
			}
			stIdx = Model.objED[j].pDataIdx;
			
			elementType etype = Model.objED[j].elemType;
			
			switch (etype)
			{
				case elementType.LINE:
				    stP.x = Model.pData[stIdx].x;
				    stP.y = Model.pData[stIdx].y;
				    x = Model.pData[stIdx + 1].x;
				    y = Model.pData[stIdx + 1].y;
				    break;
				    
				case elementType.ARC:
				case elementType.ARC2:
					// Positive orientation starts the arc at its stored start, otherwise at its
					// stored end.
					k = Model.objED[j].elemOrient;
					if (k > 0)
					{
						stP.x = Model.pData[stIdx + 1].x;
						stP.y = Model.pData[stIdx + 1].y;
						x = Model.pData[stIdx + 2].x;
						y = Model.pData[stIdx + 2].y;
					}
					else
					{
						stP.x = Model.pData[stIdx + 2].x;
						stP.y = Model.pData[stIdx + 2].y;
						x = Model.pData[stIdx + 1].x;
						y = Model.pData[stIdx + 1].y;
					}
					break;
					
				default:
					MessageBox.Show("error: function 'objED[].divideToLineSegments' -> unallowed element type in element group?");
					return 0;
			}
			stP.inUse = true;
			pt.x = stP.x;
			pt.y = stP.y;
			r = sLength;
			iPt2DArray[0] = stP;
			
			ni = 0;
			ni0 = 0;
			do
			{
				// j is the chain head; the result is read as 1 for a single crossing in pt1 and as
				// two crossings in pt1 and pt2 for larger values.
				resultval = Model.calc2D.Circle_d_Group_2D_PE(pt.x, pt.y, r, j, out pt1, out pt2);
				if (resultval <= 0)
				{
					MessageBox.Show("function divideToLineSegments() -> number of interactions = 0 ?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Without a first point there is nothing to divide.
					if (ni == 0)
					{
						return 0;
					}
					break;
				}
				// On the first step there is no earlier point, so with two crossings the one
				// farther from the start is taken.
				if (ni == 0)
				{
					if (resultval == 1)
					{
						l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt1);
						iPt2DArray[ni = ni + 1] = pt1;
					}
					else
					{
						l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt1);
						ext = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt2);
						if (l >= ext)
						{
							iPt2DArray[ni = ni + 1] = pt1;
						}
						else
						{
							iPt2DArray[ni = ni + 1] = pt2;
						}
					}
				}
				else
				{
					// Later steps compare with the point before the current one, so the walk keeps
					// moving away from where it came from.
					l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], pt1);
					ext = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], pt2);
					if (l >= ext)
					{
						iPt2DArray[ni = ni + 1] = pt1;
					}
					else
					{
						iPt2DArray[ni = ni + 1] = pt2;
					}
				}
				pt.x = iPt2DArray[ni].x;
				pt.y = iPt2DArray[ni].y;
				
				// Closing test: the walk stops once the new point is within half a chord of the
				// start.
				def = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], iPt2DArray[0]);
				if (def < 0.5 * r)
				{
					break;
				}
				ni0++;
			}	while (ni0 < 1023);
			if (ni0 >= 1023)
			{
				MessageBox.Show("function divideToLineSegments() -> endless looping or overflow?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			
			// Length of the closing section from the point before the last back to the start:
			// sLength 10 and a length of 10.05 give a deviation of 0.05, i.e. 0.5 %, which also
			// triggers the second message.
			l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], iPt2DArray[0]);
			
			ext = l - sLength;
			def = 100.0 * ext / sLength;
			MessageBox.Show("Results (chain element distribution):\nnumber of segments = " + (ni + 1) 
			                         + "\ntheor. segment length = " + sLength
			                         + "\nlength (last section) = " + (float) l
			                         + "\ndeviation = " + (float) ext 
			                         + " = " + (float) def + "%", 
			                "sonar", 
			                MessageBoxButtons.OK, 
			                MessageBoxIcon.Asterisk);
			                
			if (Math.Abs(def) > 0.1)
			{
				MessageBox.Show("the deviation (length) of the last segment > 0.1%.\n(in case of using this chain in a model -> pre-simulation has to be performed)", 
			                "sonar", 
			                MessageBoxButtons.OK, 
			                MessageBoxIcon.Asterisk);
			}
			
		    // pointDataBuffer is filled from entry 1, the layout setupNewPolygon reads.
		    for (i = 0; i <= ni; i++)
		    {
		        Model.pointDataBuffer[i+1].x = iPt2DArray[i].x;
		        Model.pointDataBuffer[i+1].y = iPt2DArray[i].y;
		        Model.pointDataBuffer[i+1].z = 0.0;
		    }
		    
		    // In mode 19 an even point count is made odd by adding one point extrapolated from the
		    // last two: last point (4,0) with (3,0) before it adds (5,0).
		    if (mode == 19 && (ni + 1) % 2 == 0) // "mode == 19": polyline, "mode == 14": profile-chain
		    {
		    	ni++;
		    	Model.pointDataBuffer[ni + 1] = Model.pointDataBuffer[ni]; // equalize coordinates
		    	Model.pointDataBuffer[ni + 1].x += (Model.pointDataBuffer[ni].x - Model.pointDataBuffer[ni - 1].x);
		    	Model.pointDataBuffer[ni + 1].y += (Model.pointDataBuffer[ni].y - Model.pointDataBuffer[ni - 1].y);
		    	Model.pointDataBuffer[ni + 1].z += (Model.pointDataBuffer[ni].z - Model.pointDataBuffer[ni - 1].z);
		    }
		    
			// The element is appended before setup because setupNewPolygon takes objED.Count-1 as
			// its own index for the orientation test, which may also reverse the points.
			Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
			Model.lastobjED = Model.objED.Count-1;
		    Model.objED[Model.lastobjED].setupNewPolyline(ni + 1);
		    if (ObjectTool.Active == true)
			{
				ObjectTool.treeView1_AddElement("POLYLINE");
			}
			return Model.lastobjED;
		}
		
		/// <summary>
		/// Open-chain counterpart of divideToLineSegments with the same stepping from the head's
		/// start but no report messages. Once the circle runs off the chain, the tail element's
		/// endpoint nearer to the last stepped point is added. If that last section is shorter than
		/// minLengthFac times sLength, the endpoint replaces the last stepped point instead.
		/// Returns the new polyline's index, or 0 when not even one step was possible.
		/// </summary>
		public int divideToLineSegments_openElemChain(double sLength, double minLengthFac)
		{
			int i, j, k, stIdx, resultval, ni, ni0;
			double r, l, ext, def, x, y;
			ext2D stP, pt1, pt2, pt;
			ext2D[] iPt2DArray = new ext2D[1024];
			
			j = index();
			while (Model.objED[j].prevElemIdx > 0)
			{
				j = Model.objED[j].prevElemIdx;
			}
			stIdx = Model.objED[j].pDataIdx;
			
			elementType etype = Model.objED[j].elemType;
			
			switch (etype)
			{
				case elementType.LINE:
				    stP.x = Model.pData[stIdx].x;
				    stP.y = Model.pData[stIdx].y;
				    pt.x = Model.pData[stIdx + 1].x;
				    pt.y = Model.pData[stIdx + 1].y;
				    break;
				    
				case elementType.ARC:
				case elementType.ARC2:
					k = Model.objED[j].elemOrient;
					if (k > 0)
					{
						stP.x = Model.pData[stIdx + 1].x;
						stP.y = Model.pData[stIdx + 1].y;
						pt.x = Model.pData[stIdx + 2].x;
						pt.y = Model.pData[stIdx + 2].y;
					}
					else
					{
						stP.x = Model.pData[stIdx + 2].x;
						stP.y = Model.pData[stIdx + 2].y;
						pt.x = Model.pData[stIdx + 1].x;
						pt.y = Model.pData[stIdx + 1].y;
					}
					break;
					
				default:
					MessageBox.Show("error: function 'objED[].divideToLineSegments' -> unallowed element type in element group?");
					return 0;
			}
			stP.inUse = true;
			pt.inUse = true;
			x = stP.x;
			y = stP.y;
			r = sLength;
			iPt2DArray[0] = stP;
			
			ni = 0;
			ni0 = 0;
			do
			{
				// Open-chain variant: when the circle no longer meets the group ahead of the last
				// point (after the first step its one crossing is the point behind), the chain's
				// far end is added as the final point and the loop ends.
				resultval = Model.calc2D.Circle_d_Group_2D_PE(x, y, r, j, out pt1, out pt2);
				if (resultval <= 0 || (resultval == 1 && ni > 0))
				{
					// Without a first point there is nothing to divide.
					if (ni == 0)
					{
						return 0;
					}
					ni++;
					// The far end is found from this element forward through nextElemIdx to the
					// tail.
					j = index();
					while (Model.objED[j].nextElemIdx > 0)
					{
						j = Model.objED[j].nextElemIdx;
					}
					stIdx = Model.objED[j].pDataIdx;
			
					switch (Model.objED[j].elemType)
					{
						case elementType.LINE:
						    stP.x = Model.pData[stIdx].x;
						    stP.y = Model.pData[stIdx].y;
						    pt.x = Model.pData[stIdx + 1].x;
						    pt.y = Model.pData[stIdx + 1].y;
						    break;
						    
						case elementType.ARC:
						case elementType.ARC2:
							k = Model.objED[j].elemOrient;
							if (k > 0)
							{
								stP.x = Model.pData[stIdx + 1].x;
								stP.y = Model.pData[stIdx + 1].y;
								pt.x = Model.pData[stIdx + 2].x;
								pt.y = Model.pData[stIdx + 2].y;
							}
							else
							{
								stP.x = Model.pData[stIdx + 2].x;
								stP.y = Model.pData[stIdx + 2].y;
								pt.x = Model.pData[stIdx + 1].x;
								pt.y = Model.pData[stIdx + 1].y;
							}
							break;
					}
					
					// l and ext are the distances from the last stepped point to the tail's two
					// endpoints, and the nearer endpoint is stored.
					l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], stP);
					ext = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], pt);
					if (l < ext)
					{
					    iPt2DArray[ni] = stP;
					}
					else
					{
					    iPt2DArray[ni] = pt;
					}
					
					// Example: sLength 10 and minLengthFac 0.3 with the nearer endpoint 2 away: 2
					// < 3, so ni steps back and that endpoint overwrites the last stepped point,
					// merging the short section into the one before.
					if (l < ext && l < minLengthFac * sLength)
					{
					    ni--;
					    iPt2DArray[ni] = stP;
					}
					else if (ext < l && ext < minLengthFac * sLength)
					{
					    ni--;
					    iPt2DArray[ni] = pt;
					}
					break;
				}
				if (ni == 0)
				{
					if (resultval == 1)
					{
						l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt1);
						iPt2DArray[ni = ni + 1] = pt1;
					}
					else
					{
						l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt1);
						ext = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], pt2);
						if (l >= ext)
						{
							iPt2DArray[ni = ni + 1] = pt1;
						}
						else
						{
							iPt2DArray[ni = ni + 1] = pt2;
						}
					}
				}
				else
				{
					l = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], pt1);
					ext = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni-1], pt2);
					if (l >= ext)
					{
						iPt2DArray[ni = ni + 1] = pt1;
					}
					else
					{
						iPt2DArray[ni = ni + 1] = pt2;
					}
				}
				x = iPt2DArray[ni].x;
				y = iPt2DArray[ni].y;
				
				def = Model.calc2D.Distance_Point_Point_2D(iPt2DArray[ni], iPt2DArray[0]);
				if (def < 0.5 * r)
				{
					break;
				}
				ni0++;
			}	while (ni0 < 1023);
			if (ni0 >= 1023)
			{
				MessageBox.Show("error: function divideToLineSegments() -> endless looping or overflow?");
			}
			
		    for (i = 0; i <= ni; i++)
		    {
		        Model.pointDataBuffer[i+1].x = iPt2DArray[i].x;
		        Model.pointDataBuffer[i+1].y = iPt2DArray[i].y;
		        Model.pointDataBuffer[i+1].z = 0.0;
		    }
			Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
			Model.lastobjED = Model.objED.Count - 1;
		    Model.objED[Model.lastobjED].setupNewPolyline(ni + 1);
		    if (ObjectTool.Active == true)
			{
				ObjectTool.treeView1_AddElement("POLYLINE");
			}
			return Model.lastobjED;
		}
		
		
		/// <summary>
		/// Writes the chain containing this element as a closed outline into pointDataBuffer, with
		/// pointDataBuffer[0].y counting the points stored from entry 1. For each element from the
		/// head onward, objCD[0].calcNumOfIntermediateSections picks how many arc points to use
		/// from the smaller side of the chain's bounding box, and setCoordOfIntermediateSections
		/// appends them. The first point is then repeated at the end and the new count returned.
		/// </summary>
		public int transformToPolygon() // "divideToStraightLines"
		{
			
			int k, j, i;
			double te, tx, ty;
			bool found = false;
			bool first = true;
			
			te = 0.0;
			found = false;
			
			j = index();
			while (Model.objED[j].prevElemIdx > 0)
			{
				j = Model.objED[j].prevElemIdx;
			}
			
			while (j > 0)
			{
				if (found == false)
				{
					ext3D pt1, pt2;
					// The box is requested from each element until it succeeds; all belong to the
					// same chain, so one success fixes te for the rest.
					found = Model.objED[j].EnclosedRect_elemGroup(out pt1, out pt2);
				    tx = Math.Abs(pt2.x - pt1.x);
				    ty = Math.Abs(pt2.y - pt1.y);
				    te = tx;
				    if (ty < tx)
				    {
						te = ty;
					}
				}
				
		        k = Model.objCD[0].calcNumOfIntermediateSections(j, te);

				setCoordOfIntermediateSections(j, k, first);
				j = Model.objED[j].nextElemIdx;
				first = false;
			}
		
			// Example: a count of 7 copies entry 1 to entry 8 and returns 8.
			i = (int) Model.pointDataBuffer[0].y;
			Model.pointDataBuffer[i+1] = Model.pointDataBuffer[1]; // Polygon is a closed shape -> equalize first and last point
			Model.pointDataBuffer[0].y++;

			return (int) Model.pointDataBuffer[0].y;
		}
		
		/// <summary>
		/// Appends the points of element eNr to pointDataBuffer behind the count kept in
		/// pointDataBuffer[0].y, resetting that count when firstElem is true. A line adds both
		/// endpoints, so adjacent lines repeat their shared point; an arc adds n points in equal
		/// angular steps from its beginning, leaving out its final point.
		/// </summary>
		private void setCoordOfIntermediateSections(int eNr, int n, bool firstElem)
		{
			int i;
			
			int idx = Model.objED[eNr].pDataIdx;
			int j;
			double xs, ys, xe, ye, cx, cy, r, ro, rsa, rea, nang, roa, x, y;
			
			double orient = Model.objED[eNr].elemOrient;
			
			if (firstElem == true)
			{
				Model.pointDataBuffer[0].y = 0.0;
			}
			
			switch(Model.objED[eNr].elemType)
			{
				case elementType.LINE:
					for (i = 0; i < 1; i++)
					{
						// write two coords of section to pointDataBuffer
						j = (int) Model.pointDataBuffer[0].y;
						Model.pointDataBuffer[j+1] = Model.pData[idx]; // start-Pt of segment
						Model.pointDataBuffer[j+2] = Model.pData[idx + 1]; // end-Pt of segment
						Model.pointDataBuffer[0].y += 2.0; // counter of count values in array: .y(idx=0)
					}
					break;
					
				case elementType.ARC:
				case elementType.ARC2:
					// get data
					xs = Model.pData[idx].x;
					ys = Model.pData[idx].y;
					xe = Model.pData[idx + 1].x;
					ye = Model.pData[idx + 1].y;
					cx = Model.pData[idx + 2].x;
					cy = Model.pData[idx + 2].y;
					// Both arc types hold the points as centre, start and end. The radius is the
					// distance from the centre to the start point, and the angle range depends on
					// elemOrient.
					r = Math.Sqrt((xe - xs) * (xe - xs) + (ye - ys) * (ye - ys));
			
				    // Positive orientation runs counterclockwise from the stored start to the
				    // stored end, raising the end angle by 2π when needed; otherwise the run
				    // starts at the stored end and its negative span runs clockwise back to the
				    // start.
				    if (orient > 0.0)
				    {
				    	rsa = Math.Atan2(ye-ys, xe-xs);
				    	rea = Math.Atan2(cy-ys, cx-xs);
				    	if (rea < rsa)
				    	{
				    		rea = rea + 2.0 * Math.PI;
				    	}
				    }
				    else
				    {
				    	rsa = Math.Atan2(cy-ys, cx-xs);
				    	rea = Math.Atan2(ye-ys, xe-xs);
				    	if (rsa < rea)
				    	{
				    		rsa = rsa + 2.0 * Math.PI;
				    	}
				    }
				    
			        // calculation (n-1)-sub-arcs needed for sections
				    roa = rea - rsa;
					// Example: n = 4 over 0..π/2 gives angles 0, π/8, π/4 and 3π/8.
					nang = roa / n;
					for (i = 0; i < n; i++)
					{
				        ro = rsa + i * nang;
					    x = xs + r * Math.Cos(ro);
					    y = ys + r * Math.Sin(ro);

					    // write coords of each section to pointDataBuffer
					    j = (int) Model.pointDataBuffer[0].y;
						Model.pointDataBuffer[j+1].x = x;
						Model.pointDataBuffer[j+1].y = y;
						Model.pointDataBuffer[j+1].z = 0.0;
						Model.pointDataBuffer[j+1].inUse = true;
						Model.pointDataBuffer[0].y += 1.0; // counter of count values in array: .y(idx=0)
					}
					break;
					
				default:
					break;
			}
		}
		
		/// <summary>
		/// Follows the chain forward from eNr, not from its head, counting non-zero x, y and z over
		/// all points. Returns 3 if every z is 0, else 2 if every y is 0, else 1 if every x is 0,
		/// else 0; a chain on the x axis returns 3 because z is checked first, and eNr of 0 or less
		/// also returns 3.
		/// </summary>
		public int getZeroMainPlane(int eNr)
		{
		    
		    // test if at leas one free direction exits: x-, y- or z-direction
		
			int i, j, k, c, kx, ky, kz;
			kx = ky = kz = 0;
			
			c = eNr;
			while (c > 0)
			{
				j = Model.objED[c].pDataIdx;
				k = Model.objED[c].elemLength;
				for (i = 0; i < k; i++)
				{
					if (Model.pData[j+i].x != 0.0)
					{
						kx++;
					}
					if (Model.pData[j+i].y != 0.0)
					{
						ky++;
					}
					if (Model.pData[j+i].z != 0.0)
					{
						kz++;
					}
				}
				c = Model.objED[c].nextElemIdx;
			}
			
			if (kz == 0) // z is invariant
			{
				return 3;
			}
			if (ky == 0) // y is invariant
			{
				return 2;
			}
			if (kx == 0) // x is invariant
			{
				return 1;
			}
			// no zero-plane found
			return 0;
		}
		
		/// <summary>
		/// Swaps the x and z coordinates of element eNr's points and of its normal, turning a shape
		/// drawn in the xy plane into one in the zy plane; y is kept and every point is marked in
		/// use. Applying the swap twice restores the original.
		/// </summary>
		public bool Transform_XY2ZY(int eNr)
		{
			int i;
			int j, k;
			elementType elemType;
			
            ext3D pt;
			pt = new ext3D();
			ext3D oldNormal;

			j = Model.objED[eNr].pDataIdx;
			elemType = Model.objED[eNr].elemType;
			k = Model.objED[eNr].elemLength;
			
			// elem-normvector
            oldNormal = Model.objED[eNr].normVector;
			Model.objED[eNr].normVector.x = oldNormal.z;
			Model.objED[eNr].normVector.y = oldNormal.y;
			Model.objED[eNr].normVector.z = oldNormal.x;

			pt.x = pt.y = pt.z = 0.0;
			pt.inUse = true;
			
			for (i = 0; i < k; i++)
		    {
				pt.x = Model.pData[j+i].z;
				pt.z = Model.pData[j+i].x;
				pt.y = Model.pData[j+i].y;
				Model.pData[j+i] = pt;
			}
			return true;
		}
		
		
		/// <summary>
		/// Performs the same x/z swap as Transform_XY2ZY, which is its own inverse, so it maps the
		/// zy plane back to xy.
		/// </summary>
		public bool Transform_ZY2XY(int eNr)
		{
			int i;
			int j, k;
			elementType elemType;
			
            ext3D pt;
			pt = new ext3D();
			ext3D oldNormal;

			j = Model.objED[eNr].pDataIdx;
			elemType = Model.objED[eNr].elemType;
			k = Model.objED[eNr].elemLength;
			
			// elem-normvector
            oldNormal = Model.objED[eNr].normVector;
			Model.objED[eNr].normVector.x = oldNormal.z;
			Model.objED[eNr].normVector.y = oldNormal.y;
			Model.objED[eNr].normVector.z = oldNormal.x;

			pt.x = pt.y = pt.z = 0.0;
			pt.inUse = true;
			
			for (i = 0; i < k; i++)
		    {
				pt.x = Model.pData[j+i].z;
				pt.z = Model.pData[j+i].x;
				pt.y = Model.pData[j+i].y;
				Model.pData[j+i] = pt;
			}
			return true;
		}
		
		/// <summary>
		/// Follows the chain forward from eNr, or from this element when eNr is not positive, and
		/// sets normal information per element. Lines get normVector as the negated result of
		/// VektorProdukt over their two points, the origin and the x axis. Arcs get normDirection
		/// from whether a point just beside their start lies inside the contour, combined with
		/// elemOrient.
		/// </summary>
		public void SetNormvectorsOfGroup(int eNr)
		{
			bool tw;
			int i, j, k, kk;
			double testLen;
			
			ext3D pt, pt1, p2, pt3, pt4, eX, ez, p; 
			eX = new ext3D();
			ez = new ext3D();

			pt = new ext3D();
			pt1 = new ext3D();
			p2 = new ext3D();
			pt3 = new ext3D();
			pt4 = new ext3D();
			p = new ext3D();
			
			pt.x = 0.0;
			pt.y = 0.0;
			pt.z = 0.0;
			pt.inUse = true;

		    eX.x = 1.0;
		    eX.y = 0.0;
		    eX.z = 0.0;
		    eX.inUse = true;
		    
		    pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			pt1.inUse = true;
		    
			p2.x = 1.0;
			p2.y = 0.0;
			p2.z = 0.0;
			p2.inUse = true;

			ez.x = 0.0;
			ez.y = 0.0;
			ez.z = 0.0;
			ez.inUse = true;

			if (eNr <= 0)
			{
				eNr = index();
			}
			
			k = eNr;
			while (k > 0)
			{
				i = Model.objED[k].elemOrient;
				j = Model.objED[k].pDataIdx;
				kk = Model.objED[k].elemLength;
				switch(Model.objED[k].elemType)
				{
					case elementType.LINE:
						
						pt1 = Model.pData[j];
	                    p2 = Model.pData[j+1];
	
				            tw = Model.calc3D.VektorProdukt(pt1, p2, pt, eX, ref ez);
				            Model.objED[k].normVector.x = -ez.x;
				            Model.objED[k].normVector.y = -ez.y;
				            Model.objED[k].normVector.z = -ez.z;
						break;
						
					case elementType.ARC:
					case elementType.ARC2:
						
			            // The probe sits 0.001 times the centre-to-start distance beside the
			            // start, perpendicular to the radius: centre (0,0) and start (1,0) give
			            // (1, 0.001).
			            testLen = 1e-3; //0.001
						pt3 = Model.pData[j];
						pt4 = Model.pData[j+1];

						tw = false;
						// The plane is chosen from centre and start only: both z at 0 means xy,
						// both x at 0 means zy; otherwise tw stays false and the outside rule
						// applies.
						if (pt3.z == 0.0 && pt4.z == 0.0)
						{
							p.x = pt4.x - testLen * (pt4.y - pt3.y);
							p.y = pt4.y + testLen * (pt4.x - pt3.x);
							tw = Model.calc2D.Point_inContour_2D_XY(p, k);
						}
						else if (pt3.x == 0.0 && pt4.x == 0.0)
						{
							p.z = pt4.z - testLen * (pt4.y - pt3.y);
							p.y = pt4.y + testLen * (pt4.z - pt3.z);
							tw = Model.calc2D.Point_inContour_2D_ZY(p, k, kk);
						}
						
				        // An inside probe gives -1 for orientation 1 and +1 otherwise; an outside
				        // probe gives the opposite.
				        if (tw == true)
				        {
				        	if (i == 1)
				        	{
				        		Model.objED[k].normDirection = -1;
				        	}
				        	else
				        	{
				        		Model.objED[k].normDirection = +1;
				        	}
				        }
				        else
				        {
				        	if (i == 1)
				        	{
				        		Model.objED[k].normDirection = +1;
				        	}
				        	else
				        	{
				        		Model.objED[k].normDirection = -1;
				        	}
				        }
						break;
				}
				k = Model.objED[k].nextElemIdx;
			}
		}
		
		
		/// <summary>
		/// Counts pairs of in-use elements with the same type and length whose points match one by
		/// one in x and y within the preference tolerance (floor 1e-7); z is ignored. Three
		/// identical elements count as three pairs, and nothing is changed.
		/// </summary>
		public int CountAllIdenticalElements()
		{
			int i, j, k;
			int anzCpy = 0;
			int dIdx1, dIdx2;
			bool found = false;
			double toleranz = Model.Pref_groupToleranceValue;
			if (toleranz < 1e-7)
			{
				toleranz = 1e-7;
			}
			
			// Needs at least two elements at indexes 1..lastobjED.
			if (Model.lastobjED > 1)
			{
				for (i = 1; i < Model.lastobjED; i++)
				{
					if (Model.objED[i].inUse == true)
					{
						dIdx1 = Model.objED[i].pDataIdx;
						j = Model.objED[i].elemLength;
						for (k = i + 1; k <= Model.lastobjED; k++)
						{
						    if (Model.objED[k].inUse == true)
						    {
						        if (Model.objED[i].elemType == Model.objED[k].elemType)
						        {
						            if (Model.objED[i].elemLength == Model.objED[k].elemLength)
						            {
						            	found = false;
						            	dIdx2 = Model.objED[k].pDataIdx;
						            	// found means a differing point was seen; the loop stops
						            	// at the first difference.
						            	for (int n = 0; n < j && found == false; n++)
						            	{
						            		if (Math.Abs(Model.pData[dIdx1+n].x - Model.pData[dIdx2+n].x) > toleranz ||
						            		    Math.Abs(Model.pData[dIdx1+n].y - Model.pData[dIdx2+n].y) > toleranz)
						            		{
						            			found = true;
						            		}
						            	}
						            	
						            	if (found == false)
						            	{
						            		anzCpy++;
						            	}
						            }
						        }
						    }
						}
					}
				}
			}
			return anzCpy;
		}
		
		/// <summary>
		/// Marks degenerate elements as unused and returns how many: lines whose endpoints lie
		/// within 1e-6 in xy, arcs whose centre and start or start and end coincide within 1e-6,
		/// and circles with a radius below 1e-6. Their points keep inUse true in pData. Runs only
		/// when lastobjED is above 1.
		/// </summary>
		public int RemoveAllWrongElements()
		{
			int i;
			int pDataIdx;
			int anzCpy = 0;
			double toleranz = 1e-6;

			ext3D ePt1, ePt2, ePt3;
			if (Model.lastobjED > 1)
			{
				for (i = 1; i <= Model.lastobjED; i++)
				{
					if (Model.objED[i].inUse == true)
					{
						switch(Model.objED[i].elemType)
						{
							case elementType.LINE:
								pDataIdx = Model.objED[i].pDataIdx;
								ePt1 = Model.pData[pDataIdx];
								ePt2 = Model.pData[pDataIdx + 1];
								// z is zeroed on the local copies only, so the test works in the
								// xy plane.
								ePt1.z = 0.0;
								ePt2.z = 0.0;
								if (Model.calc3D.Distance_Point_Point(ePt1, ePt2) < toleranz)
								{
									Model.objED[i].inUse = false;
									anzCpy++;
								}
								break;

							case elementType.ARC:
							case elementType.ARC2:
								pDataIdx = Model.objED[i].pDataIdx;
								ePt1 = Model.pData[pDataIdx];
								ePt2 = Model.pData[pDataIdx + 1];
								ePt3 = Model.pData[pDataIdx + 2];
								ePt1.z = 0.0;
								ePt2.z = 0.0;
								ePt3.z = 0.0;
								if (Model.calc3D.Distance_Point_Point(ePt1, ePt2) < toleranz)
								{
									Model.objED[i].inUse = false;
									anzCpy++;
								}
								else if (Model.calc3D.Distance_Point_Point(ePt2, ePt3) < toleranz)
								{
									Model.objED[i].inUse = false;
									anzCpy++;
								}
								break;
								
							case elementType.CIRCLE:
								pDataIdx = Model.objED[i].pDataIdx;
								if (Math.Abs(Model.pData[pDataIdx + 2].x) < toleranz)
								{
									Model.objED[i].inUse = false;
									anzCpy++;
								}
								break;
						}
					}
				}
			}
			return anzCpy;
		}
		
		
		/// <summary>
		/// Same comparison as CountAllIdenticalElements, but each later duplicate is marked unused
		/// and then skipped as a reference: with elements 2, 5 and 7 identical, element 2 removes 5
		/// and 7 and the result is 2. The earliest copy always stays.
		/// </summary>
		public int RemoveAllIdenticalElements()
		{
			int i, j, k;
			int anzCpy = 0;
			int dIdx1, dIdx2;
			bool found = false;
			double toleranz = Model.Pref_groupToleranceValue;
			if (toleranz < 1e-7)
			{
				toleranz = 1e-7;
			}
			
			if (Model.lastobjED > 1)
			{
				for (i = 1; i < Model.lastobjED; i++)
				{
					if (Model.objED[i].inUse == true)
					{
						dIdx1 = Model.objED[i].pDataIdx;
						j = Model.objED[i].elemLength;
						for (k = i + 1; k <= Model.lastobjED; k++)
						{
						    if (Model.objED[k].inUse == true)
						    {
						        if (Model.objED[i].elemType == Model.objED[k].elemType)
						        {
						            if (Model.objED[i].elemLength == Model.objED[k].elemLength)
						            {
						            	found = false;
						            	dIdx2 = Model.objED[k].pDataIdx;
						            	for (int n = 0; n < j && found == false; n++)
						            	{
						            		if (Math.Abs(Model.pData[dIdx1+n].x - Model.pData[dIdx2+n].x) > toleranz ||
						            		    Math.Abs(Model.pData[dIdx1+n].y - Model.pData[dIdx2+n].y) > toleranz)
						            		{
						            			found = true;
						            		}
						            	}
						            	
						            	if (found == false)
						            	{
						            		Model.objED[k].inUse = false;
						            		anzCpy++;
						            	}
						            }
						        }
						    }
						}
					}
				}
			}
			return anzCpy;
		}
		
		/// <summary>
		/// Copies sLen consecutive list entries starting at eIdx and links the copies into one
		/// chain in that order, returning the first copy's index; eIdx of 0 or less, or sLen 0,
		/// returns 0. The links take k-1 as the previous copy, which holds because copy appends
		/// each new element at the end.
		/// </summary>
		public int copyCrosssection(int eIdx, int sLen)
		{
			int i, k, k0;
			k = 0;
			k0 = 0;
			if (eIdx > 0)
			{
				for (i = 0; i < sLen; i++)
				{
					if (k == 0)
					{
						k = Model.objED[eIdx+i].copy();
						k0 = k;
						Model.objED[k].prevElemIdx = 0;
					    Model.objED[k].nextElemIdx = 0;
					}
					else
					{
						k = Model.objED[eIdx+i].copy();
						Model.objED[k-1].nextElemIdx = k;
					    Model.objED[k].prevElemIdx = k-1;
						Model.objED[k].nextElemIdx = 0;
					}
				}
			}
			return k0; // Index of new 1st element
		}
	}
}
