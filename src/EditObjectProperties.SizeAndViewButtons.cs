/*
 * Event handlers for the object properties dialog that edit the object stored at Model.objM[0]:
 * they toggle automatic moment-of-inertia calculation, flip the grid surface orientation of the
 * selected object, switch between front and side views, and apply the Z-size and radius text
 * fields. Each entered size is parsed, made positive with Math.Abs and multiplied by the
 * unit-system factor before it is written into primData. Prism-type shapes also move their stored
 * cross-section points or contours so that the shape stays centred on z = 0. After a size change,
 * volume and mass are recomputed from the new geometry.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class EditObjectProperties : Form
    {
		// setup material list

        private static string[] material_Text = new string[10];

		private static bool msgDone = false;
		
		/// <summary>
		/// Shared by every dialog instance because it is static; the view buttons set it to 1
		/// (front) or 2 (side) and then call Refresh, so the repaint uses the new value.
		/// </summary>
		private static int activeView = 1;

        private void check_AutoMOF_CheckedChanged(object sender, EventArgs e)
        {
            // Skips all work while setupAllVar_active is set, so CheckedChanged events raised
            // while the fields are being filled are ignored.
            if (!setupAllVar_active)
            {
                if(check_AutoMOF.Checked)
                {
					Model.objM[0].tta_AutoCalc = true;
					fld_ttm_x.Enabled = false;
					fld_ttm_y.Enabled = false;
					fld_ttm_z.Enabled = false;
					// The inertia is computed before setupAllVariables runs, so the disabled
					// fields show the calculated values.
					Model.objM[0].setMomentOfInertia();
					setupAllVariables();
				}
                else
                {
					Model.objM[0].tta_AutoCalc = false;
					fld_ttm_x.Enabled = true;
					fld_ttm_y.Enabled = true;
					fld_ttm_z.Enabled = true;
				}
            }
        }

		private void btn_InsideOutside_Click(object sender, EventArgs e)
		{
			// get confirmation
			DialogResult dr1 = MessageBox.Show("do you really want to change the orientation of the grid surface (Inside/Outside)?)", "sonar",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr1 == DialogResult.Yes)
			{
				// The grid is found through the selected object's gridDataIdx, not through object
				// 0 as the size handlers use.
				int objIdx = Model.selectedObj;
				int gridIdx = Model.objM[objIdx].gridDataIdx;
				Model.objGD[gridIdx].ChangeSurfaceOrientation();
				Refresh();
			}
		}

		private void btn_FrontView_Click(object sender, EventArgs e)
		{
			activeView = 1;
			Refresh();
		}

		private void btn_SideView_Click(object sender, EventArgs e)
		{
			activeView = 2;
			Refresh();
		}

		private void fld_sizeZ_Leave_1(object sender, EventArgs e)
		{
			double v1;
			double systemFactor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

			// If the text does not parse, the stored size stays unchanged; an input of -2 with a
			// factor of 1 is stored as 2.
			if (double.TryParse(fld_sizeZ.Text, out v1))
			{
				double value1 = systemFactor * Math.Abs(v1);
				Model.objM[0].primData.size.z = value1;
			}
		}

		private void update_fld_sizeZ_information()
        {
            ext3D pnt;
			double v1;
			double V_inObj;
			double systemFactor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            
            primitiveType pType = Model.objM[0].primType;
			double newPrismSizeZ;
			int i, j, e, len;
			
            switch (pType)
			{
				case primitiveType.CYLINDER:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						// Top and base are placed symmetrically around z = 0; for example, a
						// height of 4 gives a top at 2 and a base at -2.
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
					}
					break;
					
				case primitiveType.CYLINDER_BEVELLED:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
					}
					break;
					
				case primitiveType.TUBE:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
					}
					break;

				case primitiveType.PRISM:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
						// objSize becomes the length of the size diagonal; for example, sizes 3, 4
						// and 12 give 13.
						Model.objM[0].objSize = Math.Sqrt(
							Model.objM[0].primData.size.x * Model.objM[0].primData.size.x + 
							Model.objM[0].primData.size.y * Model.objM[0].primData.size.y + 
							Model.objM[0].primData.size.z * Model.objM[0].primData.size.z );						
						
						// The element at crossSectionIdx moves down by half the height change, and
						// the element right after it (e++) moves up by the same amount. With
						// oldSizeZ = 2 and a new height of 4, the lower points move by -1 and the
						// upper points by +1.
						e = Model.objM[0].primData.crossSectionIdx;
						len = Model.objED[e].elemLength;
						int pStart = Model.objED[e].pDataIdx;
						for (i = 0; i < len; i++)
						{
							pnt = Model.pData[pStart + i];
							pnt.z = pnt.z - 0.5 * (newPrismSizeZ - oldSizeZ);
							// The edited point is written back into pData, so the moved coordinate
							// is kept in the model.
							Model.pData[pStart + i] = pnt;
						}
						
						e++;
						len = Model.objED[e].elemLength;
						pStart = Model.objED[e].pDataIdx;
						for (i = 0; i < len; i++)
						{
							pnt = Model.pData[pStart + i];
							pnt.z = pnt.z + 0.5 * (newPrismSizeZ - oldSizeZ);
							Model.pData[pStart + i] = pnt;
						}
					}
					break;
					
				case primitiveType.TUBE_SEGMENT:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
					}
					break;
					
				case primitiveType.PRISM_QUAD_STRIP:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
						Model.objM[0].objSize = Math.Sqrt(
							Model.objM[0].primData.size.x * Model.objM[0].primData.size.x + 
							Model.objM[0].primData.size.y * Model.objM[0].primData.size.y + 
							Model.objM[0].primData.size.z * Model.objM[0].primData.size.z );						
						
						e = Model.objM[0].primData.crossSectionIdx;
						len = Model.objED[e].elemLength;
						int pStart = Model.objED[e].pDataIdx;
						for (i = 0; i < len; i++)
						{
							pnt = Model.pData[pStart + i];
							pnt.z = pnt.z - 0.5 * (newPrismSizeZ - oldSizeZ);
							Model.pData[pStart + i] = pnt;
						}
						
						e++;
						len = Model.objED[e].elemLength;
						pStart = Model.objED[e].pDataIdx;
						for (i = 0; i < len; i++)
						{
							pnt = Model.pData[pStart + i];
							pnt.z = pnt.z + 0.5 * (newPrismSizeZ - oldSizeZ);
							Model.pData[pStart + i] = pnt;
						}
					}
					break;

				case primitiveType.PRISM_LINE_ARC:
					if (double.TryParse(fld_sizeZ.Text, out v1))
					{
						newPrismSizeZ = systemFactor * Math.Abs(v1);
						Model.objM[0].primData.size.z = newPrismSizeZ;
						Model.objM[0].primData.topPt.z = 0.5 * newPrismSizeZ;
						Model.objM[0].primData.basisPt.z = -0.5 * newPrismSizeZ;
						
						// Walks the contour chain two entries at a time: the first entry of each
						// pair is shifted by +half the change and the next by -half. The walk ends
						// once the index is 0 or less.
						j = Model.objM[0].primData.contourDataIdx;
						while (j > 0)
						{
							Model.objCD[j].shift(0.0, 0.0, 0.5 * (newPrismSizeZ - oldSizeZ));
							j = Model.objCD[j].nextContour;
							Model.objCD[j].shift(0.0, 0.0, -0.5 * (newPrismSizeZ - oldSizeZ));
							j = Model.objCD[j].nextContour;
						}
					}
					break;

				default:  
					break;
			}
            // Runs for every primitive type, including ones the switch does not handle. Mass is
            // the new volume times ro.
            V_inObj = Model.fctGeneral.getObjVolume(0);
            Model.objM[0].V = V_inObj;
            Model.objM[0].M = V_inObj * Model.objM[0].ro;
        }
		
		private void fld_R_Leave(object sender, EventArgs e)
		{
			double v1, V_inObj, value1;
			double systemFactor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			
			double objCurSize = Model.objM[0].objSize;
			primitiveType pType = Model.objM[0].primType;
			switch (pType)
			{
				// Only a sphere takes its radius from this field and stores it in objSize. For any
				// other type the field is ignored, but volume and mass are still recomputed.
				case primitiveType.SPHERE:
					if (double.TryParse(fld_R.Text, out v1))
					{
						value1 = systemFactor * Math.Abs(v1);
						Model.objM[0].objSize = value1;
					}
					break;
				default:
					break;
			}
            V_inObj = Model.fctGeneral.getObjVolume(0);
            Model.objM[0].V = V_inObj;
            Model.objM[0].M = V_inObj * Model.objM[0].ro;
		}
    }
}
