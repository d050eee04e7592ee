using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Reads a polyline from a text file into a new POLYLINE element (Model.objED with its points
    /// in Model.pData), as Create > New Element builds one. The file holds one point per line,
    /// "x y" or "x y z" (z = 0 when left out), numbers with a decimal point, separated by blanks,
    /// tabs, ';' or ','. Lines without two numbers are skipped.
    /// </summary>
    public partial class ImportPolyline : Form
    {
        // 1 mm, 2 m, 3 inch (as ImportDXF)
        private int importDataUnit = 1;
        private static readonly char[] separators = { ' ', '\t', ';', ',' };

        public ImportPolyline()
        {
            InitializeComponent();
        }

        private void ImportPolyline_Load(object sender, EventArgs e)
        {
            // Set the default display state of the form
            radioMillimeter.Checked = true;
            importDataUnit = 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (radioMillimeter.Checked == true) importDataUnit = 1;
            else if (radioMeter.Checked == true) importDataUnit = 2;
            else if (radioInch.Checked == true) importDataUnit = 3;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (!DoImport_Polyline(openFileDialog1.FileName))
                {
                    // the same rule as Create > New Element
                    MessageBox.Show("a minimum of 4 points are expected.\nthe element was not created.",
                                    "sonar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Model.UpdateAllViews();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the points into Model.pointDataBuffer (from slot 1, slot 0 holds block type and
        /// point count) and builds the element from it. Returns false, and adds nothing, when the
        /// file holds fewer than 4 points. Points beyond the buffer are ignored.
        /// </summary>
        public bool DoImport_Polyline(string polylineFileName)
        {
            int nP = 0;
            double x, y, z;
            string line;
            string[] parts;
            // Converts file units to model units; the model is held in cm (see ImportDXF).
            double unitfactor = 0.1;

            switch (importDataUnit)
            {
                case 2:
                    unitfactor = 100.0;  // m
                    break;
                case 3:
                    unitfactor = 2.54;   // inch
                    break;
            }

            StreamReader f = new StreamReader(polylineFileName);
            while ((line = f.ReadLine()) != null && nP < Model.maxPointDataBufferIdx - 1)
            {
                parts = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2) continue;
                if (!double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) continue;
                if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) continue;
                z = 0.0;
                if (parts.Length > 2 && !double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z)) z = 0.0;

                nP++;
                Model.pointDataBuffer[nP] = new ext3D(unitfactor * x, unitfactor * y, unitfactor * z);
            }
            f.Close();

            if (nP < 4) return false;

            Model.pointDataBuffer[0].x = 3206;   // block type polyline (CreateElement, MacroTool)
            Model.pointDataBuffer[0].y = nP;
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.lastobjED = Model.objED.Count - 1;
            Model.objED[Model.lastobjED].setupNewPolyline(nP);

            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddElement("POLYLINE");
            }
            return true;
        }
    }
}
