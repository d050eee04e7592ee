/*
 * Holds the Model form's shared static state and the selection logic that works on it. The state
 * includes the per-kind object lists, the open view windows, lookup text tables, helper
 * calculators and the selection indices. The selection code clears every selected flag and index,
 * counts selected items, and selects microbes, elements and links that fall inside a rubber-band
 * rectangle. For the rectangle test it projects model coordinates into view pixels using each view
 * window's origin, scale, direction and height. It can also spread a selection along links until
 * no linked microbe is left unselected. Every list loop here starts at index 1, so slot 0 of each
 * list is never read or changed by this code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Summary description for Model.
    /// </summary>
    public partial class Model : Form
    {
        public static viewData[] viewData_LAB = new viewData[16];
        public static viewData[] viewData_SIM = new viewData[16];
        /// <summary>
        /// The selection methods index this list by viewNr. Each entry supplies theViewData (origin
        /// x0/y0/z0, scale, viewType) and Bounds.Height, which map model coordinates to pixels, and
        /// each is refreshed after a rectangle selection.
        /// </summary>
        public static List<Viewname> viewWindow = new List<Viewname>(); //viewWindow - class("Viewname") - Öffnet das Viewfenster 

        public static TreeView treeView1 = new TreeView();
        public static Point[] openGLwndPosition = new Point[6];
        public static Point[] openGLwndSize = new Point[6];
        public static Point[] openGLwndPosition_LAB = new Point[6];
        public static Point[] openGLwndSize_LAB = new Point[6];
        public static Point[] openGLwndPosition_SIM = new Point[6];
        public static Point[] openGLwndSize_SIM = new Point[6];

        /// <summary>
        /// The selection loops walk objM from index 1 to lastMicrobe. That counter must not exceed
        /// objM.Count - 1, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<Microbe> objM = new List<Microbe>();//objM - class("Microbe") - Funktion enthält Methoden und Attribute der Nanoobjekte.
        public static List<Microbe_SPH> objSPH = new List<Microbe_SPH>();
        public static List<Fixpoint> objF = new List<Fixpoint>(); //fixpunktobjekt.cs - Euklidische Distanz als Attribut
        public static List<ElemData> objED = new List<ElemData>(); //ElemData - class("ElemData") - Funktion enthält Methoden und Attribute der 3D-Objekte.
        public static List<GridData> objGD = new List<GridData>(); //GridData - class("GridData") - Funktion enthält Methoden und Attribute der Gitterobjekte. Größe der Grids, ecken, eckenabstand
        public static List<stripData> objSD = new List<stripData>(); //Strip - Animationsfunktion werden definiert.
        public static List<Contour> objCD = new List<Contour>(); //Contour.cs - Push/Pull als Attribut.
        public static List<ext3D> pData = new List<ext3D>(); //pData - class("ext3D") - Klasse für die Bitmaps.
        public static List<ext3D> tData = new List<ext3D>(); //TData - class("Textruledaten") - Textkonstruktio
        public static List<Link> objK = new List<Link>(); //objK - class("Link") - Funktion enthält Methoden und Attribute für die Links.

        public static List<InteractionRule> iActRule = new List<InteractionRule>(); //iActRule - class("Interaction") - Interaktionsmodul
        public static List<InteractionRule_Group> iActRuleGrp = new List<InteractionRule_Group>(); //iActRuleGrp - class("Interaction") - Interaktionsmodule für Gruppe
        public static List<InteractionRule_byName> iActRuleByName = new List<InteractionRule_byName>(); //iActRuleByName - class("Interaction") - Interaktionsmodule für Regelnamen
        public static List<FrictionRule> frictRule = new List<FrictionRule>(); //frictRule - class("FrictionRule") - Reibver im Flüssigkeiten
        public static List<CtrlSystem_Auto> ctrlSytem_auto = new List<CtrlSystem_Auto>(); //ctrlSytem_auto - class("CtrlSystem_Auto") - automatisches Kontrollsystem
        public static List<PointCurve> ptCurve = new List<PointCurve>(); //PtCurve
        public static List<PointCurve_External> ptCurveExt = new List<PointCurve_External>(); // external PtCurve

        public static List<Undo> evtList = new List<Undo>();
        public static List<Redo> redoList = new List<Redo>();
        public static List<GroupProperties> groupProp = new List<GroupProperties>();
        public static List<CreateActuator> actrPtr = new List<CreateActuator>();
        public static List<CreateDamper> dampPtr = new List<CreateDamper>();
        public static List<ControlSystem_byFormula> ctrlSysPtr = new List<ControlSystem_byFormula>();
        public static List<CtrlSystem_Constraint_Movement> ctrlSystem_ConMovPtr = new List<CtrlSystem_Constraint_Movement>();

        public static graphicParameter[] gParam = new graphicParameter[32];

        public static Rectangle screenBitsBounds = new Rectangle();

        public static int[] last_materialItem = new int[32];
        public static int lastMaterialParamIdx = -1;
        public static string[] unitSystem_model_Text = new string[3];
        public static string[] unitLength_Text = new string[6];
        public static string[] standardColor_Text = new string[26];
        public static string[] standardMaterial_Text = new string[22];
        public static string[] iActConst_Text = new string[10];
        public static string[] iActMethod_Text = new string[8];
        public static string[] iActMode_Text = new string[3];

        /// <summary>
        /// ppi / inch gives pixels per centimetre: 76.19 / 2.54 ≈ 29.996. With a view scale of 1,
        /// one coordinate unit therefore maps to about 30 pixels in the rectangle tests.
        /// </summary>
        public static double ppi = 76.19; // pixel per inch
        public static double inch = 2.54; // cm per inch

        public static functions_3D calc3D = new functions_3D();
        public static functions_2D calc2D = new functions_2D();
        public static operation_3D op3D = new operation_3D();
        public static Function_General fctGeneral = new Function_General();

        public static bool quitOperationActive = false;

        public static Tool_AutoContextInfo autoContextTool = new Tool_AutoContextInfo();
        public static Point nullPoint = new Point(0, 0);
        public static ext3D nullPoint_3D = new ext3D();
        public static Matrix3D Matrix0 = new Matrix3D();

        public static Form viewWindowOwner = new Form(); // only as parameter for new viewWindow[i].Show()

        public static bool splashScreenDone = false;
        public static bool doUpdateStatusBar = false;

        public static bool mergeInProgress = false;
        /// <summary>
        /// Static field initializers run in textual order, so this value must stay declared before
        /// pointDataBuffer. Changing it later does not resize the array, which keeps the length it
        /// had when the class was initialised.
        /// </summary>
        public static int maxPointDataBufferIdx = 4098;
        public static ext3D[] pointDataBuffer = new ext3D[maxPointDataBufferIdx];
        public static int polygonPtCounter = 0;

        public static string modelFileName = string.Empty;

        public static string[] matGroup_Text = new string[32];
        public static string[,] material_Text = new string[8, 32];

        public static double openGL_sizeFac = 30d;

        public static int unspecified_color = 216;

        public static bool[] endOfWire = new bool[70000];

        static Matrix3D M0 = new Matrix3D();

        //Zeiger
        public static zeigerData[] zeiger = new zeigerData[3];

        /// <summary>
        /// The link rectangle selection sets this to LINK_ZEIGER when a link ends up selected.
        /// </summary>
        public static zeigerType lastZeigerType = zeigerType.OBJECT_ZEIGER;

        /// <summary>
        /// DeselectAllElementPoints walks indices 0 to 2 of this array, so it must keep at least
        /// three entries.
        /// </summary>
        public static pointSelectionBuffer[] ptSelectionBuffer = new pointSelectionBuffer[3];

        /// <summary>
        /// Clears selection state for every object kind through the helpers below, then resets the
        /// field, automatic control system and plane indices, which have no helper of their own.
        /// The tree view is cleared last, after all model flags and indices are already reset.
        /// </summary>
        public static void DeselectAll()
        {
            DeselectAllMicrobes();
            DeselectAllElements();
            DeselectAllElementPoints();
            DeselectAllContours();
            DeselectAllFixpoints();
            DeselectAllLinks();
            DeselectAllGrids();
            DeselectAllPointCurveExt();
            DeselectAllParticles();
            DeselectAllPlanes();
            DeselectAlliActRules();
            DeselectAlliActRulesByNames();
            DeselectAllFrictionRules();
            DeselectAllPointCurves();
            DeselectAllPointCurvesExt();
            DeselectAlliActRulesGroup();
            DeselectAllGroupProperties();
            DeselectAllActuators();
            DeselectAllDampers();
            selectedField = 0;
            selectedCtrlSystem_auto = 0;
            selectedPlane = 0;

            // Runs after the model flags are cleared, so the tree view is deselected only once
            // nothing in the model is marked selected.
            ObjectTool.treeView1_Deselect();
        }

        /// <summary>
        /// n = Count - 1 is the highest index visited, and the loop starts at 1. A list with zero
        /// or one entry therefore touches no flags, but selectedDamper is still reset to 0.
        /// </summary>
        private static void DeselectAllDampers()
        {
            int i;
            int n = dampPtr.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    dampPtr[i].selected = false;
                }
            }
            selectedDamper = 0;

        }

        /// <summary>
        /// Same pattern as the dampers: flags at indices 1..Count-1 are cleared, and
        /// selectedActuator is always reset to 0.
        /// </summary>
        private static void DeselectAllActuators()
        {
            int i;
            int n = actrPtr.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    actrPtr[i].selected = false;
                }
            }
            selectedActuator = 0;

        }

        /// <summary>
        /// Clears the flags at indices 1..Count-1. Unlike the damper and actuator helpers, it
        /// resets no selected-index field.
        /// </summary>
        private static void DeselectAllGroupProperties()
        {
            int i;
            int n = groupProp.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    groupProp[i].selected = false;
                }
            }
        }

        /// <summary>
        /// Microbes lose their selected flag, their group flag and their display mode. SPH objects
        /// only lose their two flags. Both loops are bounded by the lastMicrobe / lastMicrobeSPH
        /// counters, not by the list counts. Afterwards the four related selection indices,
        /// including selectedPlane, are set to 0.
        /// </summary>
        public static void DeselectAllMicrobes()
        {
            int i;
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; ++i)
                {
                    objM[i].selected = false;
                    objM[i].selected_asGroup = false;
                    objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
                }
            }
            if (lastMicrobeSPH > 0)
            {
                for (i = 1; i <= lastMicrobeSPH; ++i)
                {
                    objSPH[i].selected = false;
                    objSPH[i].selected_asGroup = false;
                }
            }
            selectedObj = 0;
            selectedObj2 = 0;
            selectedPlane = 0;
            selectedObjGroupSPH = 0;
        }

        /// <summary>
        /// Delegates entirely to DeselectAllMicrobes, which also sets selectedPlane to 0.
        /// </summary>
        private static void DeselectAllPlanes()
        {
            DeselectAllMicrobes();
        }

        /// <summary>
        /// Repeats the SPH part of DeselectAllMicrobes without touching microbes, then clears the
        /// selected SPH group number.
        /// </summary>
        private static void DeselectAllParticles()
        {
            if (lastMicrobeSPH > 0)
            {
                for (int i = 1; i <= lastMicrobeSPH; ++i)
                {
                    objSPH[i].selected = false;
                    objSPH[i].selected_asGroup = false;
                }
            }
            selectedObjGroupSPH = 0;
        }

        private static void DeselectAllGrids()
        {
            int i;
            int n = objGD.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    objGD[i].selected = false;
                }
            }
            selectedGrid = 0;
        }

        private static void DeselectAllElements()
        {
            int i;
            int n = objED.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    objED[i].selected = false;
                    objED[i].selected_asGroup = false;
                }
            }
            selectedElem = 0;
        }

        /// <summary>
        /// Unlike the list loops, this one includes index 0, because all three buffer slots are
        /// cleared.
        /// </summary>
        private static void DeselectAllElementPoints()
        {
            for (int i = 0; i <= 2; i++)
                ptSelectionBuffer[i].used = false;
        }

        private static void DeselectAllContours()
        {
            int i;
            int n = objCD.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    objCD[i].selected = false;
                }
            }
            selectedContour = 0;
        }

        /// <summary>
        /// Bounded by lastFixpoint rather than objF.Count. No selected-index field is reset here.
        /// </summary>
        private static void DeselectAllFixpoints()
        {
            if (lastFixpoint > 0)
            {
                for (int i = 1; i <= lastFixpoint; ++i)
                {
                    objF[i].selected = false;
                }
            }
        }

        /// <summary>
        /// Clears the point curves at indices 1..Count-1, then sets selectedPointCurve to 0.
        /// </summary>
        private static void DeselectAllPointCurves()
        {
            int i;
            int n = ptCurve.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    ptCurve[i].selected = false;
                }
            }
            selectedPointCurve = 0;
        }

        /// <summary>
        /// Bounded by ptCurveExt.Count - 1 and resets selectedPointCurve_ext.
        /// DeselectAllPointCurveExt clears the same list's flags but is bounded by
        /// lastPointCurveExt.
        /// </summary>
        private static void DeselectAllPointCurvesExt()
        {
            int i;
            int n = ptCurveExt.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    ptCurveExt[i].selected = false;
                }
            }
            selectedPointCurve_ext = 0;
        }

        /// <summary>
        /// Three helpers follow the same pattern for the three interaction rule lists: clear flags
        /// at indices 1..Count-1, then set the matching selected index to 0.
        /// </summary>
        private static void DeselectAlliActRules()
        {
            int i;
            int n = iActRule.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    iActRule[i].selected = false;
                }
            }
            selectediActRule = 0;
        }

        private static void DeselectAlliActRulesGroup()
        {
            int i;
            int n = iActRuleGrp.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    iActRuleGrp[i].selected = false;
                }
            }
            selectediActRule_group = 0;
        }

        private static void DeselectAlliActRulesByNames()
        {
            int i;
            int n = iActRuleByName.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    iActRuleByName[i].selected = false;
                }
            }
            selectediActRule_byName = 0;
        }

        /// <summary>
        /// Clears the friction rule flags at indices 1..Count-1 and resets selectedFrictionRule.
        /// </summary>
        private static void DeselectAllFrictionRules()
        {
            int i;
            int n = frictRule.Count - 1;
            if (n > 0)
            {
                for (i = 1; i <= n; i++)
                {
                    frictRule[i].selected = false;
                }
            }
            selectedFrictionRule = 0;
        }

        /// <summary>
        /// Bounded by lastLink, the same counter the link rectangle selection uses.
        /// </summary>
        public static void DeselectAllLinks()
        {
            if (lastLink > 0)
            {
                for (int i = 1; i <= lastLink; ++i)
                {
                    objK[i].selected = false;
                }
            }
            selectedLink = 0;
        }

        /// <summary>
        /// Clears flags only and leaves selectedPointCurve_ext unchanged.
        /// </summary>
        private static void DeselectAllPointCurveExt()
        {
            if (lastPointCurveExt > 0)
            {
                for (int i = 1; i <= lastPointCurveExt; ++i)
                {
                    ptCurveExt[i].selected = false;
                }
            }
        }

        /// <summary>
        /// Counts only entries that are both selected and in use. For example, elements 1..3 with
        /// (selected, inUse) = (T,T), (T,F), (F,T) give 1. Here the upper bound comes from the list
        /// count, while the counters below use last* fields.
        /// </summary>
        public static int CountSelectedElements()
        {
            int n;
            int cnt = 0;
            n = objED.Count - 1;
            if (n > 0)
            {
                for (int l = 1; l <= n; l++)
                {
                    if (objED[l].selected && objED[l].inUse)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Same rule as CountSelectedElements, bounded by lastMicrobe.
        /// </summary>
        public static int CountSelectedMicrobes()
        {
            int n;
            int cnt = 0;
            n = lastMicrobe;
            if (n > 0)
            {
                for (int l = 1; l <= n; l++)
                {
                    if (objM[l].selected && objM[l].inUse)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Same selected-and-inUse rule, bounded by lastDamper and indexing dampPtr.
        /// </summary>
        public static int CountSelectedDampers()
        {
            int n;
            int cnt = 0;
            n = lastDamper;
            if (n > 0)
            {
                for (int l = 1; l <= n; l++)
                {
                    if (dampPtr[l].selected && dampPtr[l].inUse)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Same selected-and-inUse rule, bounded by lastActuator.
        /// </summary>
        public static int CountSelectedActuators()
        {
            int n;
            int cnt = 0;
            n = lastActuator;
            if (n > 0)
            {
                for (int l = 1; l <= n; l++)
                {
                    if (actrPtr[l].selected && actrPtr[l].inUse)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Same selected-and-inUse rule, bounded by lastGroupProperty.
        /// </summary>
        public static int CountSelectedGroupProp()
        {
            int n;
            int cnt = 0;
            n = lastGroupProperty;
            if (n > 0)
            {
                for (int l = 1; l <= n; l++)
                {
                    if (groupProp[l].selected && groupProp[l].inUse)
                    {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Applies the rectangle to one kind only, in order of precedence. Microbes come first.
        /// Elements are tried only if no microbe was hit, and links only if neither microbes nor
        /// elements were hit. The result is the hit count of the kind that matched, or 0. A hit
        /// made with Shift held may have toggled an item off, yet it still counts.
        /// </summary>
        public static int Select_selectionRect(int viewNr, Point point1, Point point2, bool shiftKeyPressed)
        {
            int o, n;
            int m_cnt = 0;//Microbes
            int e_cnt = 0;//Element
            int k_cnt = 0;//Link

            // The three bounds are read once, before any selection is made.
            int lM = lastMicrobe;
            int lE = lastobjED;
            int lK = lastLink;

            n = lM;
            if (n > 0)
            {
                for (o = 1; o <= n; o++)
                {
                    if (objM[o].inUse)
                    {
                        if (Select_selectionRect_Microbe(viewNr, o, point1, point2, shiftKeyPressed))
                        {
                            m_cnt++;
                            // When several microbes are hit, selectedObj ends up holding the
                            // highest index among them.
                            selectedObj = o;
                        }
                    }
                }
            }

            if (m_cnt == 0) // wenn Microbe nicht gefunden wurde, dann auf Element suchen
            {
                n = lE;
                if (n > 0)
                {
                    for (o = 1; o <= n; o++)
                    {
                        // Only elements whose elemUse is RAWDATA can be picked. Element hits do
                        // not set a selection index here; Select_selectionRect_Element sets
                        // selectedElem itself when Shift is not held.
                        if (objED[o].inUse && objED[o].elemUse == elementUse.RAWDATA)
                        {
                            if (Select_selectionRect_Element(viewNr, o, point1, point2, shiftKeyPressed))
                            {
                                e_cnt++;
                            }
                        }
                    }
                }
            }

            if (m_cnt == 0 && e_cnt == 0) // wenn Element nicht gefunden wurde, dann auf Links suchen
            {
                n = lK;
                if (n > 0)
                {
                    for (o = 1; o <= n; o++)
                    {
                        // Only NORMAL links can be picked. selectedLink ends up holding the last
                        // link that was hit.
                        if (objK[o].inUse && objK[o].lType == linkType.NORMAL)
                        {
                            if (Select_selectionRect_Link(viewNr, o, point1, point2, shiftKeyPressed))
                            {
                                k_cnt++;
                                selectedLink = o;
                            }
                        }
                    }
                }
            }

            // The view is refreshed whether or not anything was hit.
            viewWindow[viewNr].Refresh();

            if (m_cnt > 0)
                return m_cnt;
            if (e_cnt > 0)
                return e_cnt;
            return k_cnt;
        }

        /// <summary>
        /// Tests links only, ignoring microbes and elements. After the loop, if selectedLink is
        /// non-zero, the pointer type becomes LINK_ZEIGER and that link is handed to
        /// pushSelectedLink before the view refreshes. The return value is the number of links hit.
        /// </summary>
        public static int Select_selectionRect_Link(int viewNr, Point point1, Point point2, bool shiftKeyPressed)
        {
            int o, n;
            int k_cnt = 0;

            int lK = lastLink;
            n = lK;
            if (n > 0)
            {
                for (o = 1; o <= n; o++)
                {
                    if (objK[o].inUse && objK[o].lType == linkType.NORMAL)
                    {
                        if (Select_selectionRect_Link(viewNr, o, point1, point2, shiftKeyPressed))
                        {
                            k_cnt++;
                            selectedLink = o;
                        }
                    }
                }
            }

            if (selectedLink > 0)
            {
                lastZeigerType = zeigerType.LINK_ZEIGER;
                pushSelectedLink(selectedLink);
            }
            viewWindow[viewNr].Refresh();
            return k_cnt;
        }

        /// <summary>
        /// Tests a single microbe by projecting its base point bPt into view pixels and checking
        /// whether the pixel lies inside the rectangle. The return value is true on a hit, even
        /// when Shift toggled the microbe off.
        /// </summary>
        public static bool Select_selectionRect_Microbe(int viewNr,
                                                        int oNr,
                                                        Point p1, Point p2,
                                                        bool shiftKeyPressed)
        {
            int i1, i2, i3, w, h;
            long sw0, sh0, sd0, sheight;
            double scale, x, y, z;
            Point temp;

            temp = new Point();
            temp.X = 0;
            temp.Y = 0;

            // Width and height come from absolute differences, so they are correct before the
            // corners are swapped.
            w = Math.Abs(p2.X - p1.X); // Breite des Selektionsrechtecks
            h = Math.Abs(p2.Y - p1.Y); // Höhe des Selektionsrechtecks

            // Swaps the corners so p1 is the top-left corner. For example, p1 = (200, 50) and p2 =
            // (100, 150) give p1.X = 100 and p2.X = 200, so rect = (100, 50, 100, 100).
            // Rectangle.Contains includes the left and top edges but excludes the right and bottom
            // ones.
            if ((p2.X - p1.X) < 0)
            {
                temp.X = p1.X;
                p1.X = p2.X;
                p2.X = temp.X;
            }

            if ((p2.Y - p1.Y) < 0)
            {
                temp.Y = p1.Y;
                p1.Y = p2.Y;
                p2.Y = temp.Y;
            }

            Rectangle rect = new Rectangle(p1.X, p1.Y, w, h);
            x = objM[oNr].bPt.x;
            y = objM[oNr].bPt.y;
            z = objM[oNr].bPt.z;
            sw0 = viewWindow[viewNr].theViewData.x0;
            sh0 = viewWindow[viewNr].theViewData.y0;
            sd0 = viewWindow[viewNr].theViewData.z0;
            // Example: view scale 1, x0 = 100 and x = 10 give scale ≈ 29.996 and i1 = (int)(100 +
            // 299.96) = 399, because the cast truncates toward zero.
            scale = viewWindow[viewNr].theViewData.scale * ppi / inch;
            i1 = (int) (sw0 + scale * x);
            i2 = (int) (sh0 + scale * y);
            i3 = (int) (sd0 + scale * z);
            // Screen y grows downward, so the front and side views flip the vertical value as
            // sheight - i2. With height 600, y0 = 50 and y = 5, i2 = 199 and the tested pixel row
            // is 401.
            sheight = viewWindow[viewNr].Bounds.Height;

            // Front view tests (x, flipped y), the left side view tests (z, flipped y), and the
            // top view tests (x, z) without flipping. Any other view type returns false.
            switch (viewWindow[viewNr].theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    if (rect.Contains(i1, (int) (sheight - i2)))
                    {
                        // With Shift held, a microbe already selected inside the rectangle is
                        // deselected, but the method still reports a hit.
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objM[oNr].selected = !objM[oNr].selected;
                        }
                        else
                        {
                            objM[oNr].selected = true;
                        }
                        return true;
                    }
                    break;

                case viewDirection.SIDE_VIEW_LEFT:
                    if (rect.Contains(i3, (int) (sheight - i2)))
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objM[oNr].selected = !objM[oNr].selected;
                        }
                        else
                        {
                            objM[oNr].selected = true;
                        }
                        return true;
                    }
                    break;

                case viewDirection.TOP_VIEW:
                    if (rect.Contains(i1, i3))
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objM[oNr].selected = !objM[oNr].selected;
                        }
                        else
                        {
                            objM[oNr].selected = true;
                        }
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns false, changing nothing, when there are no links. Otherwise it clears every
        /// microbe's group flag and marks oNr as the group start. It then spreads the selected flag
        /// across links that join two microbes. The spreading starts from microbes that already
        /// have selected set; oNr itself only receives selected_asGroup.
        /// </summary>
        public static bool selectObjectChain(int oNr)
        {
            bool change;
            int i;
            int n = lastLink;
            if (n <= 0)
                return false;
            change = false;
            for (i = 1; i <= lastMicrobe; i++)
                objM[i].selected_asGroup = false;
            objM[oNr].selected_asGroup = true;
            // change stays true for a pass that selects nothing new, which ends the loop. Since
            // flags only go from unselected to selected, the loop ends. Example: links (1,2) and
            // (2,3) with only microbe 1 selected. Pass one selects 2, then 3. Pass two changes
            // nothing and stops.
            while (!(change))
            {
                change = true;
                for (i = 1; i <= n; i++)
                {
                    if (objK[i].inUse)
                    {
                        int o1 = objK[i].obj1;
                        int o2 = objK[i].obj2;
                        int c1 = (int) objK[i].class1;
                        int c2 = (int) objK[i].class2;

                        switch (c1)
                        {
                            // Forward direction: a selected obj1 pulls in its obj2 partner.
                            // Fixpoint partners are skipped. Any other partner class shows a
                            // message box on every pass that meets it.
                            case (int) objectClass.OBJECT:
                                if (objM[o1].selected)
                                {
                                    switch (c2)
                                    {
                                        case (int) objectClass.OBJECT:
                                            if (!(objM[o2].selected))
                                            {
                                                objM[o2].selected = true;
                                                change = false;
                                            }
                                            break;

                                        case (int) objectClass.FIXPOINT:
                                            break;

                                        default:
                                            MessageBox.Show("error: unimplemented type in function " +
                                                            "'selectObjectChain()'?");
                                            break;
                                    }
                                }
                                break;
                        }
                        // Reverse direction: a selected obj2 pulls in its obj1 partner. A chain is
                        // therefore followed whichever end of each link was already selected.
                        switch (c2)
                        {
                            case (int) objectClass.OBJECT:
                                if (objM[o2].selected)
                                {
                                    switch (c1)
                                    {
                                        case (int) objectClass.OBJECT:
                                            if (!(objM[o1].selected))
                                            {
                                                objM[o1].selected = true;
                                                change = false;
                                            }
                                            break;

                                        case (int) objectClass.FIXPOINT:
                                            break;

                                        default:
                                            MessageBox.Show("error: unimplemented type in function " +
                                                            "'hasFixPtInLinkChain()'?");
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            // Returns true whenever links exist, whether or not anything new was selected.
            return true;
        }

        /// <summary>
        /// Selects an element only if every tested point of it projects inside the rectangle, so
        /// this is containment rather than overlap. The return value is true when all tested points
        /// are inside.
        /// </summary>
        public static bool Select_selectionRect_Element(int viewNr,
                                                        int eNr,
                                                        Point p1, Point p2,
                                                        bool shiftKeyPressed)
        {
            int i, i1, i2, i3, w, h, len, start, first, end;
            long sw0, sh0, sd0, sheight;
            double scale;
            Point temp;
            temp = new Point();
            bool inside = false;

            temp.X = 0;
            temp.Y = 0;

            w = Math.Abs(p2.X - p1.X); // Breite des Selektionsrechtecks
            h = Math.Abs(p2.Y - p1.Y); // Höhe des Selektionsrechtecks

            if ((p2.X - p1.X) < 0)
            {
                temp.X = p1.X;
                p1.X = p2.X;
                p2.X = temp.X;
            }

            if ((p2.Y - p1.Y) < 0)
            {
                temp.Y = p1.Y;
                p1.Y = p2.Y;
                p2.Y = temp.Y;
            }

            Rectangle rect = new Rectangle(p1.X, p1.Y, w, h);
            sw0 = viewWindow[viewNr].theViewData.x0;
            sh0 = viewWindow[viewNr].theViewData.y0;
            sd0 = viewWindow[viewNr].theViewData.z0;
            scale = viewWindow[viewNr].theViewData.scale * ppi / inch;
            sheight = viewWindow[viewNr].Bounds.Height;
            // The element's points lie in pData from pDataIdx to pDataIdx + elemLength - 1.
            len = objED[eNr].elemLength;
            start = objED[eNr].pDataIdx;
            // A circle is tested at offset 0 only. ARC and ARC2 are tested at offsets 1 and 2.
            // Other types test all len points. Example: an ARC with pDataIdx 40 tests pData[41]
            // and pData[42].
            switch (objED[eNr].elemType)
            {
                case elementType.ARC:
                case elementType.ARC2:
                case elementType.CIRCLE:
                    if (objED[eNr].elemType == elementType.CIRCLE)
                    {
                        first = 0;
                        end = 1;
                    }
                    else
                    {
                        first = 1;
                        end = 3;
                    }
                    break;

                default:
                    first = 0;
                    end = len;
                    break;
            }
            switch (viewWindow[viewNr].theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW: // Front View

                    // inside starts true, and any point outside clears it. With zero points the
                    // loop does not run, so inside stays true. For an unlisted view type no case
                    // runs, so inside stays false.
                    inside = true;
                    for (i = first; i < end; i++)
                    {
                        i1 = (int) (sw0 + scale * pData[start + i].x);
                        i2 = (int) (sh0 + scale * pData[start + i].y);
                        if (!(rect.Contains(i1, (int) (sheight - i2))))
                            inside = false;
                    }

                    if (inside)
                    {
                        // With Shift, the flag is toggled and selectedElem is left unchanged.
                        // Without Shift, the element is selected and becomes selectedElem.
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objED[eNr].selected = !objED[eNr].selected;
                        }
                        else
                        {
                            objED[eNr].selected = true;
                            selectedElem = eNr;
                        }
                    }
                    break;

                // Same test using (z, flipped y), matching the side-view mapping in the microbe
                // test.
                case viewDirection.SIDE_VIEW_LEFT: // Side View

                    inside = true;
                    for (i = first; i < end; i++)
                    {
                        i3 = (int) (sd0 + scale * pData[start + i].z);
                        i2 = (int) (sh0 + scale * pData[start + i].y);
                        if (!(rect.Contains(i3, (int) (sheight - i2))))
                            inside = false;
                    }

                    if (inside)
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objED[eNr].selected = !objED[eNr].selected;
                        }
                        else
                        {
                            objED[eNr].selected = true;
                            selectedElem = eNr;
                        }
                    }
                    break;

                // Same test using (x, z) without flipping, matching the top-view mapping.
                case viewDirection.TOP_VIEW: // Top View
                    inside = true;
                    for (i = first; i < end; i++)
                    {
                        i1 = (int) (sw0 + scale * pData[start + i].x);
                        i3 = (int) (sd0 + scale * pData[start + i].z);
                        if (!(rect.Contains(i1, i3)))
                            inside = false;
                    }

                    if (inside)
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objED[eNr].selected = !objED[eNr].selected;
                        }
                        else
                        {
                            objED[eNr].selected = true;
                            selectedElem = eNr;
                        }
                    }
                    break;
            }

            return inside;
        }

        /// <summary>
        /// Marks every in-use SPH object as selected and as part of the group. The selected group
        /// number is taken from the first in-use object found. If none is in use,
        /// selectedObjGroupSPH is left unchanged.
        /// </summary>
        private void selectAll_objSPH()
        {
            int i;
            bool found = false;
            if (lastMicrobeSPH > 0)
            {
                for (i = 1; i <= lastMicrobeSPH; i++)
                {
                    if (objSPH[i].inUse)
                    {
                        objSPH[i].selected = true;
                        objSPH[i].selected_asGroup = true;
                        if (!(found))
                        {
                            selectedObjGroupSPH = objSPH[i].objGroupNr;
                            found = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests one link by projecting the midpoint of its two end coordinates, using the same
        /// view mapping and Shift toggling as the microbe test.
        /// </summary>
        public static bool Select_selectionRect_Link(int viewNr,
                                                     int kNr,
                                                     Point p1, Point p2,
                                                     bool shiftKeyPressed)
        {
            int i1, i2, i3, w, h;
            long sw0, sh0, sd0, sheight;
            double scale, x, y, z;
            Point temp;
            temp = new Point();
            ext3D coord1 = new ext3D();
            coord1.x = 0.0;
            coord1.y = 0.0;
            coord1.z = 0.0;
            ext3D coord2 = new ext3D();
            coord2.x = 0.0;
            coord2.y = 0.0;
            coord2.z = 0.0;
            // Both coordinates are zeroed and marked in use before Coord fills them through ref.
            coord1.inUse = true;
            coord2.inUse = true;

            temp.X = 0;
            temp.Y = 0;

            w = Math.Abs(p2.X - p1.X); // Breite des Selektionsrechtecks
            h = Math.Abs(p2.Y - p1.Y); // Höhe des Selektionsrechtecks

            if ((p2.X - p1.X) < 0)
            {
                temp.X = p1.X;
                p1.X = p2.X;
                p2.X = temp.X;
            }

            if ((p2.Y - p1.Y) < 0)
            {
                temp.Y = p1.Y;
                p1.Y = p2.Y;
                p2.Y = temp.Y;
            }

            Rectangle rect = new Rectangle(p1.X, p1.Y, w, h);
            objK[kNr].Coord(ref coord1, ref coord2);
            // Midpoint example: ends (0, 0, 0) and (4, 2, 0) give (2, 1, 0). Only that point must
            // lie in the rectangle, not the whole link.
            x = (coord1.x + coord2.x) * 0.5;
            y = (coord1.y + coord2.y) * 0.5;
            z = (coord1.z + coord2.z) * 0.5;
            sw0 = viewWindow[viewNr].theViewData.x0;
            sh0 = viewWindow[viewNr].theViewData.y0;
            sd0 = viewWindow[viewNr].theViewData.z0;
            scale = viewWindow[viewNr].theViewData.scale * ppi / inch;
            i1 = (int) (sw0 + scale * x);
            i2 = (int) (sh0 + scale * y);
            i3 = (int) (sd0 + scale * z);
            sheight = viewWindow[viewNr].Bounds.Height;
            // Front view uses (x, flipped y), left side view (z, flipped y), and top view (x, z).
            // Any other view type returns false and leaves the link unchanged.
            switch (viewWindow[viewNr].theViewData.viewType)
            {
                case viewDirection.FRONT_VIEW:
                    if (rect.Contains(i1, (int) (sheight - i2)))
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objK[kNr].selected = !objK[kNr].selected;
                        }
                        else
                        {
                            objK[kNr].selected = true;
                        }
                        return true;
                    }
                    break;

                case viewDirection.SIDE_VIEW_LEFT:
                    if (rect.Contains(i3, (int) (sheight - i2)))
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objK[kNr].selected = !objK[kNr].selected;
                        }
                        else
                        {
                            objK[kNr].selected = true;
                        }
                        return true;
                    }
                    break;

                case viewDirection.TOP_VIEW:
                    if (rect.Contains(i1, i3))
                    {
                        if (shiftKeyPressed) // wenn die Shift Taste gedrückt wurde, Selektion invertieren
                        {
                            objK[kNr].selected = !objK[kNr].selected;
                        }
                        else
                        {
                            objK[kNr].selected = true;
                        }
                        return true;
                    }
                    break;
            }
            return false;
        }
    } // end of Model-class
}
