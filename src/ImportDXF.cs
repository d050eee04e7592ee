/*
 * Lets the user pick a length unit and an import procedure, then reads a DXF text file chosen in a
 * file dialog and turns its LINE, ARC and CIRCLE entities into new entries of Model.objED.
 * btnOK_Click copies the radio choices into importDataUnit and importProcedure, calls
 * DoImport_DXF, offers to remove identical or wrongly defined elements, and refreshes the views.
 * DoImport_DXF reads the file as pairs of group-code and value lines. It collects coordinates,
 * radius and angles in Model.pointDataBuffer entries 1 to 3 and calls createElement when the code
 * that closes an entity arrives. createElement scales the buffered values by the chosen unit and
 * builds the element.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace sonar
{
    public partial class ImportDXF : Form
    {
        /// <summary>
        /// 1 means the default procedure and 2 the alternative one; it is set from the Procedure
        /// radio buttons.
        /// </summary>
        private int importProcedure;
        /// <summary>
        /// Chooses the scale factor in createElement: 1 is millimeter, 2 is meter and 3 is inch.
        /// </summary>
        private int importDataUnit;
        /// <summary>
        /// True only while DoImport_DXF is reading the file.
        /// </summary>
        private bool importDXF_Execution;
        private bool DataImport_active;
        private bool res;
        FileStream fs;
        BinaryWriter w;
        BinaryReader r;
        string fileName;

        public ImportDXF()
        {
            InitializeComponent();
        }

        private void ImportDXF_Load(object sender, EventArgs e)
        {
            // Set the default display state of the form
            radioMillimeter.Checked = true;
            // Each load resets the choice to millimeter and the default procedure, matching the
            // values btnOK_Click would derive from these buttons.
            importDataUnit = 1;
            radioDefault.Checked = true;
            importProcedure = 1;
            Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult answer;
            int nIdentical, nWrong;

            // If no unit button is checked, importDataUnit keeps its previous value, which is 1
            // after loading.
            if (radioMillimeter.Checked == true) importDataUnit = 1;
            else if (radioMeter.Checked == true) importDataUnit = 2;
            else if (radioInch.Checked == true) importDataUnit = 3;

            if (radioDefault.Checked == true) importProcedure = 1;
            else if (radioAlt.Checked == true) importProcedure = 2;

            // The result is stored in res, and the prompt and refresh below run whether or not a
            // file was imported.
            res = DoImport_DXF();

            answer = MessageBox.Show("do you want to remove all identical or wrongly defined elements? (recommended)", "sonar", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // Both cleanup calls go through the first entry of Model.objED and return how many
                // elements they removed. Identical elements are removed before wrongly defined
                // ones.
                nIdentical = Model.objED[0].RemoveAllIdenticalElements();
                nWrong = Model.objED[0].RemoveAllWrongElements();

                answer = MessageBox.Show(nIdentical.ToString() + " identical elements were removed\n" + nWrong.ToString() + " wrongly defined elements were removed", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Views and the object tool are rebuilt after the import and any cleanup, so they show
            // the new element list.
            Model.UpdateAllViews();
            ObjectTool.RebuildObjectTool();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public bool DoImport_DXF()
        {
            importDXF_Execution = true;
            string line, readstring;
            int readnumber;
            DXF_elementType readElementType = DXF_elementType.DXF_NO_ELEMENT;
            double readdoublenumber;

            // A new dialog is created here, so the openFileDialog1 field set up in the designer is
            // not the one shown.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = "C:\\";
            openFileDialog1.Filter = "DXF files|*.dxf|All Data|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string dxfFileName = openFileDialog1.FileName;
                // Model.macroExecution stays true for the whole read and is set back to false
                // before the method returns true.
                Model.macroExecution = true;
                Cursor.Current = Cursors.WaitCursor;

                StreamReader f = new StreamReader(dxfFileName);

                // Each pass reads two lines, a DXF group code and its value, so the file must
                // alternate them strictly; one extra line shifts every later pair. The loop ends
                // once the code line is null, and a pair whose value line is missing is skipped.
                do
                {
                    line = f.ReadLine();
                    readstring = f.ReadLine();

                    if (readstring != null)
                    {
                        // Code lines that are not integers are ignored, as are codes not listed
                        // below.
                        if (int.TryParse(line, out readnumber) == true)
                        {
                            switch (readnumber)
                            {
                                // Code 0 starts a new entity. The value is tested by substring in
                                // this order, and the first match wins. Any other entity name
                                // resets the type to no element, so later coordinates only fill
                                // the buffer and create nothing until a recognized entity begins.
                                case 0:
                                    // search for the beginning of a DXF file element
                                    if (readstring.IndexOf("LINE") >= 0) readElementType = DXF_elementType.DXF_LINE;
                                    else if (readstring.IndexOf("ARC") >= 0) readElementType = DXF_elementType.DXF_ARC;
                                    else if (readstring.IndexOf("CIRCLE") >= 0) readElementType = DXF_elementType.DXF_CIRCLE;
                                    else if (readstring.IndexOf("POLYLINE") >= 0) readElementType = DXF_elementType.DXF_POLYLINE;
                                    else if (readstring.IndexOf("VERTEX") >= 0) readElementType = DXF_elementType.DXF_VERTEX;
                                    else readElementType = DXF_elementType.DXF_NO_ELEMENT;
                                    break;
                                // A coordinate that fails to parse leaves the buffer holding the
                                // previous entity's value. Buffer 1 holds the first point or
                                // center, buffer 2 the second point, and buffer 3 the radius,
                                // start angle and end angle in x, y and z.
                                case 10:
                                    // DXF 1st x-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[1].x = readdoublenumber;
                                    break;
                                case 11:
                                    // DXF 2nd x-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[2].x = readdoublenumber;
                                    break;
                                case 20:
                                    // DXF 1st y-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[1].y = readdoublenumber;
                                    break;

                                case 21:
                                    // DXF 2nd y-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[2].y = readdoublenumber;
                                    break;
                                case 30:
                                    // DXF 1st z-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[1].z = readdoublenumber;
                                    break;
                                case 31:
                                    // DXF 2nd z-coord
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[2].z = readdoublenumber;
                                    // Code 31 is the last coordinate read for a line, so it
                                    // triggers creation. Clearing the type means a stray 31 later
                                    // does not create a second element.
                                    createElement(readElementType);
                                    readElementType = DXF_elementType.DXF_NO_ELEMENT;
                                    break;
                                case 40:
                                    // DXF arc / circle radius
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[3].x = readdoublenumber;
                                    // A circle is complete once its radius is read, while an arc
                                    // still waits for its angles and is created at code 51.
                                    if (readElementType == DXF_elementType.DXF_CIRCLE)
                                    {
                                        // a circle has no z-coord, thus we can directly create the DXF circle element
                                        createElement(readElementType);
                                        readElementType = DXF_elementType.DXF_NO_ELEMENT;
                                    }
                                    break;
                                case 50:
                                    // DXF arc start angle
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[3].y = readdoublenumber;
                                    break;
                                case 51:
                                    // DXF arc end angle
                                    if (double.TryParse(readstring, NumberStyles.Float, CultureInfo.InvariantCulture, out readdoublenumber) == true) Model.pointDataBuffer[3].z = readdoublenumber;
                                    // The end angle is the last value an arc needs, so the arc is
                                    // created here and the type is cleared.
                                    createElement(readElementType);
                                    readElementType = DXF_elementType.DXF_NO_ELEMENT;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                } while (line != null);
                f.Close();
                importDXF_Execution = false;
                Model.macroExecution = false;
                return (true);
            }
            else return (false);
        }

        private bool createElement(DXF_elementType elemType)
        {
            double x1, y1, z1, x2, y2, z2, rad, ra1, ra2;
            // The factors convert each unit to centimeters: 25 mm gives 2.5, 1.5 m gives 150 and 2
            // in gives 5.08. Any other importDataUnit keeps the millimeter factor of 0.1.
            double unitfactor = 0.1;

            switch (importDataUnit)
            {
                case 1:
                    unitfactor = 0.1; // importDataUnit 1 = mm
                    break;
                case 2:
                    unitfactor = 100.0; // importDataUnit 2 = m
                    break;
                case 3:
                    unitfactor = 2.54; // importDataUnit 3 = inch
                    break;
            }
            bool objCreated = false;
            switch (elemType)
            {
                case DXF_elementType.DXF_LINE:
                    // Line element reading
                    x1 = unitfactor * Model.pointDataBuffer[1].x;
                    y1 = unitfactor * Model.pointDataBuffer[1].y;
                    z1 = unitfactor * Model.pointDataBuffer[1].z;
                    x2 = unitfactor * Model.pointDataBuffer[2].x;
                    y2 = unitfactor * Model.pointDataBuffer[2].y;
                    z2 = unitfactor * Model.pointDataBuffer[2].z;

                    // Imported lines are placed in the z = 0 plane whatever z values the file
                    // holds.
                    z1 = z2 = 0.0; // 2D to 3D

                    // Each element gets the next elemDataID, and lastobjED is set to its index so
                    // the setup call addresses the element just added.
                    Model.objED.Add(new ElemData(++Model.elemDataID));
                    Model.lastobjED = Model.objED.Count - 1;

                    res = Model.objED[Model.lastobjED].setupNewLine(x1, y1, z1, x2, y2, z2);
                    break;
                case DXF_elementType.DXF_ARC:
                    // the well known angle calculation case:
                    x1 = unitfactor * Model.pointDataBuffer[1].x;
                    y1 = unitfactor * Model.pointDataBuffer[1].y;
                    z1 = unitfactor * Model.pointDataBuffer[1].z;
                    rad = unitfactor * Model.pointDataBuffer[3].x;
                    // DXF arc angles are in degrees and are converted to radians here. The radius
                    // is scaled by the unit factor, but the angles are not.
                    ra1 = Math.PI * Model.pointDataBuffer[3].y / 180.0;
                    ra2 = Math.PI * Model.pointDataBuffer[3].z / 180.0;

                    // The start-angle point goes into x2 and y2, and the end-angle point into x1
                    // and y1. For example, center (0, 0) mm, radius 10 mm, start 0° and end 90°
                    // give a radius of 1.0, a start point of (1, 0) and an end point of (0, 1).
                    x2 = x1 + (rad * Math.Cos(ra1));
                    y2 = y1 + (rad * Math.Sin(ra1));
                    z2 = z1;
                    x1 = x1 + (rad * Math.Cos(ra2));
                    y1 = y1 + (rad * Math.Sin(ra2));

                    z1 = z2 = 0.0; // 2D to 3D

                    objCreated = true;
                    if (objCreated == true)
                    {
                        Model.objED.Add(new ElemData(++Model.elemDataID));
                        Model.lastobjED = Model.objED.Count - 1;

                        // The center is scaled again from the buffer, the normal is the +z axis,
                        // and the start-angle point is passed before the end-angle point.
                        res = Model.objED[Model.lastobjED].setupNewArc2((unitfactor * Model.pointDataBuffer[1].x), (unitfactor * Model.pointDataBuffer[1].y), (unitfactor * Model.pointDataBuffer[1].z),
                                                                        0.0, 0.0, 1.0,
                                                                         x2, y2, z2, x1, y1, z1,
                                                                        1);
                    }
                    else
                    {
                        MessageBox.Show("insufficient or ambiguous data?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case DXF_elementType.DXF_CIRCLE:
                    x1 = unitfactor * Model.pointDataBuffer[1].x;
                    y1 = unitfactor * Model.pointDataBuffer[1].y;
                    z1 = unitfactor * Model.pointDataBuffer[1].z;
                    rad = unitfactor * Model.pointDataBuffer[3].x;

                    // The circle is placed at z = 0, with its normal along +z.
                    z1 = 0.0; // 2D only

                    Model.objED.Add(new ElemData(++Model.elemDataID));
                    Model.lastobjED = Model.objED.Count - 1;

                    res = Model.objED[Model.lastobjED].setupNewCircle(x1, y1, z1, 0.0, 0.0, 1.0, rad);
                    break;
                // POLYLINE and VERTEX entities are recognized while reading but produce no
                // element.
                case DXF_elementType.DXF_POLYLINE:
                    break;
                case DXF_elementType.DXF_VERTEX:
                    break;
            }
            // Returns true for every element type, and the setup call's result is kept only in
            // res.
            return (true);
        }
    }
}
