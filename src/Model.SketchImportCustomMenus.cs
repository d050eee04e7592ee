/*
 * Menu, toolbar and timer handlers of the main model window. Most of them open modal wizards or
 * dialogs, or edit the shared static tables directly: sketch elements in objED with their points
 * in pData, microbes in objM and links in objK. The sketch handlers read the picks held in
 * ptSelectionBuffer, append a new ElemData with the next elemDataID and set lastobjED to its
 * index. They then mirror the change in the ObjectTool tree when that tool is active and call
 * UpdateAllViews. The tables are walked from index 1 up to their last* counter, so these loops
 * skip entry 0, and entry 0 serves as the receiver for several bulk operations. The zoom and
 * edit-mode handlers change the per-view scale or activeOperation and refresh the status bar
 * through setStatusBarInfo.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class Model
    {

        //------------------------------------------------------------------------------------------
        // Custom functions brief:        
        //------------------------------------------------------------------------------------------
        //menuModule_Fabric_newYarn_Click()                                       // 1st fabric wizard: new yarn
        //menuModule_Fabric_newFabric_Click()                                             //Interface: creating a new fabric with using 2nd fabric wizard
        //menuModule_Fabric_newYarn_BlockModel_Click()                           //Interface: creating a new block model with using 3nd fabric wizard 

        //menuConstruction_NewLitzen_EndFixed_Click()                         //Interface: spatially fixes all microbe/wire endings
        //menuConstruction_NewWire_Pref_Click()                    //Interface: Corections for CreateNewWire
        //menuConstruction_Cable_EnhanceResolution_Click()                      //Interface: enhance the number of points of a polyline

        //menuSketch_Transform_Arc2Circle_Click()                      //transform an arc into a circle, using its mid-point as circle center
        //menuSketch_Count_identicalElements_Click()            // count all identical elements of all element spaces
        //menuSketch_Remove_AllIdenticalElements_Click() // remove all identical elements of all element spaces
        //menuSketch_Remove_AllWrongDefElements_Click()    // remove all wrongly defined elements of all element spaces
        //menuSketch_Create_Point_Selection_Click()       // create point from point selection of 'end point'
        //menuSketch_Create_Line_EndEnd_Click()            // create line element from 'end-end' selection
        //menuSketch_Create_Arc_CtrStartEnd_Click()        // create arc from 'ctr-start-end' selection
        //menuSketch_Create_Circle_Ctr_Pt_Click()          // create circle from 'ctr-end' selection
        //menuSketch_Shift_Origin_Click()                  // shift the origin of a element space to the previously selected element point

        //menuImport_ImportDXF_Click()                          //Interface: Import of DXF-data
        //menuImport_ImportPolyline_Click()                     //Interface: Import of Polyline-data
        //menuImport_ImportGrid_Click()                     //Interface: Import of Grid-data
        //menuImport_ExportGrid_Click()                     //Interface: Export of Grid-data

        //menuCtrlSystems_PointCurve_Click()              //Interface: link an external curve system (act12) with a specific microbe 
        //menuCtrlSystems_externalPointCurve_Click()      //Interface: link an external curve system (act16) with a specific microbe

        //menuCustom_Sweep_Click()                        //Interface: dialog for the parameters of microbe movement using 3D super-object functions
        //menuCustom_Norlabex_CreateFibres_Click() 
        //menuCustom_Norlabex_LinkFibres_Click()                
        //menuCustom_RebuildObjectTool_Click() 
        //menuCustom_Cuboid2Polyeder_Click()
        //menuCustom_CutPolyederByPlane_Click() 
        //projSAGsetSomeiActRulesToolStripMenuItem_Click() 
        
        //timer_drawIntervall_Tick()

        //frmchild_Paint()                          // not used for the moment
        //menuConstruction_NewWire_DoubleHelix_Click()  //Interface: two wires clockwisely and counterclockwisely twisted to a helix
        //------------------------------------------------------------------------------------------



        //---------------------------01-----------------------------------
        private void menuModule_Fabric_newYarn_Click(object sender, EventArgs e)
        {
        }

        //---------------------------01-----------------------------------
        private void menuModule_Fabric_newFabric_Click(object sender, EventArgs e)
        {
            // Opens the fabric wizard modally; the handler resumes only after the dialog closes
            // and reads nothing back from it.
            CreateDrahtGewebe frmTemp = new CreateDrahtGewebe();
            frmTemp.ShowDialog();
        }

        //---------------------------03-----------------------------------
        private void menuModule_Fabric_newYarn_BlockModel_Click(object sender, EventArgs e)
        {
            // The block-model wizard is opened in Mode.CREATE_MODE, the same mode the filament
            // wizard below receives.
            CreateYarnBlockModel frmTemp = new CreateYarnBlockModel(Mode.CREATE_MODE);
            frmTemp.ShowDialog();
        }



        //---------------------------04-----------------------------------
        private void menuModule_Fabric_newYarn_FilamentModel_Click(object sender, EventArgs e)
        {
            // Opened modally like the other wizards; any yarn it produces is built by the dialog
            // itself.
            CreateYarn frmTemp = new CreateYarn(Mode.CREATE_MODE);
            frmTemp.ShowDialog();
        }



        //---------------------------05-----------------------------------
        private void menuConstruction_NewLitzen_EndFixed_Click(object sender, EventArgs e)
        {
            DialogResult ret;
            // A confirmation comes first because FixInSpace_AllWireEnd changes every matching
            // microbe at once; any answer but Yes leaves the model untouched.
            ret = MessageBox.Show("do you really want to spacially fix all wire-endings?", "sonar", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes)
            {
                // The count returned by FixInSpace_AllWireEnd is discarded, so the user is not
                // told how many endings were fixed.
                Model.FixInSpace_AllWireEnd();
            }
        }




        //---------------------------06-----------------------------------
        private void menuConstruction_NewWire_Pref_Click(object sender, EventArgs e)
        {
            // Opens the corrections dialog modally; nothing is read back here.
            EditCableCorrections frmTemp = new EditCableCorrections();
            frmTemp.ShowDialog();
        }



        //---------------------------07-----------------------------------
        private void menuConstruction_Cable_EnhanceResolution_Click(object sender, EventArgs e)
        {
            // Opens the resolution dialog modally; any change to a polyline is made inside the
            // dialog.
            EditCableResolution frmTemp = new EditCableResolution();
            frmTemp.ShowDialog();
        }



        //-------------------------------08-----------------------------------
        private void menuSketch_Transform_Arc2Circle_Click(object sender, EventArgs e)
        {
            DialogResult ret;
            // A selectedElem of 0 or less counts as no selection, so objED entry 0 is never
            // treated as a picked element.
            if (selectedElem <= 0)
            {
                ret = MessageBox.Show("please select an 'ARC' prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            elementType elemType;
            int pIdx;
            double x1, y1, x2, y2, radius;

            // Only ARC and ARC2 are accepted; any other type falls to the else branch and repeats
            // the selection hint.
            elemType = objED[selectedElem].elemType;
            if ((elemType == elementType.ARC) | (elemType == elementType.ARC2))
            {
                ret = MessageBox.Show("do you want to transform the selcted Arc to a circle?", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.OK)
                {
                    // The arc's points sit consecutively in pData starting at pDataIdx. The first
                    // stored point becomes the circle center, and its distance to the second
                    // stored point sets the radius.
                    pIdx = objED[selectedElem].pDataIdx;
                    x1 = pData[pIdx].x;
                    y1 = pData[pIdx].y;
                    x2 = pData[pIdx + 1].x;
                    y2 = pData[pIdx + 1].y;
                    // Example: a first point (2, 1) and a second point (5, 5) give sqrt(9 + 16) =
                    // 5. Only x and y enter the distance, and the circle is placed at z = 0.
                    radius = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));

                    // elemDataID += 1 raises the shared counter before its new value is passed, so
                    // each created element gets a fresh id; lastobjED then points at the appended
                    // entry.
                    objED.Add(new ElemData(elemDataID += 1));
                    lastobjED = objED.Count - 1;
                    // The three values after the center z form the normal (0, 0, 1), so the circle
                    // lies in the xy plane.
                    objED[lastobjED].setupNewCircle(x1, y1, 0.0, 0.0, 0.0, 1.0, radius);

                    // The arc is only flagged unused, not removed, so the indices of all other
                    // objED entries stay where they were.
                    objED[selectedElem].inUse = false;
                    if (ObjectTool.Active)
                    {
                        // The tree view is kept in step only while the object tool is open: the
                        // arc's node is deleted and a CIRCLE node is added for the newly appended
                        // element.
                        ObjectTool.treeView1_DeleteElement(selectedElem);
                        ObjectTool.treeView1_AddElement("CIRCLE");
                    }

                    // On Cancel the method falls through with no change and no further message.
                    Model.UpdateAllViews();
                    return;
                }
            }
            else
            {
                ret = MessageBox.Show("please select an 'ARC' prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        //-------------------------------10-----------------------------------
        private void menuSketch_Count_identicalElements_Click(object sender, EventArgs e)
        {
            // The count comes from the method called on objED entry 0; nothing is modified and the
            // views are not refreshed.
            MessageBox.Show(objED[0].CountAllIdenticalElements().ToString() + " identical elements were found", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        //-------------------------------11-----------------------------------
        private void menuSketch_Remove_AllIdenticalElements_Click(object sender, EventArgs e)
        {
            // Unlike the handler below, this one neither redraws the views nor rebuilds the object
            // tool tree after removing elements.
            MessageBox.Show(objED[0].RemoveAllIdenticalElements().ToString() + " identical elements were removed", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        //-------------------------------12-----------------------------------
        private void menuSketch_Remove_AllWrongDefElements_Click(object sender, EventArgs e)
        {
            MessageBox.Show(objED[0].RemoveAllWrongElements().ToString() + " wrongly defined elements were removed", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The redraw and the element tree rebuild follow the removal so that the displays
            // match the reduced element table.
            UpdateAllViews();
            ObjectTool.treeView1_setupElementStructure();
        }



        //-------------------------------13-----------------------------------
        private void menuSketch_Create_Point_Selection_Click(object sender, EventArgs e)
        {
            // newPoint starts at the origin, but it is used only when one of the cases below sets
            // foundIt.
            ext3D newPoint = new ext3D();
            newPoint.x = newPoint.y = newPoint.z = 0;

            int pIdx;
            int elemNr;
            int pointNr;
            bool foundIt = false;
            ext3D p1;
            ext3D p2;

            // Only entry 0 of the selection buffer is read, and it must be an element-point pick;
            // pTyp1 then chooses how the coordinate is obtained.
            if (ptSelectionBuffer[0].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER)
            {
                switch (ptSelectionBuffer[0].pTyp1)
                {
                    // For pTyp1 == 2 the result is the midpoint of the segment from point pNr1 to
                    // the following point. pNr1 counts from 1, hence the - 1. Example: with pNr1 =
                    // 1 and stored points (0, 0, 0) and (4, 2, 6), the result is (2, 1, 3).
                    case (2):
                        elemNr = ptSelectionBuffer[0].eNr1;
                        pIdx = objED[elemNr].pDataIdx;
                        pointNr = ptSelectionBuffer[0].pNr1;
                        p1 = pData[pIdx + pointNr - 1];
                        p2 = pData[pIdx + pointNr];
                        newPoint.x = 0.5 * (p1.x + p2.x);
                        newPoint.y = 0.5 * (p1.y + p2.y);
                        newPoint.z = 0.5 * (p1.z + p2.z);
                        foundIt = true;
                        break;
                    // For pTyp1 == 1 the picked point is taken as it is stored, including its z
                    // coordinate.
                    case (1):
                        elemNr = ptSelectionBuffer[0].eNr1;
                        pIdx = objED[elemNr].pDataIdx;
                        pointNr = ptSelectionBuffer[0].pNr1;
                        newPoint = pData[pIdx + pointNr - 1];
                        foundIt = true;
                        break;
                    // For pTyp1 == 3 the coordinate stored in the buffer entry itself is used,
                    // without looking up pData.
                    case (3):
                        newPoint = ptSelectionBuffer[0].pt;
                        foundIt = true;
                        break;
                }
            }
            // Any other zeigerType or pTyp1 value ends here with a hint and no change.
            if (foundIt == false)
            {
                MessageBox.Show("please select a point prior calling this function\n(ENDPOINT, CENTERPOINT, MIDPOINT)", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            objED.Add(new ElemData(elemDataID += 1));
            lastobjED = objED.Count - 1;
            // Unlike the line and circle creators, the new point keeps its z value.
            objED[lastobjED].setupNewPoint(newPoint.x, newPoint.y, newPoint.z);

            // The tree label is taken from the new element's own elemType rather than from a fixed
            // string.
            if (ObjectTool.Active) ObjectTool.treeView1_AddElement(objED[lastobjED].elemType.ToString());

            // The selection is cleared so that the next command does not start with the old picks.
            DeselectAll();
            UpdateAllViews();

        }



        //-------------------------------14-----------------------------------
        private void menuSketch_Create_Line_EndEnd_Click(object sender, EventArgs e)
        {

            // Entries 0 and 1 must both be element-point picks; otherwise the method returns
            // silently, with no message.
            if ((ptSelectionBuffer[0].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER) && (ptSelectionBuffer[1].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER))
            {
                int pNrZeiger1, pNrZeiger2, elemNrZeiger1, elemNrZeiger2, i1, i2;
                int pTyp1, pTyp2;
                double x1, y1, x2, y2;
                elemNrZeiger1 = ptSelectionBuffer[0].eNr1;
                elemNrZeiger2 = ptSelectionBuffer[1].eNr1;
                i1 = objED[elemNrZeiger1].pDataIdx;
                i2 = objED[elemNrZeiger2].pDataIdx;
                pNrZeiger1 = ptSelectionBuffer[0].pNr1;
                pNrZeiger2 = ptSelectionBuffer[1].pNr1;
                pTyp1 = ptSelectionBuffer[0].pTyp1;
                pTyp2 = ptSelectionBuffer[1].pTyp1;

                // Each end is resolved the same way. pTyp1 == 2 takes the midpoint between point
                // pNr1 and the next point; any other value takes point pNr1 itself, which is
                // 1-based.
                if (pTyp1 == 2)
                {
                    x1 = 0.5 * (pData[i1 + pNrZeiger1 - 1].x + pData[i1 + pNrZeiger1].x);
                    y1 = 0.5 * (pData[i1 + pNrZeiger1 - 1].y + pData[i1 + pNrZeiger1].y);
                }
                else
                {
                    x1 = pData[i1 + pNrZeiger1 - 1].x;
                    y1 = pData[i1 + pNrZeiger1 - 1].y;
                }
                if (pTyp2 == 2)
                {
                    x2 = 0.5 * (pData[i2 + pNrZeiger2 - 1].x + pData[i2 + pNrZeiger2].x);
                    y2 = 0.5 * (pData[i2 + pNrZeiger2 - 1].y + pData[i2 + pNrZeiger2].y);
                }
                else
                {
                    x2 = pData[i2 + pNrZeiger2 - 1].x;
                    y2 = pData[i2 + pNrZeiger2 - 1].y;
                }

                // Entry 0 becomes the line's start and entry 1 its end. Both z values are set to
                // 0.0, so picks on raised points land on z = 0. Unlike the point creator, this
                // method does not clear the selection afterwards.
                objED.Add(new ElemData(elemDataID += 1));
                lastobjED = objED.Count - 1;
                objED[lastobjED].setupNewLine(x1, y1, 0.0, x2, y2, 0.0);
                if (ObjectTool.Active) ObjectTool.treeView1_AddElement("LINE");
                UpdateAllViews();
            }
        }



        //-------------------------------15-----------------------------------
        private void menuSketch_Create_Arc_CtrStartEnd_Click(object sender, EventArgs e)
        {
            int elemNrZeiger1, elemNrZeiger2, elemNrZeiger3, i1, i2, i3;
            int pNrZeiger1, pNrZeiger2, pNrZeiger3;
            double x1, y1, x2, y2, x3, y3;
            // Only pTyp1 of entry 0 is checked. For values 1 to 6 the arc is built; for any other
            // value nothing happens and no message is shown.
            switch (ptSelectionBuffer[0].pTyp1)
            {
                case (1):
                case (2):
                case (3):
                case (4):
                case (5):
                case (6):
                    elemNrZeiger1 = ptSelectionBuffer[2].eNr1;
                    elemNrZeiger2 = ptSelectionBuffer[1].eNr1;
                    elemNrZeiger3 = ptSelectionBuffer[0].eNr1;

                    i1 = objED[elemNrZeiger1].pDataIdx;
                    i2 = objED[elemNrZeiger2].pDataIdx;
                    i3 = objED[elemNrZeiger3].pDataIdx;

                    pNrZeiger1 = ptSelectionBuffer[2].pNr1;
                    pNrZeiger2 = ptSelectionBuffer[1].pNr1;
                    pNrZeiger3 = ptSelectionBuffer[0].pNr1;

                    // The coordinates come from the pt stored in each buffer entry, not from
                    // pData. Entry 2 supplies the first point passed to setupNewArc, entry 1 the
                    // second and entry 0 the third.
                    x1 = ptSelectionBuffer[2].pt.x;
                    y1 = ptSelectionBuffer[2].pt.y;
                    x2 = ptSelectionBuffer[1].pt.x;
                    y2 = ptSelectionBuffer[1].pt.y;
                    x3 = ptSelectionBuffer[0].pt.x;
                    y3 = ptSelectionBuffer[0].pt.y;

                    objED.Add(new ElemData(elemDataID += 1));
                    lastobjED = objED.Count - 1;
                    // All three z values are 0.0, and the final argument passed is 1.
                    objED[lastobjED].setupNewArc(x1, y1, 0.0, x2, y2, 0.0, x3, y3, 0.0, 1);

                    if (ObjectTool.Active) ObjectTool.treeView1_AddElement("ARC");
                    UpdateAllViews();
                    break;
            }
        }



        //-------------------------------16-----------------------------------
        private void menuSketch_Create_Circle_Ctr_Pt_Click(object sender, EventArgs e)
        {
            // Same precondition as the line creator: two element-point picks, else a silent
            // return.
            if ((ptSelectionBuffer[0].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER) && (ptSelectionBuffer[1].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER))
            {
                int elemNrZeiger1, elemNrZeiger2, i1, i2;
                int pNrZeiger1, pNrZeiger2;
                double x1, y1, x2, y2;
                elemNrZeiger1 = ptSelectionBuffer[1].eNr1;
                elemNrZeiger2 = ptSelectionBuffer[0].eNr1;
                i1 = objED[elemNrZeiger1].pDataIdx;
                i2 = objED[elemNrZeiger2].pDataIdx;
                pNrZeiger1 = ptSelectionBuffer[1].pNr1;
                pNrZeiger2 = ptSelectionBuffer[0].pNr1;

                double radius;
                // Entry 1 supplies the center and entry 0 the point on the circle; both are taken
                // from the stored pt values in the buffer.
                x1 = ptSelectionBuffer[1].pt.x;
                y1 = ptSelectionBuffer[1].pt.y;
                x2 = ptSelectionBuffer[0].pt.x;
                y2 = ptSelectionBuffer[0].pt.y;

                // Example: a center of (1, 1) and a picked point of (4, 5) give a radius of sqrt(9
                // + 16) = 5.
                radius = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));

                objED.Add(new ElemData(elemDataID += 1));
                lastobjED = objED.Count - 1;
                // The normal (0, 0, 1) and z = 0 put the circle in the xy plane, as in Arc2Circle.
                objED[lastobjED].setupNewCircle(x1, y1, 0.0, 0.0, 0.0, 1.0, radius);
                if (ObjectTool.Active) ObjectTool.treeView1_AddElement("CIRCLE");
                UpdateAllViews();
            }
        }



        //-------------------------------17-----------------------------------
        private void menuSketch_Shift_Origin_Click(object sender, EventArgs e)
        {
            ext3D pt = new ext3D();
            pt.x = pt.y = pt.z = 0;
            // Only entry 0 is read; without an element-point pick, the hint at the end is shown.
            if ((ptSelectionBuffer[0].zeigerType == zeigerType.ELEMENT_POINT_ZEIGER))
            {
                int j, i1, pIdx, nPts;
                int elemNrZeiger1;
                double xs, ys, zs;
                elemNrZeiger1 = ptSelectionBuffer[0].eNr1;

                pIdx = objED[elemNrZeiger1].pDataIdx;
                // The new origin is taken from the picked point number of the selected element (the
                // segment midpoint for pTyp1 == 2); zs stays 0.0, so only x and y are shifted and z is
                // left unchanged.
                int pNr = ptSelectionBuffer[0].pNr1;
                if (ptSelectionBuffer[0].pTyp1 == 2)
                {
                    xs = 0.5 * (pData[pIdx + pNr - 1].x + pData[pIdx + pNr].x);
                    ys = 0.5 * (pData[pIdx + pNr - 1].y + pData[pIdx + pNr].y);
                }
                else
                {
                    xs = pData[pIdx + pNr - 1].x;
                    ys = pData[pIdx + pNr - 1].y;
                }
                zs = 0.0;

                // Every objED entry from 1 to lastobjED is shifted by (xs, ys) without checking
                // its inUse flag; entry 0 is not touched.
                for (int i = 1; i <= lastobjED; i++)
                {
                    // Each element's points start at pDataIdx, and the element type decides how
                    // many of them move.
                    i1 = objED[i].pDataIdx;
                    nPts = objED[i].elemLength;

                    switch (objED[i].elemType)
                    {
                        // Each point is read, shifted, marked inUse and stored back into its pData
                        // slot; the same steps repeat in every case below.
                        case (elementType.POINT):
                            pt = pData[i1];
                            pt.x -= xs;
                            pt.y -= ys;
                            pt.z -= zs;
                            pt.inUse = true;
                            pData[i1] = pt;
                            break;
                        // A line moves its two stored end points.
                        case (elementType.LINE):
                            for (j = 0; j <= 1; j++)
                            {
                                pt = pData[i1 + j];
                                pt.x -= xs;
                                pt.y -= ys;
                                pt.z -= zs;
                                pt.inUse = true;
                                pData[i1 + j] = pt;
                            }
                            break;
                        // Both arc types move their three stored points.
                        case (elementType.ARC):
                        case (elementType.ARC2):
                            for (j = 0; j <= 2; j++)
                            {
                                pt = pData[i1 + j];
                                pt.x -= xs;
                                pt.y -= ys;
                                pt.z -= zs;
                                pt.inUse = true;
                                pData[i1 + j] = pt;
                            }
                            break;
                        // For a circle only the first stored point is shifted; its radius is not
                        // touched.
                        case (elementType.CIRCLE):
                            for (j = 0; j <= 0; j++)
                            {
                                pt = pData[i1 + j];
                                pt.x -= xs;
                                pt.y -= ys;
                                pt.z -= zs;
                                pt.inUse = true;
                                pData[i1 + j] = pt;
                            }
                            break;
                        // These types move all elemLength of their points. Example: with the pick
                        // at (5, 3), a polyline (5, 3), (10, 3), (10, 8) becomes (0, 0), (5, 0),
                        // (5, 5). Element types not listed here keep their coordinates.
                        case (elementType.RECTANGLE):
                        case (elementType.POLYGON):
                        case (elementType.POLYLINE):
                        case (elementType.QUAD_STRIP):
                            for (j = 0; j < nPts; j++)
                            {
                                pt = pData[i1 + j];
                                pt.x -= xs;
                                pt.y -= ys;
                                pt.z -= zs;
                                pt.inUse = true;
                                pData[i1 + j] = pt;
                            }
                            break;
                    }
                }
                // Deselecting drops the picks, whose stored coordinates no longer match the
                // shifted geometry, before the views redraw.
                DeselectAll();
                UpdateAllViews();
                return;
            }
            MessageBox.Show("please select a point prior calling this function\n(ENDPOINT, CENTERPOINT, MIDPOINT)", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        //---------------------------21-----------------------------------
        private void menuImport_ImportDXF_Click(object sender, EventArgs e)
        {
            // The import dialogs are modal, and each one performs its import itself.
            ImportDXF frmTemp = new ImportDXF();
            frmTemp.ShowDialog();
        }

        //---------------------------22-----------------------------------
        private void menuImport_ImportPolyline_Click(object sender, EventArgs e)
        {
            ImportPolyline frmTemp = new ImportPolyline();
            frmTemp.ShowDialog();
        }

        //---------------------------23-----------------------------------
        private void menuImport_ImportGrid_Click(object sender, EventArgs e)
        {
            ImportGrid frmTemp = new ImportGrid();
            frmTemp.ShowDialog();
        }

        //---------------------------24-----------------------------------
        private void menuImport_ExportGrid_Click(object sender, EventArgs e)
        {
            // A selected grid takes priority; otherwise a selected microbe qualifies only if it is
            // a GRID4 primitive. Both paths call ExportGridFile on a new, unshown ImportGrid,
            // passing the index and an empty string.
            if (selectedGrid > 0)
            {
                ImportGrid frmTemp = new ImportGrid();
                frmTemp.ExportGridFile(selectedGrid, "");
            }
            else if (selectedObj > 0 && objM[selectedObj].primType == primitiveType.GRID4)
            {
                ImportGrid frmTemp = new ImportGrid();
                frmTemp.ExportGridFile(selectedObj, "");
            }
            else { MessageBox.Show("Information: please select a grid prior calling this function"); }
        }


        //---------------------------26-----------------------------------
        private void menuCtrlSystems_PointCurve_Click(object sender, EventArgs e)
        {
            // A microbe must be selected first (selectedObj above 0); the index is not passed to
            // the dialog.
            if (Model.selectedObj > 0)
            {
                PointCurve dlg = new PointCurve();
                dlg.ShowDialog();
                return;
            }
            MessageBox.Show("please select an object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }



        //---------------------------26-----------------------------------
        private void menuCtrlSystems_externalPointCurve_Click(object sender, EventArgs e)
        {
            // Same selection rule as above, applied to the external variant.
            if (Model.selectedObj > 0)
            {
                PointCurve_External dlg = new PointCurve_External();
                dlg.ShowDialog();
                return;
            }
            MessageBox.Show("please select an object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }



        //---------------------------28-----------------------------------
        //modeless
        private void menuCustom_Sweep_Click(object sender, EventArgs e)
        {
            // Show is used rather than ShowDialog, so the handler returns at once and the sweep
            // window stays open while the main window remains usable.
            EditSweep dlgSweep = new EditSweep();
            dlgSweep.Show();
            return;
        }

        //---------------------------28-----------------------------------
        private void litzeObjektSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The false argument is passed unchanged to AutoLink_Litze_Object.
            AutoLink_Litze_Object(false);
        }

        //---------------------------28-----------------------------------
        private void viscousMaterialObjectSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoLink_ViscousMaterial_Object();
        }

        //---------------------------28-----------------------------------
        private void setAllBendingLinkTypesToTypeZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Links 1 to lastLink are scanned, and only type BEND is changed to BEND_Z. Every
            // other type stays as it is, and no redraw is requested.
            for (int i = 1; i <= lastLink; i++)
            {
                if (objK[i].lType == linkType.BEND) objK[i].lType = linkType.BEND_Z;
            }
        }



        //-----Norlabex specific functions-----------------------------------
        private void menuCustom_Norlabex_CreateFibres_Click(object sender, EventArgs e)
        {
            int supGrpStr, supGrpEnd;
            // With mode set to 3, the inclined branch below is the one taken.
            int mode = 3; //2=Longitudinal, 3=Inclined

            if (mode == 2)
            {
                // The group counter is read before and after creation, so supGrpStr and supGrpEnd
                // bracket the groups this creation added, and those groups are then linked.
                supGrpStr = lastMicrobeGroupNr;
                Model.objM[0].CreateCylinderFragmentsInVolume_Longitudinal();
                supGrpEnd = lastMicrobeGroupNr;
                Model.objM[0].LinkCylinderFragmentsInVolume(supGrpEnd, supGrpStr);
            }
            else if (mode == 3)
            {
                supGrpStr = lastMicrobeGroupNr;
                Model.objM[0].CreateCylinderFragmentsInVolume_Inclined();
                supGrpEnd = lastMicrobeGroupNr;
                // After the inclined fragments are created and DeletedObsoleteFibreFragments runs,
                // the object, link and rule trees are rebuilt to show the changed tables.
                Model.objM[0].DeletedObsoleteFibreFragments();
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupLinkStructure();
                ObjectTool.treeView1_setupiActRuleStructure();
            }
        }


        private void menuCustom_Norlabex_LinkFibres_Click(object sender, EventArgs e)
        {
            int supGrpStr, supGrpEnd;
            int mode = 3; //3 = insideCuboid
            int i;
            bool flag = false;

            // Both group numbers start at 0 and stay 0 if no matching microbe exists; the checks
            // below report that case.
            supGrpStr = 0;
            supGrpEnd = 0;
            if (lastMicrobe > 0)
            {
                // The first CYLINDER found supplies supGrpStr from its objGroupNr_S1.
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].primType == primitiveType.CYLINDER)
                    {
                        supGrpStr = objM[i].objGroupNr_S1;
                        break;
                    }
                }
                // The flag ends this loop at the first CUBOID or PRISM, whose objGroupNr_S1
                // becomes supGrpEnd.
                for (i = 1; ((i <= lastMicrobe) && (flag == false)); i++)
                {
                    if ((objM[i].primType == primitiveType.CUBOID) || (objM[i].primType == primitiveType.PRISM))
                    {
                        supGrpEnd = objM[i].objGroupNr_S1;
                        flag = true;
                    }
                }
            }

            // This check only warns, and execution continues. Example: with no microbes both
            // numbers are 0, so this message appears and is followed by the zero-number message
            // below.
            if (supGrpStr == supGrpEnd)
            {
                MessageBox.Show("error in function 'menuFunctions_ProjNorlabex_LinkFibres_Click()': both supergroups have the same number?");
            }

            if (mode == 3)
            {
                // Linking runs only when both group numbers are positive.
                if ((supGrpStr > 0) && (supGrpEnd > 0))
                {
                    objM[0].LinkCylinderFragmentsInVolume_3(supGrpStr, supGrpEnd);
                }
                else
                {
                    MessageBox.Show("error in function 'menuFunctions_ProjNorlabex_LinkFibres_Click()': one of the supergroup numbers = 0?");
                }
            }
        }


        //-----General functions-----------------------------------
        private void menuCustom_RebuildObjectTool_Click(object sender, EventArgs e)
        {
            // Delegates entirely to the object tool's rebuild.
            ObjectTool.RebuildObjectTool();
        }




        //---------------------------31-----------------------------------
        private void menuCustom_Cuboid2Polyeder_Click(object sender, EventArgs e)
        {
            // The transformation is run through objM entry 0, with the selected index passed in.
            if (selectedObj > 0)
            {
                objM[0].Transform_Cuboid2Polyeder(selectedObj);
            }
            else { MessageBox.Show("please select an object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        //---------------------------32-----------------------------------
        private void menuCustom_CutPolyederByPlane_Click(object sender, EventArgs e)
        {
            if (selectedObj <= 0)
            {
                MessageBox.Show("please select an object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The pair runs from the origin to (1, 0, 0), so the vector given to
            // DividePolyederByPlane points along x.
            PointPair normVec = new PointPair();

            normVec.pt1.x = 0.0;
            normVec.pt1.y = 0.0;
            normVec.pt1.z = 0.0;
            normVec.pt1.inUse = true;

            normVec.pt2.x = 1.0;
            normVec.pt2.y = 0.0;
            normVec.pt2.z = 0.0;
            normVec.pt2.inUse = true;


            // Unlike Cuboid2Polyeder, this call goes to the selected microbe itself, which also
            // receives its own index.
            objM[selectedObj].DividePolyederByPlane(selectedObj, normVec);
        }



        //-----SAG-Project-specific functions-----------------------------------
        private void projSAGsetSomeiActRulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int K0, i;
            DialogResult ret;


            // The preference flag gates this function; when it is off, only an information message
            // is shown.
            if (Pref_Project_SAG_setSomeiActRules == true)
            {
                ret = MessageBox.Show("do you really want to apply this SAG-specific function?", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.OK)
                {
                    // For i = 0 to 28, two blocks of four microbes are switched to NO_INTERACTION:
                    // index K0 = 3135 + 120 i with the next three, and index 3235 + 120 i with the
                    // three before it. Example: i = 1 gives 3255 to 3258 and 3352 to 3355. Because
                    // the indices are fixed, objM must reach index 3235 + 28 * 120 = 6595.
                    for (i = 0; i <= 28; i++)
                    {
                        K0 = 3135 + i * 120;
                        objM[K0].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 + 1].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 + 2].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 + 3].iActMode = interactionMode.NO_INTERACTION;

                        K0 = 3235 + i * 120;
                        objM[K0].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 - 1].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 - 2].iActMode = interactionMode.NO_INTERACTION;
                        objM[K0 - 3].iActMode = interactionMode.NO_INTERACTION;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                ret = MessageBox.Show("this custom specific function is not activated", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //---------------------------09-----------------------------------
        private void timer_drawIntervall_Tick(object sender, EventArgs e)
        {
            string unit;
            double t_s;
            // Maps the world unit to its label; any value not listed shows an empty label.
            switch (modelParam.unitWorld)
            {
                case unitSystem_length.MICROMETER:
                    unit = "µm";
                    break;
                case unitSystem_length.MILLIMETER:
                    unit = "mm";
                    break;
                case unitSystem_length.CENTIMETER:
                    unit = "cm";
                    break;
                case unitSystem_length.DECIMETER:
                    unit = "dm";
                    break;
                case unitSystem_length.METER:
                    unit = "m";
                    break;
                case unitSystem_length.KILOMETER:
                    unit = "km";
                    break;
                default:
                    unit = "";
                    break;
            }
            // The factor 1e-6 turns modelParam.t into the seconds shown; for t = 2 500 000 the bar
            // reads "Time : 2.500000 s".
            t_s = 1.0e-6 * modelParam.t;
            status_Unit.Text = "    " + "Unit : " + unit;
            status_Cycle.Text = "    " + "Cycle : " + string.Format("{0:D}", modelParam.cycleNr);
            status_Time.Text = "    " + "Time : " + string.Format("{0:F6} s", t_s);
            status_Elements.Text = "    " + "Elements : " + string.Format("{0:D}", fctGeneral.countElements());
            // Objects counts only microbes flagged inUse, whereas setStatusBarInfo shows
            // lastMicrobe.
            status_Objects.Text = "    " + "Objects : " + string.Format("{0:D}", countUsedMicrobes());
            status_Links.Text = "    " + "Links : " + string.Format("{0:D}", lastLink);
            status_iActRules.Text = "    " + "Bilateral Interaction Rules : " + string.Format("{0:D}", lastiActRule);
            // Only while Flag_Run is true is the window repainted at once, so the fields refresh
            // immediately during a run.
            if (Flag_Run == true)
            {
                status_Time.Invalidate();
                this.Refresh();
            }
        }



        //-----General functions-----------------------------------
        public int countUsedMicrobes()
        {
            int i;
            int count = 0;
            // Indices 1 to lastMicrobe are checked; with lastMicrobe at 0 the result is 0.
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].inUse == true) count += 1;
                }
            }
            return count;
        }



        //-----General functions-----------------------------------
        public void setStatusBarInfo()
        {
            string unit;
            double t_s;
            // Uses the same labels and formatting as the timer tick, but is called directly, for
            // example after zooming.
            switch (modelParam.unitWorld)
            {
                case unitSystem_length.MICROMETER:
                    unit = "µm";
                    break;
                case unitSystem_length.MILLIMETER:
                    unit = "mm";
                    break;
                case unitSystem_length.CENTIMETER:
                    unit = "cm";
                    break;
                case unitSystem_length.DECIMETER:
                    unit = "dm";
                    break;
                case unitSystem_length.METER:
                    unit = "m";
                    break;
                case unitSystem_length.KILOMETER:
                    unit = "km";
                    break;
                default:
                    unit = "";
                    break;
            }
            t_s = 1.0e-6 * modelParam.t;
            status_Unit.Text = "    " + "Unit : " + unit;
            status_Cycle.Text = "    " + "Cycle : " + string.Format("{0:D}", modelParam.cycleNr);
            status_Time.Text = "    " + "Time : " + string.Format("{0:F6} s", t_s);
            status_Elements.Text = "    " + "Elements : " + string.Format("{0:D}", fctGeneral.countElements());
            // Here Objects shows lastMicrobe, the highest index, so unused entries are included in
            // the figure.
            status_Objects.Text = "    " + "Objects : " + string.Format("{0:D}", Model.lastMicrobe);
            status_Links.Text = "    " + "Links : " + string.Format("{0:D}", lastLink);
            status_iActRules.Text = "    " + "Bilateral Interaction Rules : " + string.Format("{0:D}", lastiActRule);
        }



        //-----General functions-----------------------------------
        public static bool TestConsistency()
        {
            int i;
            double length;
            double tolerance = 1.0E-10;
            ext3D pt1, pt2;

            // Only cylinders are checked: the two points of their n1 normal vector must be at
            // least 1e-10 apart. Each failure opens its own message box, so many such microbes
            // mean many dialogs.
            for (i = 1; i <= lastMicrobe; i++)
            {
                switch (objM[i].primType)
                {
                    case (primitiveType.CYLINDER):
                        pt1 = objM[i].primData.normVector.n1.pt1;
                        pt2 = objM[i].primData.normVector.n1.pt2;
                        length = calc3D.VectorLength(pt1, pt2);
                        if (length < tolerance)
                        {
                            MessageBox.Show("error: vector with length = 0 was found (microbe Nr." + i + ")");
                        }
                        break;
                    default:
                        break;
                }
            }
            // The result is true in every case; problems are reported only through the messages.
            return true;
        }



        //-----General functions-----------------------------------
        private void frmchild_Paint(object sender, PaintEventArgs e)
        {
        }

        //-----General functions-----------------------------------
        public static void UpdateAllViews()
        {
            // Invalidate(true) on the parent of the first view window marks it and all its child
            // controls for repaint, so every view redraws. This requires viewWindow[0] to exist
            // and to have a parent.
            viewWindow[0].Parent.Invalidate(true);

            // The flag is only cleared here; the status bar text itself is not rewritten.
            if (doUpdateStatusBar == true)
            {
                doUpdateStatusBar = false;
            }
        }


        //-------------------------------32-----------------------------------
        private void ts_SelectionRect_Click(object sender, EventArgs e)
        {
            // Each of these toolbar buttons toggles. From NO_OPERATION it starts its own mode;
            // from any other mode, including another button's, it returns to NO_OPERATION, so
            // switching tools takes two clicks. status_activeOperation is reset to 0 either way.
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.SELECTION_RECT;
                status_activeOperation = 0;
            }
            else
            {
                activeOperation = activeEditOperation.NO_OPERATION;
                status_activeOperation = 0;
            }
        }



        //-------------------------------33-----------------------------------
        private void ts_SelectionRect_Link_Click(object sender, EventArgs e)
        {
            // Same toggle as the rectangle selection, for the link variant.
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.SELECTION_RECT_LINK;
                status_activeOperation = 0;
            }
            else
            {
                activeOperation = activeEditOperation.NO_OPERATION;
                status_activeOperation = 0;
            }
        }



        //-----------------------------34-----------------------------------
        private void ts_Pan_Click(object sender, EventArgs e)
        {
            // Same toggle, for panning.
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.PAN_OPERATION;
                status_activeOperation = 0;
            }
            else
            {
                activeOperation = activeEditOperation.NO_OPERATION;
                status_activeOperation = 0;
            }
        }



        //-----------------------------35-----------------------------------
        private void zoomRect_Click(object sender, EventArgs e)
        {
            // Same toggle, for zoom-to-rectangle; this one also refreshes the status bar
            // afterwards.
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.ZOOM2RECT_OPERATION;
                status_activeOperation = 0;
            }
            else
            {
                activeOperation = activeEditOperation.NO_OPERATION;
                status_activeOperation = 0;
            }
            setStatusBarInfo();
        }



        //---------------------------36-----------------------------------
        private void ts_zoomOut_Click(object sender, EventArgs e)
        {
            // Delegates to zoomOut_All, which steps every view.
            zoomOut_All();
        }



        //-----------------------------37-----------------------------------
        private void ts_zoomIn_Click(object sender, EventArgs e)
        {

            // Delegates to zoomIn_All, which steps every view.
            zoomIn_All();
        }




        //-----------------------------41-----------------------------------
        public void zoomIn_All()
        {
            unitSystem_length unitScreen;
            unitSystem_length unitWorld;
            double facScreen, facWorld;
            ScaleAndUnit tempFunc = new ScaleAndUnit();

            // The unit and factor values are read once and passed unchanged to every view.
            unitScreen = modelParam.unitScreen;
            unitWorld = modelParam.unitWorld;
            facScreen = modelParam.facScreen;
            facWorld = modelParam.facWorld;

            for (int i = 0; i <= lastViewWindow; i++)
            {
                // NextFactor with +1 steps each view's scale factor. SetParameters is then called
                // for view index i with the current units and factors and no transition, and
                // Invalidate queues the repaint. Views 0 to lastViewWindow inclusive are
                // processed.
                viewWindow[i].theViewData.scaleFactor = tempFunc.NextFactor(viewWindow[i].theViewData.scaleFactor, 1);
                tempFunc.SetParameters(i, (int)unitScreen, (int)unitWorld, facScreen, facWorld, transitionMode.noTransition);
                viewWindow[i].Invalidate();
            }
            setStatusBarInfo();

        }



        //-----------------------------42-----------------------------------
        public void zoomOut_All()
        {
            unitSystem_length unitScreen;
            unitSystem_length unitWorld;
            double facScreen, facWorld;

            ScaleAndUnit tempFunc = new ScaleAndUnit();

            unitScreen = modelParam.unitScreen;
            unitWorld = modelParam.unitWorld;
            facScreen = modelParam.facScreen;
            facWorld = modelParam.facWorld;

            for (int i = 0; i <= lastViewWindow; i++)
            {
                // Same sequence as in zoomIn_All, with -1 as the step direction for NextFactor.
                viewWindow[i].theViewData.scaleFactor = tempFunc.NextFactor(viewWindow[i].theViewData.scaleFactor, -1);
                tempFunc.SetParameters(i, (int)unitScreen, (int)unitWorld, facScreen, facWorld, transitionMode.noTransition);
                viewWindow[i].Invalidate();
            }
            setStatusBarInfo();
        }



        //-----------------------------43-----------------------------------
        public static void Beep()
        {
            // The system beep plays only when Pref_BeepActivated is set; otherwise the call does
            // nothing.
            if (Pref_BeepActivated == true)
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }



        //-----------------------------44-----------------------------------
        public static void replaceAllUmlaute()
        {
            int i;
            if (lastMicrobe > 0)
            {
                // Only the lowercase ä, ö and ü are replaced, and uppercase forms stay as they
                // are. Microbes, fixpoints and links are each walked from index 1 to their own
                // last counter.
                for (i = 1; i <= lastMicrobe; i++)
                {
                    objM[i].name = objM[i].name.Replace("ä", "ae");
                    objM[i].name = objM[i].name.Replace("ö", "oe");
                    objM[i].name = objM[i].name.Replace("ü", "ue");
                }
            }
            if (lastFixpoint > 0)
            {
                for (i = 1; i <= lastFixpoint; i++)
                {
                    objF[i].name = objF[i].name.Replace("ä", "ae");
                    objF[i].name = objF[i].name.Replace("ö", "oe");
                    objF[i].name = objF[i].name.Replace("ü", "ue");
                }
            }
            if (lastLink > 0)
            {
                for (i = 1; i <= lastLink; i++)
                {
                    objK[i].name = objK[i].name.Replace("ä", "ae");
                    objK[i].name = objK[i].name.Replace("ö", "oe");
                    objK[i].name = objK[i].name.Replace("ü", "ue");
                }
            }
        }



        //-----------------------------45-----------------------------------
        public static int countUnused_pData(int i1, int i2)
        {
            int i;
            int count = 0;
            // Both bounds are inclusive, and a reversed range yields 0. Example: (5, 7) checks
            // entries 5, 6 and 7.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (pData[i].inUse == false) count += 1;
                }
            }
            return count;
        }



        //-----------------------------46-----------------------------------
        public static int countUnused_tData(int i1, int i2)
        {
            int i;
            int count = 0;
            // Same range rule as countUnused_pData, applied to tData.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (tData[i].inUse == false) count += 1;
                }
            }
            return count;
        }



        //-----------------------------47-----------------------------------
        private void menuConstruction_NewWire_DoubleHelix_Click(object sender, EventArgs e)
        {
            // A straight axis from (0, 0, 0) to (0, 0, 10) is passed to every wire and helix
            // created below.
            ext3D startPt = new ext3D();
            startPt.x = 0.0;
            startPt.y = 0.0;
            startPt.z = 0.0;
            startPt.inUse = true;

            ext3D endPt = new ext3D();
            endPt.x = 0.0;
            endPt.y = 0.0;
            endPt.z = 10.0;
            endPt.inUse = true;

            int i, j, N1, N2, N3, N4;
            double ps1, ps2;
            double alpha1;
            double alpha2;
            double r1, r2;


            // Two parameter sets are used: (r2, N3, ps2, N4) and (r1, N1, ps1, N2). N3 is 1 and N1
            // is -1, so the two sets carry opposite signs.
            r2 = 8.78;
            N3 = 1;
            ps2 = 0.671;
            N4 = 56;
            alpha1 = 0.0;

            r1 = 3.15;
            N1 = -1;
            ps1 = 0.2;
            N2 = 20;
            alpha2 = 0.0;

            // These radius and material values are shared by every wire created below.
            double radius = 0.10;
            double Econst = 7.8;
            double friction = 2.12;
            double viscosity = 0.7;
            double R0 = 0.01;
            double Rf = 0.01;

            // One straight wire along the axis, with 60 passed as the count argument.
            Draht.CreateDrahtLine(startPt, endPt, 60, radius, Econst, friction, viscosity, R0, Rf);

            // Six helices with the r1 set, at angles alpha2 = j * π / 3, that is 0°, 60°, ...
            // 300°.
            for (j = 0; j <= 5; j++)
            {
                alpha2 = j * Math.PI / 3;
                CreateDrahtHelix.CreateWireHelix(startPt, endPt, r1, N1, ps1, N2, radius, alpha2, Econst, friction, viscosity, R0, Rf);
            }

            // For each of six r2 angles, one helix with the r2 set is created, then six double
            // helices that pair that angle with the six r1 angles. In total this makes 1 line, 6 +
            // 6 = 12 helices and 36 double helices.
            for (i = 0; i <= 5; i++)
            {
                alpha1 = i * Math.PI / 3;
                CreateDrahtHelix.CreateWireHelix(startPt, endPt, r2, N3, ps2, N4, radius, alpha1, Econst, friction, viscosity, R0, Rf);
                for (j = 0; j <= 5; j++)
                {
                    alpha2 = j * Math.PI / 3;
                    CreateDrahtHelix.CreateWireDoubleHelix(startPt, endPt, r2, N3, ps2, N4, alpha1, r1, N1, ps1, N2, alpha2, radius, Econst, friction, viscosity, R0, Rf);
                }
            }
        }


        //-----------------------------48-----------------------------------
        public static int FixInSpace_AllWireEnd()
        {
            int nr = 0;
            int i;
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    // A microbe qualifies when nk is 3, it is a CYLINDER and its objGroupNr is
                    // positive.
                    if (objM[i].nk == 3 && objM[i].primType == primitiveType.CYLINDER &&
                        objM[i].objGroupNr > 0)
                    {
                        // Each qualifying microbe is taken out of the simulation and has its u and
                        // omg vectors zeroed; the return value counts how many were changed.
                        objM[i].simMember = false;
                        objM[i].u.x = 0.0;
                        objM[i].u.y = 0.0;
                        objM[i].u.z = 0.0;
                        objM[i].omg.x = 0;
                        objM[i].omg.y = 0;
                        objM[i].omg.z = 0;
                        nr++;
                    }
                }
            }
            return nr;
        }
    }
}
