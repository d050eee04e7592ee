/*
 * Works both as a dialog that turns a closed group of line and arc elements into a contour and as
 * the contour record itself, since Model.objCD holds instances of this form. Contour_Load picks
 * the source (an existing contour, the selected elements, or a text file parsed by doImportData),
 * stores it in loadMethod and fills the text box. OK then calls calcIntermediatePoints, which
 * samples the element chain into one POLYGONDATA record plus a new contour entry, and marks the
 * source elements as contour data. Cancel undoes the grouping or import. All data lives in shared
 * Model lists (elements in objED, points in pData, strips in objSD), linked by indices where 0
 * ends a chain and the loops start at index 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;


namespace sonar
{
    /// <summary>
    ///   Formular für Contour Prozess
    /// </summary>
    public class Contour : System.Windows.Forms.Form
    {
        public contourType cType;
        public elementUse cUse;
        public int cLength;
        public bool inUse;

        /// <summary>
        /// Index in Model.objED of the first element of this contour's chain; the chain is walked
        /// through nextElemIdx until it reaches 0.
        /// </summary>
        public int elemDataIdx;
        /// <summary>
        /// Index in Model.objED of the POLYGON record holding the sampled outline; its points are
        /// elemLength consecutive entries of Model.pData starting at that record's pDataIdx.
        /// </summary>
        public int polygonDataIdx;
        /// <summary>
        /// Index in Model.objSD of the first strip record; copy follows nextStripIdx from here,
        /// while setToUnused and undo_Clear touch only this first record.
        /// </summary>
        public int stripDataIdx;
        public int prevContour, nextContour;
        public int contourID;

        public int cSign;       // 1.. CW, inner / -1..CCW, outer / 0..undefiniert
        public int cAim;        // (Bit Feld welche Achsen werden positiv orientiert e.g. cAim = 7  Z+, Y+, X+)
        public ext3D normVector;

        /// <summary>
        /// Element index taken when the dialog loads; OK and Cancel treat every element above it as
        /// added by a file import in this dialog.
        /// </summary>
        int oldLastElement;
        /// <summary>
        /// Group number produced by doGroupClosedData during load, or by doGroupOpenData after an
        /// import that did not close; doDraw prefers it over the selected element's group when it
        /// is above 0.
        /// </summary>
        int elemGrNr;
        /// <summary>
        /// Copy of Model.selectedContour at load; a value above 0 means the dialog only shows an
        /// existing contour.
        /// </summary>
        int selectedContour;
        int loadMethod;     // 0-> existing contour, 1/2-> from selection, 3-> from file

        public bool selected;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_LoadTextFormat;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox fld_msg;
        private System.Windows.Forms.TextBox fld_textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_back2Elem;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the id before the designer controls are built; the records kept in Model.objCD
        /// are created through this constructor, so each one carries a full set of form controls
        /// even when it is never shown.
        /// </summary>
        public Contour(int cID)
        {
            contourID = cID;
            InitializeComponent();
        }

        //
        public void Initialize()
        {
            // Puts every field back to its default: raw line/arc use, no chain, polygon or strip
            // links (0 ends a chain), sign 1, all four aim bits set and a normal pointing along
            // +Z.
            cType = contourType.LINE_ARC;
            cUse = elementUse.RAWDATA;
            cLength = 0;
            inUse = true;

            elemDataIdx = 0;
            polygonDataIdx = 0;
            stripDataIdx = 0;
            prevContour = 0;
            nextContour = 0;
            contourID = 0;

            cSign = 1;      //<= Orientierung (schließt die Kontur das Material ein, oder umschließt die Kontur das Material)
            cAim = 15;		//<= Bit Feld welche Achsen werden positiv orientiert cAim = 7 entspricht Z+, Y+, X+ (allgemeine Orientierungsvariable des Konturdatensatzes)
            normVector.x = 0;
            normVector.y = 0;
            normVector.z = 1;
            // Remembers the current last element index so that elements appended later can be told
            // apart from the ones already present.
            oldLastElement = Model.objED.Count - 1;
            elemGrNr = 0;
            loadMethod = 0;
        }



        // Laden  des Formulars:
        public void Contour_Load(object sender, System.EventArgs e)
        {
            fld_msg.Text = "";

            int selectedElem, r;
            selectedElem = Model.selectedElem;

            // This is the boundary that btn_ok_Click and btn_Cancel_Click use to find elements
            // added by a file import.
            oldLastElement = Model.lastobjED;
            selectedContour = Model.selectedContour;

            // Existing contour: its elements are written to the text box and OK and Load are
            // disabled, so the dialog can only be cancelled or transformed back to elements.
            if (selectedContour > 0)
            {   // vorhandene Kontur: keine neue Zuweisung
                TransformContourToData(selectedContour, fld_textBox2);
                fld_msg.Text = "existing contour";
                btn_ok.Enabled = false;
                btn_LoadTextFormat.Enabled = false;
                loadMethod = 0;
                return;
            }
            // Selected element path: an element that already has a group is used as it is (method
            // 1); otherwise doGroupClosedData tries to form a closed group starting from it and
            // returns the new group number, or 0 or less on failure.
            if (Model.selectedElem > 0)         // loading from global view
            {
                loadMethod = 1;

                if (Model.objED[selectedElem].elemGroup > 0)
                {
                    fld_msg.Text = "ok";
                    btn_back2Elem.Enabled = false;
                }
                else
                {
                    r = Model.objED[selectedElem].doGroupClosedData(1);
                    if (r <= 0)
                    {
                        doExit();
                        MessageBox.Show("The elements selected dont have a closed shape.\r\nAn attempt to create a closed shape failed.\r\n-> Clean raw data\r\n-> Remove identical and wrongly defined elements\r\n-> Set group tolerance value\r\n-> Regroup the elements", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    fld_msg.Text = "ok";
                    // Kept so doDraw shows the group just built and so Cancel can release it again
                    // under method 2.
                    elemGrNr = r;
                    loadMethod = 2;
                    btn_back2Elem.Enabled = false;
                    btn_LoadTextFormat.Enabled = false;
                    TransformElementsToData(selectedElem, fld_textBox2);
                }
            }
            else
            {	// Kontur is empty: loading is available
                // Nothing selected: the user has to load a text file, and OK stays disabled until
                // doImportData succeeds.
                fld_msg.Text = "There are no elements selected. Load a data file to get the elements...";
                loadMethod = 3;
                btn_ok.Enabled = false;
                btn_back2Elem.Enabled = false;
            }
        }

        private void doExit()
        {
            this.Close();
        }


        // Button1: load text file
        private void btn_LoadTextFormat_Click(object sender, System.EventArgs e)
        {
            // Shows a file dialog with the .txt filter preselected; on success the file text goes
            // into fld_textBox2 and doImportData parses that text into new elements.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = "C:\\sonar Import";
            openFileDialog1.Filter = "textfiles (*.txt)|*.txt|all files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                bool success = LoadContourFile(fileName);
                // doImportData runs only when the file was found, because && stops at a false
                // LoadContourFile.
                if (success && doImportData())
                {
                    fld_msg.Text = "press the 'ok' button to store the contour...";
                    btn_ok.Enabled = true;
                    btn_LoadTextFormat.Enabled = false;
                }
            }

            // OK is only enabled once a file has been loaded and imported.
            btn_back2Elem.Enabled = false;

        }

        // Button2: ImportList
        private void btn_ImportList_Click(object sender, System.EventArgs e)
        {
            // Parses whatever fld_textBox2 currently holds; the result is ignored here.
            doImportData();
        }

        // Button3: calc intermediate points
        private void btn_IntermediatePoints_Click(object sender, System.EventArgs e)
        {
            // Passes the last element index, so sampling starts from the chain that holds the most
            // recently added element; an index of 0 or less makes calcIntermediatePoints search
            // for the last group itself.
            calcIntermediatePoints(Model.lastobjED);
        }

        // Button4: calc clipping data
        private void btn_CreateStripData_Click(object sender, System.EventArgs e)
        {
            calcStripData();
        }

        // Button5: redraw
        private void btn_redraw_Click(object sender, System.EventArgs e)
        {
        }




        /// <summary>
        /// Draws a preview of one element group into pictureBox1: it finds the group, takes its
        /// bounding box, scales it uniformly to fit the box, then draws the elements and their
        /// end-point markers.
        /// </summary>
        private void doDraw()
        {
            bool success;
            int groupNr, selectedElem, contourIdx;
            double maxLen, lenX, lenY, x0, y0, xFac, yFac;		// Bounding Box	and Scaling Parameters
            // The box is enlarged by 25% so the outline does not touch the frame; bufferFactor
            // then moves it in by 10% of the enlarged size on the left and at the top.
            double borderIgnore = 1.25;
            double bufferFactor = 0.1;
            ext3D vMin, vMax;
            // With two or fewer entries in Model.objED nothing is drawn.
            if (Model.objED.Count > 2)
            {
                Graphics g = pictureBox1.CreateGraphics();
                Rectangle clipRect = pictureBox1.Bounds;

                // For an existing contour the group comes from its first chain element; otherwise
                // from the group built at load or, failing that, from the selected element's
                // group.
                if (selectedContour > 0 && loadMethod == 0)
                {
                    contourIdx = Model.objCD[Model.selectedContour].elemDataIdx;
                    groupNr = Model.objED[contourIdx].elemGroup;
                    success = Model.objED[contourIdx].EnclosedRect_elemGroup(out vMin, out vMax);
                }
                else
                {
                    if (elemGrNr > 0)
                        groupNr = elemGrNr;
                    else
                        groupNr = Model.objED[Model.selectedElem].elemGroup;

                    selectedElem = Model.selectedElem;
                    success = Model.objED[selectedElem].EnclosedRect_elemGroup(out vMin, out vMax);
                }

                if (success)
                {
                    lenX = borderIgnore * Math.Abs(vMax.x - vMin.x);
                    lenY = borderIgnore * Math.Abs(vMax.y - vMin.y);
                    // A group that is flat in x or y would make a scale factor infinite, so such
                    // groups are not drawn.
                    if ((lenX > 0) && (lenY > 0))
                    {
                        Size pictureBoxSize;
                        int width, height;
                        double xxFac, yyFac;

                        pictureBoxSize = pictureBox1.Size;
                        width = pictureBoxSize.Width;
                        height = pictureBox1.Size.Height;
                        // Whichever factor is smaller limits the scale, so the whole box fits in
                        // both directions with the same scale.
                        xxFac = width / lenX;
                        yyFac = height / lenY;
                        if (xxFac < yyFac)
                            maxLen = xxFac;
                        else
                            maxLen = yyFac;
                        maxLen = 1.0 * maxLen;
                        // Screen x is x0 + fac·x and screen y is -(y0 + fac·y), which flips the y
                        // axis. Example: box (0,0)-(100,50) in the 320×320 box gives lenX 125,
                        // lenY 62.5, fac = min(2.56, 5.12) = 2.56, x0 = 32 and y0 = -144, so x
                        // runs from 32 to 288, y = 50 maps to 16 and y = 0 to 144.
                        x0 = -(maxLen * vMin.x) + (maxLen * bufferFactor * lenX);
                        y0 = -(maxLen * vMax.y) - (maxLen * bufferFactor * lenY);
                        Color color;
                        color = Color.FromArgb(128, 0, 0, 255);
                        DrawElementGroup_2D(g, groupNr, clipRect, x0, y0, maxLen, color);
                        color = Color.FromArgb(255, 0, 0, 255);
                        DrawElementInterfaces(g, groupNr, clipRect, x0, y0, maxLen, color);
                    }
                }
                // The Graphics comes from CreateGraphics, so it is disposed here, and what is
                // drawn with it is not kept when the box repaints.
                g.Dispose();
            }
        }

        /// <summary>
        /// Draws every in-use POLYGONDATA record of group gNr as a connected polyline, mapping
        /// points with the same x0/y0/fac transform as doDraw; the closing point stored by
        /// calcIntermediatePoints is among the elemLength points read, so the outline closes.
        /// </summary>
        public void DrawPolygonContour(Graphics g, int gNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
        {
            int i, j;
            int lineSegments, pIdx, length;
            double x, y;
            Pen pen;
            pen = new Pen(color);
            for (i = 1; i < Model.objED.Count; i++)
            {
                if ((Model.objED[i].inUse == true) && (Model.objED[i].elemUse == elementUse.POLYGONDATA))
                {
                    if (Model.objED[i].elemGroup == gNr)
                    {
                        pIdx = Model.objED[i].pDataIdx;
                        elementType tp = Model.objED[i].elemType;
                        switch (tp)
                        {
                            case elementType.POLYGON:
                                length = Model.objED[i].elemLength;
                                System.Drawing.Point[] cpt = new Point[length];
                                for (j = 0; j < length; j++)
                                {
                                    x = Model.pData[pIdx + j].x;
                                    y = Model.pData[pIdx + j].y;
                                    cpt[j].X = (int)(x0 + (fac * x));
                                    cpt[j].Y = (int)(-(y0 + (fac * y)));
                                }
                                g.DrawLines(pen, cpt);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws all in-use raw or contour elements of group gNr: lines between their two stored
        /// points, arcs as part of the circle around their first stored point; index 0 of
        /// Model.objED is skipped.
        /// </summary>
        public void DrawElementGroup_2D(Graphics g, int gNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
        {
            int i, j;
            int lineSegments, pIdx;
            double x0_, y0_, x1, y1, x2, y2, radius;
            float px, py, px0, py0, px1, py1, sweepAngle, startAngle, arcAngle;
            ext3D vec0, vec1, vec2;
            Pen pen;
            pen = new Pen(color);
            for (i = 1; i < Model.objED.Count; i++)
            {
                if (Model.objED[i].inUse == true)
                {
                    if ((Model.objED[i].elemUse == elementUse.RAWDATA) || (Model.objED[i].elemUse == elementUse.CONTOURDATA))
                    {
                        if (Model.objED[i].elemGroup == gNr)
                        {
                            pIdx = Model.objED[i].pDataIdx;
                            switch (Model.objED[i].elemType)
                            {
                                case elementType.LINE:
                                    x0_ = Model.pData[pIdx].x;
                                    y0_ = Model.pData[pIdx].y;
                                    x1 = Model.pData[pIdx + 1].x;
                                    y1 = Model.pData[pIdx + 1].y;
                                    // core: draw him
                                    px0 = (float)(x0 + (fac * x0_));
                                    py0 = (float)(-(y0 + (fac * (y0_))));
                                    px1 = (float)(x0 + (fac * x1));
                                    py1 = (float)(-(y0 + (fac * (y1))));
                                    g.DrawLine(pen, px0, py0, px1, py1);
                                    g.DrawLine(pen, px0, py0, px1, py1);
                                    break;
                                case elementType.ARC:
                                case elementType.ARC2:
                                    x0_ = Model.pData[pIdx].x;
                                    y0_ = Model.pData[pIdx].y;
                                    x1 = Model.pData[pIdx + 1].x;
                                    y1 = Model.pData[pIdx + 1].y;
                                    x2 = Model.pData[pIdx + 2].x;
                                    y2 = Model.pData[pIdx + 2].y;
                                    vec0.x = x0_;
                                    vec0.y = y0_;
                                    vec0.z = 0;
                                    vec0.inUse = true;
                                    vec1.x = x1;
                                    vec1.y = y1;
                                    vec1.z = 0;
                                    vec1.inUse = true;
                                    vec2.x = x2;
                                    vec2.y = y2;
                                    vec2.z = 0;
                                    vec2.inUse = true;
                                    // The code treats the first stored point as the centre and the
                                    // second as the start, so the radius is their distance; a zero
                                    // radius skips the arc.
                                    radius = Model.calc3D.Distance_Point_Point(vec0, vec1);
                                    if (radius > 0)
                                    {
                                        // Top-left corner of the circle's bounding square in
                                        // screen space; the y term adds the radius because screen
                                        // y is flipped. sweepAngle first holds the square's side
                                        // length before it is reused for the angle.
                                        px = (float)(x0 + (fac * (x0_ - radius)));
                                        py = (float)(-(y0 + (fac * (y0_ + radius))));
                                        sweepAngle = (float)(2 * fac * radius);
                                        RectangleF rect = new RectangleF(px, py, sweepAngle, sweepAngle);
                                        // Angles use negated y so they match GDI+, whose angles
                                        // grow clockwise on the y-down screen.
                                        startAngle = (float)((180.0 * Math.Atan2(-(vec1.y - vec0.y), (vec1.x - vec0.x))) / Math.PI);
                                        arcAngle = (float)((180.0 * Math.Atan2(-(vec2.y - vec0.y), (vec2.x - vec0.x))) / Math.PI);
                                        sweepAngle = arcAngle - startAngle;
                                        // Example with centre (0,0): start (1,0) and end (0,1)
                                        // give start 0, arc -90 and sweep -90; start (0,1) and end
                                        // (1,0) give start -90 and arc 0, which are swapped into
                                        // start 0 and sweep 360 - 0 + (-90) = 270.
                                        if (arcAngle > startAngle)
                                        {
                                            sweepAngle = startAngle;
                                            startAngle = arcAngle;
                                            arcAngle = sweepAngle;
                                            sweepAngle = 360 - startAngle + arcAngle;
                                        }
                                        g.DrawArc(pen, rect, startAngle, sweepAngle);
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


        /// <summary>
        /// Marks every point of group gNr's POLYGONDATA records with a 6-pixel circle centred on
        /// the mapped point, drawn with the semi-transparent blue pen.
        /// </summary>
        public void DrawPolygonPoints(Graphics g, int gNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
        {
            int i, j;
            int lineSegments, pIdx, length;
            double x, y;
            float radius, px, py;
            Color color1 = Color.FromArgb(128, 0, 0, 255);
            Color color2 = Color.FromArgb(128, 0xff, 0, 0xff);
            Pen pen;
            pen = new Pen(color1);
            for (i = 1; i < Model.objED.Count; i++)
            {
                if ((Model.objED[i].inUse == true) && (Model.objED[i].elemUse == elementUse.POLYGONDATA))
                {
                    if (Model.objED[i].elemGroup == gNr)
                    {
                        pIdx = Model.objED[i].pDataIdx;
                        elementType tp = Model.objED[i].elemType;
                        switch (tp)
                        {
                            case elementType.POLYGON:
                                length = Model.objED[i].elemLength;
                                {
                                    for (j = 0; j < length; j++)
                                    {
                                        x = Model.pData[pIdx + j].x;
                                        y = Model.pData[pIdx + j].y;
                                        px = (float)(x0 + (fac * x));
                                        py = (float)(-(y0 + (fac * (y))));
                                        g.DrawEllipse(pen, px - 3, py - 3, 6, 6);
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks element end points of group gNr with 6-pixel circles: both points of a line, and
        /// for ARC2 all three stored points with the first in light grey; elements of type ARC get
        /// no markers.
        /// </summary>
        public void DrawElementInterfaces(Graphics g, int gNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
        {
            int i, j;
            int lineSegments, pIdx;
            double x0_, y0_, x1, y1, x2, y2, radius;
            float px, py, px0, py0, px1, py1, radiusX, radiusY;
            Color color1 = Color.FromArgb(128, 0, 0, 255);
            Color color2 = Color.FromArgb(0xff, 0xc0, 0xc0, 0xc0);
            Pen pen;
            pen = new Pen(color1);
            for (i = 1; i < Model.objED.Count; i++)
            {
                if (Model.objED[i].inUse == true)
                {
                    if ((Model.objED[i].elemUse == elementUse.RAWDATA) || (Model.objED[i].elemUse == elementUse.CONTOURDATA))
                    {
                        if (Model.objED[i].elemGroup == gNr)
                        {
                            pIdx = Model.objED[i].pDataIdx;
                            switch (Model.objED[i].elemType)
                            {
                                case elementType.LINE:
                                    x0_ = Model.pData[pIdx].x;
                                    y0_ = Model.pData[pIdx].y;
                                    x1 = Model.pData[pIdx + 1].x;
                                    y1 = Model.pData[pIdx + 1].y;
                                    // core: draw him
                                    px0 = (float)(x0 + (fac * x0_));
                                    py0 = (float)(-(y0 + (fac * (y0_))));
                                    px1 = (float)(x0 + (fac * x1));
                                    py1 = (float)(-(y0 + (fac * (y1))));
                                    pen = new Pen(color1);
                                    g.DrawEllipse(pen, px0 - 3, py0 - 3, 6, 6);
                                    g.DrawEllipse(pen, px1 - 3, py1 - 3, 6, 6);
                                    break;
                                case elementType.ARC2:
                                    x0_ = Model.pData[pIdx].x;
                                    y0_ = Model.pData[pIdx].y;
                                    x1 = Model.pData[pIdx + 1].x;
                                    y1 = Model.pData[pIdx + 1].y;
                                    x2 = Model.pData[pIdx + 2].x;
                                    y2 = Model.pData[pIdx + 2].y;
                                    // core: draw him
                                    px0 = (float)(x0 + (fac * x0_));
                                    py0 = (float)(-(y0 + (fac * (y0_))));
                                    px1 = (float)(x0 + (fac * x1));
                                    py1 = (float)(-(y0 + (fac * (y1))));
                                    radiusX = (float)(x0 + (fac * x2));
                                    radiusY = (float)(-(y0 + (fac * (y2))));
                                    pen = new Pen(color2);
                                    g.DrawEllipse(pen, px0 - 3, py0 - 3, 6, 6);
                                    pen = new Pen(color1);
                                    g.DrawEllipse(pen, px1 - 3, py1 - 3, 6, 6);
                                    g.DrawEllipse(pen, radiusX - 3, radiusY - 3, 6, 6);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reads the whole file into fld_textBox2 for doImportData. A name without a .txt or .TXT
        /// ending gets .TXT appended, so 'shape' opens 'shape.TXT', and false is returned when
        /// Model.fctGeneral.FileExist reports the file missing.
        /// </summary>
        public bool LoadContourFile(string fileName)
        {
            if (!fileName.EndsWith(".TXT") && !fileName.EndsWith(".txt"))
                fileName += ".TXT";

            if (Model.fctGeneral.FileExist(fileName) == false)
                return false;

            StreamReader sr = new StreamReader(fileName);
            fld_msg.Text = fileName.ToString();
            fld_textBox2.Text = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();
            return true;
        }


        /// <summary>
        /// Parses fld_textBox2 into new elements and then tries to group them into a closed shape.
        /// Each line is split at commas: one token is a keyword (LINE or ARC) or a blank line, two
        /// tokens are an x, y point, any other count is skipped. Points collect in
        /// Model.pointDataBuffer and become an element only when the next one-token line arrives,
        /// so the last block needs a keyword or blank line after it.
        /// </summary>
        public bool doImportData()
        {
            int strLen, i, j, k, index, oldLastElemIdx, lastElemIdx;
            bool impFailed = false;
            const int maxNumOfLines = 1024;
            const int maxNumOfValues = 8;

            string[] lines = new string[maxNumOfLines];
            string[] tokens;
            string word;
            char[] delimiter = { ',' };
            int count = 0;
            int a_case = 0;

            lines = fld_textBox2.Lines;
            strLen = lines.Length;

            // Three LINE blocks, each a keyword plus two points, fill exactly nine lines; shorter
            // lists are rejected before anything is added.
            if (strLen < 9)
            {
                MessageBox.Show("error: missing minimal number of lines in list");
                impFailed = true;
                return false;
            }
            if (strLen >= maxNumOfLines)
            {
                MessageBox.Show("error: max. number of lines in list (1024) exceeded");
                impFailed = true;
                return false;
            }

            if (impFailed == false)
            {
                // Count before parsing, so the first new element will sit at this index.
                oldLastElemIdx = Model.objED.Count;

                for (k = 0; k < strLen; k++)
                {
                    word = lines[k];
                    tokens = word.Split(delimiter);
                    index = tokens.Length;
                    switch (index)
                    {
                        case 0:
                            continue;
                        // string.Split never returns an empty array, so a blank line lands here
                        // with one empty token: it stores any pending element but leaves a_case as
                        // it was, so following points form another element of the same kind.
                        case 1:
                            if (count > 0)
                            {
                                switch (a_case)
                                {
                                    // ARC block: the first three buffered points go to
                                    // setupNewArc2.
                                    case 9:
                                        Model.objED.Add(new ElemData(++Model.elemDataID));
                                        Model.lastobjED = Model.objED.Count - 1;
                                        Model.objED[Model.lastobjED].setupNewArc2(Model.pointDataBuffer[0].x, Model.pointDataBuffer[0].y, Model.pointDataBuffer[0].z, 0.0, 0, 1, Model.pointDataBuffer[1].x, Model.pointDataBuffer[1].y, Model.pointDataBuffer[1].z, Model.pointDataBuffer[2].x, Model.pointDataBuffer[2].y, Model.pointDataBuffer[2].z, 1);
                                        if (ObjectTool.Active)
                                            ObjectTool.treeView1_AddElement("ARC");
                                        break;
                                    // LINE block: the first two buffered points become the line's
                                    // start and end.
                                    case 2:
                                        Model.objED.Add(new ElemData(++Model.elemDataID));
                                        Model.lastobjED = Model.objED.Count - 1;
                                        Model.objED[Model.lastobjED].setupNewLine(Model.pointDataBuffer[0].x, Model.pointDataBuffer[0].y, Model.pointDataBuffer[0].z, Model.pointDataBuffer[1].x, Model.pointDataBuffer[1].y, Model.pointDataBuffer[1].z);
                                        if (ObjectTool.Active)
                                            ObjectTool.treeView1_AddElement("LINE");
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The keyword chooses the kind of the next block, and the point buffer
                            // restarts at index 0.
                            if (tokens[0] == "LINE")
                                a_case = 2;
                            if (tokens[0] == "ARC")
                                a_case = 9;
                            count = 0;
                            continue;
                        case 2:
                            // Values are parsed with the invariant culture and allow the leading
                            // space that comes after the comma. Parsed points are always flat,
                            // with z = 0.
                            double px, py;
                            if (!double.TryParse(tokens[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out px) ||
                                !double.TryParse(tokens[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out py))
                            {
                                MessageBox.Show("error: invalid coordinate in line " + (k + 1));
                                return false;
                            }
                            // count is the number of points since the last one-token line; a block
                            // with more points than its kind uses keeps only the first two or
                            // three.
                            Model.pointDataBuffer[count].x = px;
                            Model.pointDataBuffer[count].y = py;
                            Model.pointDataBuffer[count].z = 0;
                            Model.pointDataBuffer[count].inUse = true;
                            count++;
                            break;
                        default:
                            continue;
                    }
                }

                lastElemIdx = Model.objED.Count - 1;
                // True only when at least two elements were added, because after a single one
                // lastElemIdx equals oldLastElemIdx; otherwise the method returns true without
                // grouping.
                if (lastElemIdx > oldLastElemIdx)
                {
                    // The new elements are selected as a group before doGroupClosedData, which
                    // starts from the first new element.
                    Model.DeselectAll();
                    for (k = oldLastElemIdx; k <= lastElemIdx; k++)
                    {
                        Model.objED[k].selected = true;
                        Model.objED[k].selected_asGroup = true;
                    }
                    int numOfClosedData = Model.objED[oldLastElemIdx].doGroupClosedData(1);
                    // No closed group: the elements are grouped as open data, that group number is
                    // kept in elemGrNr and the dialog closes with false.
                    if (numOfClosedData <= 0)
                    {
                        fld_msg.Text = "the elements loaded dont have a closed shape.\r\n(only closed shapes are transformed to contours)";
                        btn_ok.Enabled = false;
                        btn_back2Elem.Enabled = false;
                        btn_LoadTextFormat.Enabled = false;
                        numOfClosedData = Model.objED[oldLastElemIdx].doGroupOpenData(1);
                        this.elemGrNr = numOfClosedData;
                        MessageBox.Show("the elements loaded dont have a closed shape.\r\n(only closed shapes are transformed to contours)\r\nbut the data was grouped and placed at your disposal.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.doExit();
                        return false;
                    }
                    // A group can be formed yet still report open; the message is skipped during
                    // macro runs, but the dialog still closes and false is returned.
                    if (Model.objED[oldLastElemIdx].isGroupClosed() == false)
                    {
                        if (Model.macroExecution == false)
                        {
                            MessageBox.Show("the elements loaded dont have a closed shape.\r\n(only closed shapes are transformed to contours)\r\nbut the data was grouped and placed at your disposal.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        this.doExit();
                        Model.DeselectAll();
                        Model.UpdateAllViews();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Samples the element chain that holds eNr into one polygon and creates the contour record
        /// for it. The chain is rewound to its head, each element gets a point count from
        /// calcNumOfIntermediateSections and its points from doBuildContourStructure, and the
        /// polygon's first point is then appended again to close it. Example: four lines give 1
        /// point each, elemLength goes 2, 3, 4, 5, and four points plus the closing copy make five.
        /// </summary>
        public bool calcIntermediatePoints(int eNr)
        {
            int contourElemIdx, groupNr, num, i;
            bool success, first;
            double maxSize, xSize, ySize;
            ext3D vMin, vMax;

            success = false;
            first = true;
            maxSize = 0;
            // Eingabe: Element/Elementengruppe
            // Ausgabe: Erstellen von Polygonzügen mit einer
            //          gewichteten Mindestpunktzahl von 64 Punkten
            //			komplett getrennt von den Elementinformationen
            //          erstellen
            // Nach dem  generieren einer Konturdatenstruktur wird
            // die erste Elementengruppe automatisch an die Struktur angehängt
            if (eNr <= 0)
            {
                groupNr = 0;
                // Scanning from the end finds the group number of the highest-index grouped
                // element.
                for (i = Model.objED.Count - 1; i > 0; i--)
                {
                    groupNr = Model.objED[i].elemGroup;
                    if (groupNr > 0)
                        break;
                }
                eNr = 0;
                // Picks the first in-use raw element with that group; if there is none, eNr stays
                // 0 and the error below is shown.
                for (i = 1; i < Model.objED.Count; i++)
                {
                    if ((Model.objED[i].inUse == true) && (Model.objED[i].elemUse == elementUse.RAWDATA) && (Model.objED[i].elemGroup == groupNr))
                    {
                        eNr = i;
                        break;
                    }
                }
            }
            else
            {
                groupNr = Model.objED[eNr].elemGroup;
            }

            if (eNr == 0)
            {
                MessageBox.Show("error: function 'calcIntermediatePoints()' -> element number = 0?");
                return false;
            }
            if (groupNr <= 0)
            {
                MessageBox.Show("error: function 'calcIntermediatePoints()' -> element group = 0?");
                return false;
            }

            // Rewinding to the chain head makes the polygon start at the same element whichever
            // member was passed in.
            while (Model.objED[eNr].prevElemIdx > 0)
                eNr = Model.objED[eNr].prevElemIdx;

            while (eNr > 0)
            {
                // The group's bounding box is taken once, on the first element; maxSize holds its
                // smaller side, which scales the arc sampling.
                if (success == false)
                {
                    success = Model.objED[eNr].EnclosedRect_elemGroup(out vMin, out vMax);
                    xSize = Math.Abs(vMax.x - vMin.x);
                    ySize = Math.Abs(vMax.y - vMin.y);
                    if (ySize < xSize)
                        maxSize = ySize;
                    else
                        maxSize = xSize;
                }
                num = calcNumOfIntermediateSections(eNr, maxSize);
                // Only the first call creates the polygon and contour records; later calls extend
                // the polygon found through Model.lastobjED, so nothing may change lastobjED
                // inside this loop.
                doBuildContourStructure(eNr, num, first);
                eNr = Model.objED[eNr].nextElemIdx;
                first = false;
            }
            // Model.lastobjED is the polygon record here, so its pDataIdx is the first sampled
            // point; copying it as the last point closes the outline and fills the +1 in
            // elemLength.
            Model.pData.Add(new ext3D());
            num = Model.pData.Count - 1;
            Model.last_pData = num;
            Model.pData[num] = Model.pData[Model.objED[Model.lastobjED].pDataIdx];
            return true;
        }

        /// <summary>
        /// Returns how many points an element adds to the polygon: 1 for a line, 64 for a circle, 0
        /// for other types, and for arcs a count from the swept angle at 64 points per full turn,
        /// scaled by how the arc's radius compares with contourSize.
        /// </summary>
        public int calcNumOfIntermediateSections(int eNr, double contourSize)
        {
            int pIdx, pIdx2, n, rbuffer_len;
            double rbMin_len, arc_len, arc_angle, startAngle, endAngle, sections;
            double factor_ = 64;
            rbuffer_len = 3;
            pIdx = Model.objED[eNr].pDataIdx;
            switch (Model.objED[eNr].elemType)
            {
                case elementType.LINE:
                    return 1;
                case elementType.CIRCLE:
                    return (int)factor_;
                case elementType.ARC:
                case elementType.ARC2:
                    double x1, x2, y1, y2, x3, y3, orient;
                    orient = Model.objED[eNr].elemOrient;
                    x1 = Model.pData[pIdx].x;
                    y1 = Model.pData[pIdx].y;
                    x2 = Model.pData[pIdx + 1].x;
                    y2 = Model.pData[pIdx + 1].y;
                    x3 = Model.pData[pIdx + 2].x;
                    y3 = Model.pData[pIdx + 2].y;
                    // Distance from the first to the second stored point, the same radius
                    // doBuildContourStructure samples with.
                    arc_len = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
                    if (orient > 0)
                    {
                        startAngle = Math.Atan2(y2 - y1, x2 - x1);
                        endAngle = Math.Atan2(y3 - y1, x3 - x1);
                    }
                    else
                    {
                        startAngle = Math.Atan2(y2 - y1, x2 - x1);
                        endAngle = Math.Atan2(y3 - y1, x3 - x1);
                    }
                    // Unwrapping keeps the sweep in [0, 2π): start 3 rad and end -3 rad give -3 +
                    // 2π - 3 ≈ 0.28 rad.
                    if (endAngle < startAngle)
                        endAngle += 2 * Math.PI;
                    arc_angle = endAngle - startAngle;
                    sections = Math.Abs(arc_angle * factor_ / (2 * Math.PI));
                    if (sections < 1)
                        sections = 1;
                    // Between 0.4 and 2.5 times contourSize the angle-based count stays; at 2.5 or
                    // more it is multiplied by half the ratio, at 0.4 or less by three times the
                    // ratio.
                    if ((arc_len / contourSize > 0.4) && (arc_len / contourSize < 2.5))
                    {
                        // no modifications
                    }
                    else
                    {
                        if ((arc_len / contourSize) > 0.5)
                        {
                            rbMin_len = 0.5 * (arc_len / contourSize);
                            sections = rbMin_len * sections;
                        }
                        else if ((arc_len / contourSize) < 0.5)
                        {
                            rbMin_len = 3 * (arc_len / contourSize);
                            sections = rbMin_len * sections;
                        }
                    }
                    // Floors come last: at least 3 points, and at least 6, 9 or 12 once the sweep
                    // exceeds 1, 1.5 or 2 rad. Example: a quarter arc (1.571 rad) of radius 2 in a
                    // contour of size 20 gives 16, then 16 × 0.3 = 4.8, truncated to 4 and raised
                    // to 9.
                    n = (int)sections;
                    if (n < rbuffer_len)
                        n = rbuffer_len;
                    if ((arc_angle > 1) && (n < 6))
                        n = 6;
                    if ((arc_angle > 1.5) && (n < 9))
                        n = 9;
                    if ((arc_angle > 2) && (n < 12))
                        n = 12;
                    break;
                default:
                    n = 0;
                    break;
            }
            return n;
        }

        // when bool firstElem is true, this contour is stored as a complete new one
        private void doBuildContourStructure(int eNr, int n, bool firstElem)
        {
            // Appends the sampled points of element eNr to Model.pData. The polygon reads them as
            // one contiguous run from its pDataIdx, so nothing else may append to Model.pData
            // between the calls for one contour.
            int pIdx, i, idx, conIdx, counter2, pgIdx;
            double x, y, radius, x1, x2, y1, y2, x3, y3, delta, delta2, angle, angle1, angle2, orient;
            const double factor = 64;
            bool first_point = false;
            pIdx = Model.objED[eNr].pDataIdx;
            orient = Model.objED[eNr].elemOrient;
            // The first element creates a POLYGON record and a contour record pointing at eNr as
            // chain head and at the polygon; elemLength starts at n + 1 to count the closing point
            // added by calcIntermediatePoints.
            if (firstElem == true)
            {
                Model.objED.Add(new ElemData(++Model.elemDataID));
                pgIdx = Model.objED.Count - 1;
                Model.lastobjED = pgIdx;
                Model.objED[pgIdx].Initialize();
                Model.objED[pgIdx].elemType = elementType.POLYGON;
                Model.objED[pgIdx].elemUse = elementUse.POLYGONDATA;
                Model.objED[pgIdx].elemLength = n + 1;

                Model.objCD.Add(new Contour(++Model.contourID));
                conIdx = Model.objCD.Count - 1;
                Model.lastobjCD = conIdx;
                Model.objCD[conIdx].Initialize();
                Model.objCD[conIdx].cLength = 1;
                Model.objCD[conIdx].elemDataIdx = eNr;
                Model.objCD[conIdx].polygonDataIdx = pgIdx;
            }
            else
            {
                // Later elements extend the polygon created last, found through Model.lastobjED.
                pgIdx = Model.lastobjED;
                Model.objED[pgIdx].elemLength += n;
            }
            switch (Model.objED[eNr].elemType)
            {
                // A line adds only its start point; its end is the next element's start, or for
                // the last element the closing copy of the first point.
                case elementType.LINE:
                    for (i = 0; i < 1; i++)
                    {
                        Model.pData.Add(new ext3D());
                        idx = Model.pData.Count - 1;
                        Model.last_pData = idx;
                        Model.pData[idx] = Model.pData[pIdx];

                        if ((firstElem == true) && (first_point == false))
                        {
                            Model.objED[pgIdx].pDataIdx = idx;
                            first_point = true;
                        }

                    }
                    break;
                case elementType.ARC:
                case elementType.ARC2:
                    x1 = Model.pData[pIdx].x;
                    y1 = Model.pData[pIdx].y;
                    x2 = Model.pData[pIdx + 1].x;
                    y2 = Model.pData[pIdx + 1].y;
                    x3 = Model.pData[pIdx + 2].x;
                    y3 = Model.pData[pIdx + 2].y;
                    radius = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
                    // Positive orientation runs from the second stored point to the third with a
                    // non-negative sweep; otherwise the run starts at the third point and the
                    // sweep is made non-positive, e.g. angles 0 and π/2 become a run from 0 to
                    // -3π/2.
                    if (orient > 0)
                    {
                        angle1 = Math.Atan2(y2 - y1, x2 - x1);
                        angle2 = Math.Atan2(y3 - y1, x3 - x1);
                        if (angle2 < angle1)
                            angle2 += 2 * Math.PI;
                    }
                    else
                    {
                        angle1 = Math.Atan2(y3 - y1, x3 - x1);
                        angle2 = Math.Atan2(y2 - y1, x2 - x1);
                        if (angle1 < angle2)
                            angle2 -= 2 * Math.PI;
                    }
                    delta = angle2 - angle1;
                    delta2 = delta / n;
                    // i stops at n - 1, so the final angle is left to the next element; each step
                    // is delta / n, e.g. a 90° sweep with n = 9 gives 10° steps.
                    for (i = 0; i < n; i++)
                    {
                        x = x1 + radius * Math.Cos(angle1 + (i * delta2));
                        y = y1 + radius * Math.Sin(angle1 + (i * delta2));

                        Model.pData.Add(new ext3D());
                        idx = Model.pData.Count - 1;
                        Model.last_pData = idx;
                        ext3D pt;
                        pt.x = x;
                        pt.y = y;
                        pt.z = 0;
                        pt.inUse = true;
                        Model.pData[idx] = pt;

                        // Only the very first point of the contour sets the polygon's pDataIdx.
                        if ((firstElem == true) && (first_point == false))
                        {
                            Model.objED[pgIdx].pDataIdx = idx;
                            first_point = true;
                        }


                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true without changing any data.
        /// </summary>
        public bool calcStripData()
        {
            return true;
        }




        /// <summary>
        /// Builds the polygon and contour for the chosen source, closes the dialog, then marks the
        /// source elements as contour data, removing them from the element tree and adding one
        /// contour entry. For an existing contour (method 0) it only closes and refreshes.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            int lastelementIdx, contourIdx, i, selectedElem, oldIdx, nextIdx;
            string dText;

            selectedElem = Model.selectedElem;
            switch (this.loadMethod)
            {
                case 1:
                case 2:
                    this.calcIntermediatePoints(selectedElem);
                    break;
                case 3:
                    // Method 3 passes 0 so calcIntermediatePoints picks the last element group,
                    // which doImportData has just formed.
                    this.calcIntermediatePoints(0);
                    break;
                default:
                    break;
            }

            this.Close();
            Model.DeselectAll();
            Model.UpdateAllViews();
            if (this.loadMethod > 0)
            {
                if (this.loadMethod == 3)
                {
                    // Every line or arc added after oldLastElement becomes contour data; the
                    // polygon record has type POLYGON and is left as it is.
                    lastelementIdx = Model.objED.Count - 1;
                    if ((lastelementIdx - oldLastElement) > 0)
                    {
                        for (i = oldLastElement + 1; i <= lastelementIdx; i++)
                        {
                            switch (Model.objED[i].elemType)
                            {
                                case elementType.LINE:
                                case elementType.ARC:
                                case elementType.ARC2:
                                    Model.objED[i].elemUse = elementUse.CONTOURDATA;
                                    if (ObjectTool.Active)
                                        ObjectTool.treeView1_DeleteElement(i);
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (ObjectTool.Active)
                            ObjectTool.treeView1_AddContour("contour");
                    }
                }
                else if ((this.loadMethod == 1) || (this.loadMethod == 2))
                {
                    // Methods 1 and 2 walk the chain of the contour just created, starting at its
                    // head.
                    contourIdx = Model.objCD[Model.lastobjCD].elemDataIdx;
                    while (contourIdx > 0)
                    {
                        switch (Model.objED[contourIdx].elemType)
                        {
                            case elementType.LINE:
                            case elementType.ARC:
                            case elementType.ARC2:
                                Model.objED[contourIdx].elemUse = elementUse.CONTOURDATA;
                                if (ObjectTool.Active)
                                    ObjectTool.treeView1_DeleteElement(contourIdx);
                                break;
                            default:
                                break;
                        }
                        contourIdx = Model.objED[contourIdx].nextElemIdx;
                    }
                    if (ObjectTool.Active)
                        ObjectTool.treeView1_AddContour("contour");
                }
            }
        }

        /// <summary>
        /// Undoes what Contour_Load or an import changed, then closes: method 2 clears the group
        /// number of every selected element and takes one off lastElemGrNr, releasing the group
        /// made at load; method 3 marks each element above oldLastElement unused and removes it
        /// from the tree; methods 0 and 1 changed nothing.
        /// </summary>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            switch (this.loadMethod)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    if (Model.lastobjED > 0)
                    {
                        int i;
                        for (i = 1; i <= Model.lastobjED; i++)
                        {
                            if (Model.objED[i].selected==true)
                                Model.objED[i].elemGroup = 0;
                        }
                        Model.modelParam.lastElemGrNr--;
                    }
                    break;
                case 3:
                    if (Model.lastobjED > oldLastElement)
                    {
                        int j;
                        // Walks down from the newest element to oldLastElement + 1.
                        for (j = Model.lastobjED; j > oldLastElement; j--)
                        {
                            Model.objED[j].setToUnused();
                            if (ObjectTool.Active)
                                ObjectTool.treeView1_DeleteElement(j);
                        }
                    }
                    break;
                default:
                    break;
            }
            Close();
            Model.DeselectAll();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// Counts contour records in the inclusive range i1..i2 of Model.objCD whose inUse is
        /// false; i2 &lt; i1 gives 0, and 3..5 with only record 4 unused gives 1.
        /// </summary>
        public int countUnused(int i1, int i2)
        {
            int i, count;
            count = 0;

            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.objCD[i].inUse == false)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Same inclusive range rule as countUnused, counting records flagged selected.
        /// </summary>
        public int countSelected(int i1, int i2)
        {
            int i, count;
            count = 0;
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.objCD[i].selected == true)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Appends a new contour record duplicating this one, with copies of its element chain,
        /// polygon record and strip chain, and returns its index in Model.objCD.
        /// </summary>
        public int copy()
        {
            int i1, i2, idx, first, last, pIdx;
            int psIdx, s_first, s_last, actualElem;

            Model.objCD.Add(new Contour(++Model.contourID));
            i1 = Model.objCD.Count - 1;
            Model.lastobjCD = i1;

            Model.objCD[i1].cType = this.cType;
            Model.objCD[i1].cUse = this.cUse;
            Model.objCD[i1].cLength = this.cLength;
            Model.objCD[i1].inUse = this.inUse;
            Model.objCD[i1].cSign = this.cSign;
            Model.objCD[i1].cAim = this.cAim;
            Model.objCD[i1].normVector = this.normVector;

            // Each copy is linked to the indices just below and above its own, so the new chain
            // follows the old one only when successive copy() calls return consecutive indices;
            // the ends are then cut to 0. Example: copies at 20, 21, 22 get prev/next 19/21,
            // 20/22, 21/23, then 20's prev and 22's next become 0.
            idx = this.elemDataIdx;
            first = 0;
            last = 0;
            while (idx > 0)
            {
                actualElem = Model.objED[idx].copy();
                if (first == 0)
                    first = actualElem;
                Model.objED[actualElem].prevElemIdx = actualElem - 1;
                Model.objED[actualElem].nextElemIdx = actualElem + 1;
                if (Model.objED[idx].nextElemIdx == 0)
                    last = actualElem;
                idx = Model.objED[idx].nextElemIdx;
            }
            Model.objED[first].prevElemIdx = 0;
            Model.objED[last].nextElemIdx = 0;

            idx = this.polygonDataIdx;
            // The polygon is a single record, copied once.
            pIdx = Model.objED[idx].copy();

            psIdx = this.stripDataIdx;
            s_first = 0;
            s_last = 0;
            // Strip records get the same neighbour linking as the elements.
            while (psIdx > 0)
            {
                actualElem = Model.objSD[psIdx].copy();
                if (s_first == 0)
                    s_first = actualElem;
                Model.objSD[actualElem].prevStripIdx = actualElem - 1;
                Model.objSD[actualElem].nextStripIdx = actualElem + 1;

                if (Model.objSD[psIdx].nextStripIdx == 0)
                    s_last = actualElem;
                psIdx = Model.objSD[psIdx].nextStripIdx;
            }
            Model.objSD[s_first].prevStripIdx = 0;
            Model.objSD[s_last].nextStripIdx = 0;

            Model.objCD[i1].elemDataIdx = first;
            Model.objCD[i1].polygonDataIdx = pIdx;
            Model.objCD[i1].stripDataIdx = s_first;
            Model.objCD[i1].prevContour = 0;
            Model.objCD[i1].nextContour = 0;
            return i1;
        }


        /// <summary>
        /// Returns 1 when the polygon's signed shoelace area is positive and -1 otherwise, zero
        /// area included. Example: (0,0), (1,0), (1,1), (0,1) sums to 0.5 × (0 + 1 + 1 + 0) = 1, so
        /// 1 is returned.
        /// </summary>
        public int Orientation()
        {
            int i, polIdx, polType, polQty, polygonDataIdx;
            double area = 0;
            ext3D p1 = new ext3D(); p1.x = p1.y = p1.z = 0;
            ext3D p2 = new ext3D(); p2.x = p2.y = p2.z = 0;

            polIdx = this.polygonDataIdx;
            polType = (int)Model.objED[polIdx].elemType;
            polQty = Model.objED[polIdx].elemLength;
            polygonDataIdx = Model.objED[polIdx].pDataIdx;

            switch (polType)
            {
                case (int)elementType.POLYGON:
                    for (i = 0; i < polQty; i++)
                    {
                        p1 = Model.pData[polygonDataIdx + i];
                        // The last point pairs with the first; with the closing copy from
                        // calcIntermediatePoints that pair adds nothing.
                        if (i < polQty - 1)
                            p2 = Model.pData[polygonDataIdx + i + 1];
                        else
                            p2 = Model.pData[polygonDataIdx];
                        area = area + (0.5 * ((p1.x * p2.y) - (p2.x * p1.y)));
                    }
                    break;
                default:
                    // A non-polygon record leaves area at 0, so -1 is returned after the message.
                    MessageBox.Show("error in function Contour.Orientation() -> unknown element type?");
                    break;
            }

            if (area > 0)
                return 1;	// clockwise			-> inner
            return -1;		// counter-clockwise	-> outer
        }

        // change the orientation
        public bool ChangeOrientation()
        {
            // Reverses the contour's direction in three steps: swaps the two points of each line
            // and negates each arc's elemOrient, reverses the prev/next links of the chain, then
            // reverses the polygon's points and negates normVector.
            int idx, elementLength, i, pIdx, buflen, nextIdx;
            int rbuffer_len = 4096;
            elementType elemType;
            ext3D ext3Dbuffer;
            ext3D[] rbuffer;
            ext3Dbuffer = new ext3D();


            idx = this.elemDataIdx;

            while (idx > 0)
            {
                elemType = Model.objED[idx].elemType;
                elementLength = Model.objED[idx].elemLength;
                // An element with 4096 or more points stops the method with false.
                if (elementLength >= rbuffer_len)
                {
                    MessageBox.Show("error: buffer overflow in function 'contour.ChangeOrientation()'");
                    return false;
                }

                switch (elemType)
                {
                    case elementType.LINE:

                        pIdx = Model.objED[idx].pDataIdx;
                        ext3Dbuffer = Model.pData[pIdx];
                        Model.pData[pIdx] = Model.pData[pIdx + 1];
                        Model.pData[pIdx + 1] = ext3Dbuffer;
                        break;

                    case elementType.ARC:
                    case elementType.ARC2:

                        Model.objED[idx].elemOrient = -1 * Model.objED[idx].elemOrient;
                        break;

                    default:
                        break;
                }
                idx = Model.objED[idx].nextElemIdx;
            }

            idx = this.elemDataIdx;

            // Swapping next and prev on every element reverses the chain, and the old tail, whose
            // original next is 0, becomes the new head. Example: 5 → 6 → 7 becomes 7 → 6 → 5 with
            // elemDataIdx 7.
            while (idx > 0)
            {
                nextIdx = Model.objED[idx].nextElemIdx;
                Model.objED[idx].nextElemIdx = Model.objED[idx].prevElemIdx;
                Model.objED[idx].prevElemIdx = nextIdx;
                if (nextIdx == 0)
                    this.elemDataIdx = idx;
                idx = nextIdx;
            }


            // ChangeOrientation : Polygon



            idx = this.polygonDataIdx;
            // The points are buffered first because reversing in place would overwrite values
            // still to be read; the closing copy ends up first and the old first point last, so
            // the outline stays closed.
            buflen = Model.objED[idx].elemLength;
            rbuffer = new ext3D[buflen];

            pIdx = Model.objED[idx].pDataIdx;

            for (i = 0; i < buflen; i++)
            {
                rbuffer[i] = Model.pData[pIdx + i];
            }
            for (i = 0; i < buflen; i++)
            {
                Model.pData[pIdx + i] = rbuffer[buflen - 1 - i];
            }


            normVector.x *= -1;
            normVector.y *= -1;
            normVector.z *= -1;

            for (i = 0; i < buflen; i++)
            {
                rbuffer[i].x = 0;
                rbuffer[i].y = 0;
                rbuffer[i].z = 0;
                rbuffer[i].inUse = false;
            }


            return true;
        }

        /// <summary>
        /// Marks the contour, every element in its chain, its polygon record and its first strip
        /// record unused and removes the elements and polygon from the object tree; the chain links
        /// are kept, which lets undo_Clear walk the same chain.
        /// </summary>
        public void setToUnused()
        {
            int idx, polIdx, stripIdx;
            this.inUse = false;
            idx = this.elemDataIdx;
            while (idx > 0)
            {
                Model.objED[idx].inUse = false;
                ObjectTool.treeView1_DeleteElement(idx);
                idx = Model.objED[idx].nextElemIdx;
            }
            polIdx = this.polygonDataIdx;
            if (polIdx > 0)
            {
                Model.objED[polIdx].inUse = false;
                ObjectTool.treeView1_DeleteElement(polIdx);
            }
            stripIdx = this.stripDataIdx;
            if (stripIdx > 0)
            {
                Model.objSD[stripIdx].inUse = false;
            }
        }

        public void redo_Clear()
        {
            this.setToUnused();
        }

        /// <summary>
        /// Sets inUse back on the same records setToUnused cleared, following the chain links that
        /// setToUnused left in place.
        /// </summary>
        public void undo_Clear()
        {
            int idx, polIdx, stripIdx;
            this.inUse = true;
            idx = this.elemDataIdx;
            while (idx > 0)
            {
                Model.objED[idx].inUse = true;
                idx = Model.objED[idx].nextElemIdx;
            }
            polIdx = this.polygonDataIdx;
            if (polIdx > 0)
            {
                Model.objED[polIdx].inUse = true;
            }
            stripIdx = this.stripDataIdx;
            if (stripIdx > 0)
            {
                Model.objSD[stripIdx].inUse = true;
            }
        }

        public void shift(double dx, double dy, double dz)
        {
            ext3D shiftVector;
            shiftVector.x = dx;
            shiftVector.y = dy;
            shiftVector.z = dz;
            shiftVector.inUse = true;
            shiftV(shiftVector);
        }

        /// <summary>
        /// Adds shiftVec to the stored points of the element chain in pass 1 and of the chain
        /// starting at the polygon record in pass 2. Lines, arcs, polygons and polylines shift
        /// elemLength points from pDataIdx; a circle shifts only its first stored point. Zero
        /// components are skipped, which gives the same result as adding 0.
        /// </summary>
        private void shiftV(ext3D shiftVec)
        {
            int i, j, idx, length, pIdx;
            ext3D pptr;
            pptr = new ext3D();

            for (j = 1; j <= 2; j++)
            {
                if (j == 1)
                    idx = this.elemDataIdx;
                else
                    idx = this.polygonDataIdx;
                while (idx > 0)
                {
                    switch (Model.objED[idx].elemType)
                    {
                        case elementType.LINE:
                        case elementType.ARC:
                        case elementType.POLYGON:
                        case elementType.POLYLINE:
                        case elementType.ARC2:
                            length = Model.objED[idx].elemLength;
                            pIdx = Model.objED[idx].pDataIdx;
                            for (i = 0; i < length; i++)
                            {
                                pptr = Model.pData[pIdx + i];
                                if (shiftVec.x != 0)
                                    pptr.x = pptr.x + shiftVec.x;
                                if (shiftVec.y != 0)
                                    pptr.y = pptr.y + shiftVec.y;
                                if (shiftVec.z != 0)
                                    pptr.z = pptr.z + shiftVec.z;
                                // ext3D is a struct read by value from the list, so the changed
                                // copy has to be written back.
                                Model.pData[pIdx + i] = pptr;
                            }
                            break;
                        case elementType.CIRCLE:
                            pIdx = Model.objED[idx].pDataIdx;
                            pptr = Model.pData[pIdx];
                            if (shiftVec.x != 0)
                                pptr.x = pptr.x + shiftVec.x;
                            if (shiftVec.y != 0)
                                pptr.y = pptr.y + shiftVec.y;
                            if (shiftVec.z != 0)
                                pptr.z = pptr.z + shiftVec.z;
                            Model.pData[pIdx] = pptr;
                            break;
                        default:
                            break;
                    }
                    idx = Model.objED[idx].nextElemIdx;
                }
            }
        }





        private void button1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Finds the contour owning element eNr: rewinds to the chain head through prevElemIdx and
        /// returns the first in-use contour in 1..Model.lastobjCD whose elemDataIdx is that head,
        /// or 0 when none matches.
        /// </summary>
        public static int elemIdxToContourIdx(int eNr)
        {
            int idx;
            idx = eNr;

            while (Model.objED[idx].prevElemIdx > 0)
                idx = Model.objED[idx].prevElemIdx;

            if (Model.lastobjCD > 0)
            {
                for (int k = 1; k <= Model.lastobjCD; k++)
                {
                    if (Model.objCD[k].inUse == true)
                    {
                        if (Model.objCD[k].elemDataIdx == idx)
                            return k;
                    }
                }
            }
            return 0;
        }




        /// <summary>
        /// Writes the contour's elements into fld in the import format: a LINE or ARC line followed
        /// by one 'x, y' line per stored point, coordinates cut to float. If no element is
        /// selected, the contour head becomes Model.selectedElem.
        /// </summary>
        private void TransformContourToData(int cIdx, System.Windows.Forms.TextBox fld)
        {
            int eIdx, pIdx;
            string line;
            line = "";

            eIdx = Model.objCD[cIdx].elemDataIdx;
            while (eIdx > 0)
            {
                if (Model.selectedElem <= 0)
                    Model.selectedElem = eIdx;
                float x1, y1, x2, y2, x3, y3;
                elementType tp = Model.objED[eIdx].elemType;
                switch (tp)
                {
                    case elementType.LINE:
                        pIdx = Model.objED[eIdx].pDataIdx;
                        x1 = (float)Model.pData[pIdx].x;
                        y1 = (float)Model.pData[pIdx].y;
                        x2 = (float)Model.pData[pIdx + 1].x;
                        y2 = (float)Model.pData[pIdx + 1].y;
                        line += "LINE\r\n";
                        line += x1 + ", " + y1 + "\r\n";
                        line += x2 + ", " + y2 + "\r\n";
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        pIdx = Model.objED[eIdx].pDataIdx;
                        x1 = (float)Model.pData[pIdx].x;
                        y1 = (float)Model.pData[pIdx].y;
                        x2 = (float)Model.pData[pIdx + 1].x;
                        y2 = (float)Model.pData[pIdx + 1].y;
                        x3 = (float)Model.pData[pIdx + 2].x;
                        y3 = (float)Model.pData[pIdx + 2].y;
                        line += "ARC\r\n";
                        line += x1 + ", " + y1 + "\r\n";
                        line += x2 + ", " + y2 + "\r\n";
                        line += x3 + ", " + y3 + "\r\n";
                        break;
                    default:
                        MessageBox.Show("Information: unimplemented case in function 'TransformContourToData()'");
                        break;
                }
                eIdx = Model.objED[eIdx].nextElemIdx;
            }
            fld.Text = line;
        }

        /// <summary>
        /// Same text format as TransformContourToData, for the chain holding eNr after rewinding to
        /// its head; an ungrouped element shows the closed-shape message, closes the dialog and
        /// leaves the box empty.
        /// </summary>
        private void TransformElementsToData(int eNr, System.Windows.Forms.TextBox fld)
        {
            int eIdx, pIdx, groupNr;
            string line;
            float x1, y1, x2, y2, x3, y3;
            bool ok;
            ok = true;
            line = "";

            groupNr = Model.objED[eNr].elemGroup;
            if (groupNr <= 0)
            {
                MessageBox.Show("The elements selected dont have a closed shape.\r\nAn attempt to create a closed shape failed.\r\n-> Clean raw data\r\n-> Remove identical and wrongly defined elements\r\n-> Set group tolerance value\r\n-> Regroup the elements", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ok = false;
                doExit();
            }
            eIdx = eNr;
            if (ok == true)
            {
                while (Model.objED[eIdx].prevElemIdx > 0)
                    eIdx = Model.objED[eIdx].prevElemIdx;

                while (eIdx > 0)
                {
                    elementType tp = Model.objED[eIdx].elemType;
                    switch (tp)
                    {
                        case elementType.LINE:
                            pIdx = Model.objED[eIdx].pDataIdx;
                            x1 = (float)Model.pData[pIdx].x;
                            y1 = (float)Model.pData[pIdx].y;
                            x2 = (float)Model.pData[pIdx + 1].x;
                            y2 = (float)Model.pData[pIdx + 1].y;
                            line += "LINE\r\n";
                            line += x1 + ", " + y1 + "\r\n";
                            line += x2 + ", " + y2 + "\r\n";
                            break;
                        case elementType.ARC:
                        case elementType.ARC2:
                            pIdx = Model.objED[eIdx].pDataIdx;
                            x1 = (float)Model.pData[pIdx].x;
                            y1 = (float)Model.pData[pIdx].y;
                            x2 = (float)Model.pData[pIdx + 1].x;
                            y2 = (float)Model.pData[pIdx + 1].y;
                            x3 = (float)Model.pData[pIdx + 2].x;
                            y3 = (float)Model.pData[pIdx + 2].y;
                            line += "ARC\r\n";
                            line += x1 + ", " + y1 + "\r\n";
                            line += x2 + ", " + y2 + "\r\n";
                            line += x3 + ", " + y3 + "\r\n";
                            break;
                        default:
                            MessageBox.Show("Information: unimplemented case in function 'TransformContourToData()'");
                            doExit();
                            break;
                    }
                    eIdx = Model.objED[eIdx].nextElemIdx;
                }
            }
            fld.Text = line;
        }

        /// <summary>
        /// Redraws the preview on every paint of the form, since drawing made through
        /// CreateGraphics is not kept.
        /// </summary>
        private void Contour_Paint(object sender, PaintEventArgs e)
        {
            this.doDraw();
        }

        /// <summary>
        /// Only for an existing contour: after confirmation each chain element becomes raw data and
        /// returns to the element tree, and the contour is marked unused and removed from the tree.
        /// Afterwards only OK stays enabled, and with loadMethod 0 OK just closes and refreshes.
        /// </summary>
        private void btn_back2Elem_Click(object sender, System.EventArgs e)
        {
            if (this.loadMethod == 0)
            {
                int cIdx, elemIdx;
                DialogResult result;
                string msg = "do you really want to transform back the contour to elements\r\n(cannot be undone)'";
                result = System.Windows.Forms.MessageBox.Show(null, msg, "Error", System.Windows.Forms.MessageBoxButtons.OKCancel);

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    cIdx = selectedContour;
                    elemIdx = Model.objCD[cIdx].elemDataIdx;
                    while (elemIdx > 0)
                    {
                        Model.objED[elemIdx].elemUse = elementUse.RAWDATA;
                        ObjectTool.treeView1_AddElementByIndex(elemIdx);
                        elemIdx = Model.objED[elemIdx].nextElemIdx;
                    }
                    Model.objCD[cIdx].inUse = false;
                    ObjectTool.treeView1_DeleteContour(cIdx);
                    loadMethod = 0;
                    btn_back2Elem.Enabled = false;
                    btn_LoadTextFormat.Enabled = false;
                    btn_ok.Enabled = true;
                    btn_Cancel.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks whether every turn of contour cNr's polygon goes the same way by calling
        /// Point_isRight_2D on each run of three consecutive points, +1 for true and -1 for false.
        /// If all qty - 1 results agree, the contour record is cleared and removed from the tree
        /// and the polygon's index is returned; otherwise 0.
        /// </summary>
        public int Transform2Polygon(int cNr)
        {
            int pIdx, qty, lrCounter;
            bool isRight;
            int polygonDataIdx = Model.objCD[cNr].polygonDataIdx;
            qty = Model.objED[polygonDataIdx].elemLength;
            pIdx = Model.objED[polygonDataIdx].pDataIdx;
            ext3D p0, p1, p2;
            lrCounter = 0;
            for (int i = 0; i < qty - 1; i++)
            {
                // The last triple wraps to point 1, not 0, because the final point repeats point
                // 0: with qty 5, i = 3 uses points 3, 4 and 1.
                if (i < qty - 2)
                {
                    p0 = Model.pData[pIdx + i];
                    p1 = Model.pData[pIdx + i + 1];
                    p2 = Model.pData[pIdx + i + 2];
                }
                else
                {
                    p0 = Model.pData[pIdx + i];
                    p1 = Model.pData[pIdx + i + 1];
                    p2 = Model.pData[pIdx + 1];
                }
                isRight = Model.calc2D.Point_isRight_2D(p2, p0, p1);
                if (isRight==true)
                {
                    lrCounter = lrCounter + 1;
                }
                else
                {
                    lrCounter = lrCounter - 1;
                }
            }
            if (Math.Abs(lrCounter) == qty - 1)
            {
                Model.objCD[cNr].inUse = false;
                Model.objCD[cNr].elemDataIdx = 0;
                Model.objCD[cNr].nextContour = 0;
                Model.objCD[cNr].prevContour = 0;
                if (ObjectTool.Active)
                    ObjectTool.treeView1_DeleteContour(cNr);
                return polygonDataIdx;
            }
            return 0;
        }




        /// <summary>
        /// Macro counterpart of OK for selected elements: uses eNr or else the selected element,
        /// forms a closed group when the element has none, builds the polygon and contour, then
        /// marks the chain elements as contour data.
        /// </summary>
        public static bool CreateContour_Macro(int eNr)
        {
            int elemIdx;
            int groupNr, numOfClosedData;

            if (eNr == 0)
                eNr = Model.selectedElem;
            if (eNr == 0)
            {
                MessageBox.Show("error: missing element reference in function 'CreateContour_Macro()'");
                return false;
            }

            if (Model.objED[eNr].elemGroup == 0)
            {
                numOfClosedData = Model.objED[eNr].doGroupClosedData(1);
                if (numOfClosedData <= 0)
                {
                    MessageBox.Show("error: function CreateContour_Macro(), unable to build a closed group by means of the selected elements.");
                    return false;
                }
            }
            // calcIntermediatePoints reads only Model data, so the record at index 0 just serves
            // as the object to call it on.
            Model.objCD[0].calcIntermediatePoints(eNr);

            Model.DeselectAll();
            Model.UpdateAllViews();
            elemIdx = Model.objCD[Model.lastobjCD].elemDataIdx;

            while (elemIdx > 0)
            {
                elementType tp = Model.objED[elemIdx].elemType;
                switch (tp)
                {
                    case elementType.LINE:
                    case elementType.ARC:
                    case elementType.ARC2:
                        Model.objED[elemIdx].elemUse = elementUse.CONTOURDATA;
                        if (ObjectTool.Active)
                            ObjectTool.treeView1_DeleteElement(elemIdx);
                        break;
                    default:
                        break;
                }
                elemIdx = Model.objED[elemIdx].nextElemIdx;
            }
            if (ObjectTool.Active)
                ObjectTool.treeView1_AddContour("contour");
            return true;
        }
        /// <summary>
        ///   Bereinigt alle benutzen Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code
        /// <summary>
        ///   Erforderliche Methode für die Designerunterstützung.
        ///   Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Contour));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_LoadTextFormat = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.fld_msg = new System.Windows.Forms.TextBox();
            this.fld_textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_back2Elem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // pictureBox1

            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 144);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;

            // btn_LoadTextFormat
            this.btn_LoadTextFormat.Location = new System.Drawing.Point(343, 98);
            this.btn_LoadTextFormat.Name = "btn_LoadTextFormat";
            this.btn_LoadTextFormat.Size = new System.Drawing.Size(186, 24);
            this.btn_LoadTextFormat.TabIndex = 1;
            this.btn_LoadTextFormat.Text = "Load Data (Textfile) ...";
            this.btn_LoadTextFormat.UseVisualStyleBackColor = true;
            this.btn_LoadTextFormat.Click += new System.EventHandler(this.btn_LoadTextFormat_Click);
            // btn_ok
            this.btn_ok.Location = new System.Drawing.Point(467, 478);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(62, 24);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.Location = new System.Drawing.Point(343, 478);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(118, 24);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // fld_msg
            //
            this.fld_msg.Location = new System.Drawing.Point(12, 98);
            this.fld_msg.Multiline = true;
            this.fld_msg.Name = "fld_msg";
            this.fld_msg.ReadOnly = true;
            this.fld_msg.Size = new System.Drawing.Size(320, 40);
            this.fld_msg.TabIndex = 4;
            //
            // fld_textBox2
            //
            this.fld_textBox2.Location = new System.Drawing.Point(343, 145);
            this.fld_textBox2.Multiline = true;
            this.fld_textBox2.Name = "fld_textBox2";
            this.fld_textBox2.ReadOnly = true;
            this.fld_textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fld_textBox2.Size = new System.Drawing.Size(186, 320);
            this.fld_textBox2.TabIndex = 6;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(387, 65);
            this.label1.TabIndex = 7;
            this.label1.Text = resources.GetString("label1.Text");
            //
            // btn_back2Elem
            //
            this.btn_back2Elem.Location = new System.Drawing.Point(15, 478);
            this.btn_back2Elem.Name = "btn_back2Elem";
            this.btn_back2Elem.Size = new System.Drawing.Size(174, 24);
            this.btn_back2Elem.TabIndex = 9;
            this.btn_back2Elem.Text = "back Tranformation to elements";
            this.btn_back2Elem.UseVisualStyleBackColor = true;
            this.btn_back2Elem.Click += new System.EventHandler(this.btn_back2Elem_Click);
            //
            // Contour
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 522);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_back2Elem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fld_textBox2);
            this.Controls.Add(this.fld_msg);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_LoadTextFormat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Contour";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create/Show Contour";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Contour_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Contour_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
