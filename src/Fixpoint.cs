using System;
using sonar;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// A fixed reference point stored in Model.objF, with Model.lastFixpoint holding the last
    /// index. It has a base point bPt, a key point kPt, and colour and visibility data.
    /// </summary>
    public class Fixpoint
    {
        public fixpointType fType;

        // Layer is the same as the maximum generation of its members
        public int fLayer;

        // Basic point: Haupt Punkt, Origin of a systen
        public ext3D bPt;

        // Key point: Origin of a microbe interaction

        public ext3D kPt;

        /// <summary>
        /// This field is not set by any method in this class.
        /// </summary>
        public ext3D f;

        // Name of fixpoint
        public String name;

        // Color of fixpoint
        public int colorIndex;
        public String colorName;
        /// <summary>
        /// These are RGB channel values from 0 to 255 plus a transparency value. Both setup and
        /// clear reset them to 128.
        /// </summary>
        public int cRed, cGreen, cBlue, cTrans;

        // Visibility of fixpoint
        public bool visible;

        // Is the fixpoint a simulation member?
        public bool simMember;

        // Selection status of a fixpoint
        public bool selected;

        // Is this data record currently in use?
        public bool inUse;

        // Unique ID
        public int fixpointID;

        // _Constructor _________________________

        public Fixpoint(int fixpointID)
        {
            this.fixpointID = fixpointID;
        }

        // __ Properties ____________________________

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        // _ Setup new fixpoint ________________________

        public bool SetupNewFixpoint()
        {
            // The defaults mark an active simulation member at layer 1, with its base point at the
            // origin and in use, and its key point unused.
            fType = fixpointType.FIXPOINT;

            fLayer = 1;
            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = true;

            kPt.x = 0;
            kPt.y = 0;
            kPt.z = 0;
            kPt.inUse = false;

            name = "Fixpoint";
            colorIndex = 0;
            colorName = "no color name";
            cRed = 128;
            cGreen = 128;
            cBlue = 128;
            cTrans = 128;
            visible = true;
            simMember = true;
            selected = false;
            inUse = true;

            return true;
        }

        // _ CreateNew_FromSelection ____________________

        public bool CreateNew_FromSelection()
        {
            int numSelected, objIdx, i;

            // Check if there is more than one selected element
            numSelected = (int)Model.CountSelectedElements();
            // Exactly one selected element is required. Zero or more than one shows a message and
            // creates nothing.
            if (numSelected == 0)
            {
                MessageBox.Show("information: there is no element selected?");
                return false;
            }
            else if (numSelected > 1)
            {
                MessageBox.Show("information: there is more than one element selected!");
                return false;
            }
            else
            {
                // Search selected element
                objIdx = 0;
                // Only raw-data elements that are selected and in use are searched, starting at
                // index 1.
                int last = Model.objED.Count - 1;
                for (i = 1; i <= last; ++i)
                    if (Model.objED[i].selected == true && Model.objED[i].inUse == true && Model.objED[i].elemUse == elementUse.RAWDATA)
                    {
                        objIdx = i; break;
                    }

                // Check if the selected element is a valid fixpoint element
                if (objIdx == 0 || Model.objED[objIdx].elemType != elementType.POINT)
                {
                    MessageBox.Show("information: the selected element is not a point!");
                    return false;
                }

            }

            // Create new loaded fixpoint
            Model.objF.Add(new Fixpoint(fixpointID = ++fixpointID));
            Model.lastFixpoint = Model.objF.Count - 1;

            // Initialize all data members as "not specified"
            Model.objF[Model.lastFixpoint].SetupNewFixpoint();

            // If object tool is opened update the treeview with a new fixpoint name
            if (ObjectTool.Active == true) ObjectTool.treeView1_AddFixpoint(Model.objF[Model.lastFixpoint].name);

            // Decode vector data and set the new coordinates of fixpoint
            int idx = Model.objED[objIdx].pDataIdx;
            // The point's coordinates are taken from pData through the element's index. This
            // happens after setup, so the default origin is replaced.
            Model.objF[Model.lastFixpoint].bPt = Model.pData[idx];

            // Remove selected point and treeview record
            Model.objED[objIdx].inUse = false;
            // The source point is retired and removed from the tree. Unlike the tree add above,
            // this call does not depend on ObjectTool.Active.
            ObjectTool.treeView1_DeleteElement(objIdx);

            // Deselect all objects
            Model.DeselectAll();

            // Update views
            Model.UpdateAllViews();

            return true;
        }

        // _ Clear record _______________________________

        public void ClearRecord()
        {
            // The record is marked unused and not a simulation member. The name becomes "not
            // specified", unlike the name "Fixpoint" given at setup.
            fType = fixpointType.NO_FIXPOINT;
            fLayer = 0;
            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = false;
            kPt.x = 0;
            kPt.y = 0;
            kPt.z = 0;
            kPt.inUse = false;

            name = "not specified";
            colorIndex = 0;
            colorName = "no color name";
            cRed = 128;
            cGreen = 128;
            cBlue = 128;
            cTrans = 128;
            visible = true;
            simMember = false;
            selected = false;
            inUse = false;
        }

        // _ setFixpointColor_byColorIndex __________________

        public void SetFixpointColor_byColorIndex(int colorIndex)
        {
            int red, green, blue;

            // Any index not listed, including 0 and 1, falls back to white (255,255,255). Index 3
            // and index 20 give the same colour.
            red = 255; green = 255; blue = 255;

            switch (colorIndex)
            {
                case 2: // light gray 
                    red = 187;
                    green = 187;
                    blue = 187;
                    break;

                case 3: // Very ligth gray
                    red = 222;
                    green = 222;
                    blue = 222;
                    break;

                case 4: // orange
                    red = 255;
                    green = 153;
                    blue = 102;
                    break;

                case 5: // ligh orange
                    red = 255;
                    green = 204;
                    blue = 102;
                    break;

                case 6: // yellow orange
                    red = 255;
                    green = 204;
                    blue = 153;
                    break;

                case 7: // ligh yellow
                    red = 255;
                    green = 255;
                    blue = 204;
                    break;

                case 8: // dark orange
                    red = 204;
                    green = 153;
                    blue = 102;
                    break;

                case 9: // ligth blue
                    red = 204;
                    green = 255;
                    blue = 255;
                    break;

                case 10:			// red
                    red = 255;
                    green = 0;
                    blue = 0;
                    break;

                case 11:			// magenta
                    red = 153;
                    green = 51;
                    blue = 204;
                    break;

                case 12:			// dark blue
                    red = 0;
                    green = 102;
                    blue = 255;
                    break;

                case 13:			// blue
                    red = 0;
                    green = 204;
                    blue = 255;
                    break;

                case 14:			// Green
                    red = 0;
                    green = 255;
                    blue = 0;
                    break;


                case 15:			// Yellow
                    red = 255;
                    green = 255;
                    blue = 0;
                    break;

                case 16:			// rosa
                    red = 255;
                    green = 153;
                    blue = 204;
                    break;

                case 17:			// brown
                    red = 153;
                    green = 51;
                    blue = 0;
                    break;

                case 18:			// white
                    red = 255;
                    green = 255;
                    blue = 255;
                    break;

                case 19:			// light gray
                    red = 239;
                    green = 239;
                    blue = 239;
                    break;

                case 20:			// gray 1"
                    red = 222;
                    green = 222;
                    blue = 222;
                    break;

                case 21:			// gray 2
                    red = 188;
                    green = 188;
                    blue = 188;
                    break;

                case 22:			// gray 3
                    red = 154;
                    green = 154;
                    blue = 154;
                    break;

                case 23:			// gray 4
                    red = 119;
                    green = 119;
                    blue = 119;
                    break;

                case 24:			// gray 5
                    red = 85;
                    green = 85;
                    blue = 85;
                    break;

                case 25:			// black
                    red = 0;
                    green = 0;
                    blue = 0;
                    break;
            }

            // Only the RGB channels change. cTrans, colorIndex and colorName keep their previous
            // values.
            cRed = red;
            cGreen = green;
            cBlue = blue;
        }

        // _ countUnused _________________________________

        // Purpose: Count number of unused fixpoint rules between index i1 and i2

        public int countUnused(int i1, int i2)
        {
            int i;
            int count = 0;

            // The range is inclusive and runs over Model.objF. If it is reversed, the result is 0.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.objF[i].inUse == false) count++;
                }
            }

            return count;
        }

    }

}
