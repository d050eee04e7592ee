using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Import and export of a grid of points (a Model.objGD record) as a text file.
    /// The file holds "nx ny" on its first line and then nx*ny lines "x y z", row by row
    /// (row j = 0..ny-1, in each row the columns i = 0..nx-1), numbers with a decimal point.
    /// Blank lines are skipped; the numbers of a line may be separated by blanks, tabs, ';' or ','.
    /// </summary>
    public partial class ImportGrid : Form
    {
        // 1 mm, 2 m, 3 inch (as ImportDXF). An export writes in this unit too, so a file
        // exported and imported with the same unit gives back the same points.
        private int importDataUnit = 1;
        private static readonly char[] separators = { ' ', '\t', ';', ',' };

        public ImportGrid()
        {
            InitializeComponent();
        }

        private void ImportGrid_Load(object sender, EventArgs e)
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
                if (DoImport_Grid(openFileDialog1.FileName) == 0)
                {
                    MessageBox.Show("the file holds no grid:\nexpected 'nx ny' (each at least 2) in the first line,\nfollowed by nx*ny lines 'x y z'.\nthe grid was not created.",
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
        /// Converts file units to model units; the model is held in cm (see ImportDXF).
        /// </summary>
        private double UnitFactor()
        {
            switch (importDataUnit)
            {
                case 2:
                    return 100.0;   // m
                case 3:
                    return 2.54;    // inch
                default:
                    return 0.1;     // mm
            }
        }

        /// <summary>
        /// Reads a grid file into a new RAWDATA grid record at the end of Model.objGD.
        /// Returns the index of the new record, or 0 when the file holds no complete grid
        /// (nothing is added then).
        /// </summary>
        public int DoImport_Grid(string gridFileName)
        {
            int nx = 0, ny = 0, n = 0;
            double[] v = new double[3];
            ext3D[,] pts = null;
            string line;
            double unitfactor = UnitFactor();

            StreamReader f = new StreamReader(gridFileName);
            while ((line = f.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                if (pts == null)
                {
                    // header: number of columns and rows
                    string[] head = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    if (head.Length < 2 || !int.TryParse(head[0], out nx) || !int.TryParse(head[1], out ny) || nx < 2 || ny < 2)
                        break;
                    pts = new ext3D[ny, nx];
                }
                else
                {
                    if (!ReadNumbers(line, 3, v)) break;
                    pts[n / nx, n % nx] = new ext3D(unitfactor * v[0], unitfactor * v[1], unitfactor * v[2]);
                    n++;
                    if (n == nx * ny) break;
                }
            }
            f.Close();

            if (pts == null || n < nx * ny) return 0;

            Model.objGD.Add(new GridData(++Model.gridDataID));
            Model.lastobjGD = Model.objGD.Count - 1;
            GridData gd = Model.objGD[Model.lastobjGD];
            gd.grdType = gridType.QUADRILATERAL_GRID_TYPE1;
            gd.gridUse = elementUse.RAWDATA;
            gd.nx = nx;
            gd.ny = ny;
            gd.pt = pts;
            setupCells(gd);
            gd.prevGridIdx = 0;
            gd.nextGridIdx = 0;
            gd.selected = false;
            gd.inUse = true;

            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddGrid(gd.grdType.ToString());
            }
            return Model.lastobjGD;
        }

        /// <summary>
        /// One normal and one cell matrix per cell. The normal starts in the cell centre (pt1) and
        /// ends one unit off the surface (pt2), along the cross product of the cell diagonals: a
        /// cell whose columns run along +x and rows along +y has its normal along +z. The cell
        /// matrices start as the identity; rotating a grid object turns them (Microbe.rotate).
        /// </summary>
        private static void setupCells(GridData gd)
        {
            int i, j;
            ext3D a, b, c, d, ctr, nv;
            double len;

            gd.normalVec = new PointPair[gd.ny - 1, gd.nx - 1];
            gd.RT_grid = new Matrix3D[gd.ny - 1, gd.nx - 1];
            gd.RT_INV_grid = new Matrix3D[gd.ny - 1, gd.nx - 1];

            for (j = 0; j < gd.ny - 1; j++)
            {
                for (i = 0; i < gd.nx - 1; i++)
                {
                    a = gd.pt[j, i];
                    b = gd.pt[j, i + 1];
                    c = gd.pt[j + 1, i + 1];
                    d = gd.pt[j + 1, i];
                    ctr = new ext3D(0.25 * (a.x + b.x + c.x + d.x), 0.25 * (a.y + b.y + c.y + d.y), 0.25 * (a.z + b.z + c.z + d.z));
                    // (c - a) x (d - b)
                    nv = new ext3D((c.y - a.y) * (d.z - b.z) - (c.z - a.z) * (d.y - b.y),
                                   (c.z - a.z) * (d.x - b.x) - (c.x - a.x) * (d.z - b.z),
                                   (c.x - a.x) * (d.y - b.y) - (c.y - a.y) * (d.x - b.x));
                    len = Math.Sqrt(nv.x * nv.x + nv.y * nv.y + nv.z * nv.z);
                    gd.normalVec[j, i].pt1 = ctr;
                    gd.normalVec[j, i].pt2 = ctr;
                    if (len > 0.0)
                    {
                        gd.normalVec[j, i].pt2.x += nv.x / len;
                        gd.normalVec[j, i].pt2.y += nv.y / len;
                        gd.normalVec[j, i].pt2.z += nv.z / len;
                    }
                    gd.RT_grid[j, i] = new Matrix3D();
                    gd.RT_INV_grid[j, i] = new Matrix3D();
                }
            }
        }

        /// <summary>
        /// Reads the first 'count' numbers of a line into v; false if the line holds fewer.
        /// </summary>
        private static bool ReadNumbers(string line, int count, double[] v)
        {
            string[] parts = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < count) return false;
            for (int k = 0; k < count; k++)
            {
                if (!double.TryParse(parts[k], NumberStyles.Float, CultureInfo.InvariantCulture, out v[k])) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a grid to a text file that DoImport_Grid reads back. gridOrObjIdx is the
        /// selected grid when Model.selectedGrid is set, otherwise a GRID4 object whose grid is
        /// written (the two cases of menuImport_ExportGrid_Click). An empty file name asks for one.
        /// </summary>
        public void ExportGridFile(int gridOrObjIdx, string file)
        {
            int i, j, g;
            double unitfactor = UnitFactor();

            if (Model.selectedGrid > 0) g = gridOrObjIdx;
            else g = Model.objM[gridOrObjIdx].gridDataIdx;

            if (file == "")
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Grid files|*.grd;*.txt|All Data|*.*";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.DefaultExt = "grd";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                file = saveFileDialog1.FileName;
            }

            StreamWriter w = new StreamWriter(file);
            w.WriteLine(Model.objGD[g].nx.ToString(CultureInfo.InvariantCulture) + " " + Model.objGD[g].ny.ToString(CultureInfo.InvariantCulture));
            for (j = 0; j < Model.objGD[g].ny; j++)
            {
                for (i = 0; i < Model.objGD[g].nx; i++)
                {
                    w.WriteLine((Model.objGD[g].pt[j, i].x / unitfactor).ToString("R", CultureInfo.InvariantCulture) + " " +
                                (Model.objGD[g].pt[j, i].y / unitfactor).ToString("R", CultureInfo.InvariantCulture) + " " +
                                (Model.objGD[g].pt[j, i].z / unitfactor).ToString("R", CultureInfo.InvariantCulture));
                }
            }
            w.Close();
        }
    }
}
