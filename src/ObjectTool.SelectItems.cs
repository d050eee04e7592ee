/*
 * Highlights, in the object tool's tree views, the entry for the item last picked in the model,
 * chosen by Model.lastZeigerType. Each method acts only while the tool is Active, not locked and
 * no macro is running. It expands Model_Tree and the matching subtree, then scans that subtree's
 * top-level nodes, splitting each node text on single spaces and comparing a leading keyword or
 * number with the given index. The two group methods find a group header, rewrite its third child
 * to describe the picked link or object, set that child's icon and return. treeView1_SelectItem
 * highlights the numbered node itself and stores its position in node_selectedIndex, and several
 * of its branches first repaint every node as black text on white.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

/// <summary> 
/// Implementierung von ObjectTool
/// </summary> 
namespace sonar
{
    public partial class ObjectTool : Form
    {
        /// <summary>
        /// Marks link kNr inside the LinkGroup_Tree header of the supergroup that holds both of its
        /// ends, and only when the last pointer type is LINK_ZEIGER. A header reading "in
        /// Supergroup 3" splits into "in", "Supergroup" and "3", giving k = 3. It matches only if
        /// both ends of link kNr are objects whose objGroupNr_S1 is 3. The first matching header is
        /// updated and the method returns; if no header matches, no node changes.
        /// </summary>
        public void treeView1_SelectLink_Supergroup(int kNr)
        {
            // The pattern is one space, so each space splits the text; two adjacent spaces give an
            // empty token between them, which then fails the keyword or number test.
            String trenner = " ";
            if (Active && !Model.objectTool_Locked && !Model.macroExecution)
            {
                // Shows the wait cursor while the subtrees are expanded and scanned.
                Cursor.Current = Cursors.WaitCursor;
                objectClass cl1, cl2;
                int i = 0, j, k = 0, o1, o2;
                String item;
                Regex r = new Regex(trenner);
                // Placeholder only; it is replaced by a child of the matching header before any
                // use.
                TreeNode node = new TreeNode();
                if (Model.lastZeigerType == zeigerType.LINK_ZEIGER)
                {
                    Model_Tree.Expand();
                    LinkGroup_Tree.Expand();
                    // i is the count of top-level group headers, fixed before the loop starts.
                    i = LinkGroup_Tree.Nodes.Count;
                    for (j = 0; j < i; j++)
                    {
                        k = 0;
                        item = LinkGroup_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        // All three tokens must match in order: the literal "in", the literal
                        // "Supergroup", and a number that TryParse accepts into k. Headers of any
                        // other shape are skipped.
                        if (strlist[0] == "in" && strlist[1] == "Supergroup" && Int32.TryParse(strlist[2], out k) == true)
                        {
                            // The link's ends are read again for each header. class1 and class2
                            // are compared with OBJECT, and obj1 and obj2 index Model.objM.
                            cl1 = Model.objK[kNr].class1;
                            cl2 = Model.objK[kNr].class2;
                            o1 = Model.objK[kNr].obj1;
                            o2 = Model.objK[kNr].obj2;
                            // Both ends must be of class OBJECT and both objects' objGroupNr_S1
                            // must equal k. A link whose ends lie in different supergroups, or
                            // that ends on another class, matches no header.
                            if (cl1 == objectClass.OBJECT && k == Model.objM[o1].objGroupNr_S1 &&
                                cl2 == objectClass.OBJECT && k == Model.objM[o2].objGroupNr_S1)
                            {
                                // The header is expanded so its children show. Its third child is
                                // reached as FirstNode and then two NextNode steps, so the header
                                // must already have at least three children.
                                LinkGroup_Tree.Nodes[j].Expand();
                                node = LinkGroup_Tree.Nodes[j].FirstNode;
                                node = node.NextNode;
                                node = node.NextNode;
                                // The child text names the link and both ends. For example, kNr =
                                // 7 joining object 2 "Arm" and object 5 "Base" gives "7: 2 Arm + 5
                                // Base".
                                item = kNr.ToString() + ": " + o1.ToString() + " " + Model.objM[o1].name + " + "
                                                              + o2.ToString() + " " + Model.objM[o2].name;
                                node.Text = item;
                                // Picks the icon from the link type: 4 for NORMAL, 14 for TORSION,
                                // 13 for every BEND variant. Any other type leaves the child's
                                // current icons unchanged.
                                switch (Model.objK[kNr].lType)
                                {
                                    case linkType.NORMAL:
                                        node.ImageIndex = 4;
                                        node.SelectedImageIndex = 4;
                                        break;
                                    case linkType.TORSION:
                                        node.ImageIndex = 14;
                                        node.SelectedImageIndex = 14;
                                        break;
                                    case linkType.BEND:
                                    case linkType.BEND_X:
                                    case linkType.BEND_Z:
                                    case linkType.BEND_X_DYDZ:
                                    case linkType.BEND_X_DZDY:
                                    case linkType.BEND_Y_DXDZ:
                                    case linkType.BEND_Y_DZDX:
                                    case linkType.BEND_Z_DXDY:
                                    case linkType.BEND_Z_DYDX:
                                        node.ImageIndex = 13;
                                        node.SelectedImageIndex = 13;
                                        break;
                                    default:
                                        break;
                                }
                                // The rewritten child gets the system selection colours.
                                node.BackColor = SystemColors.Highlight;
                                node.ForeColor = SystemColors.HighlightText;
                                // EnsureVisible is called on the header rather than on the child,
                                // so scrolling brings the group header into view.
                                node = LinkGroup_Tree.Nodes[j];
                                node.EnsureVisible();
                                // Stops at the first matching header, so later headers with the
                                // same number are left unchanged.
                                return;
                            }
                        }
                    }
                }
            } //Active, LinkZeiger
        }
        /// <summary>
        /// Object counterpart of treeView1_SelectLink_Supergroup, active only for OBJECT_ZEIGER. It
        /// finds the ObjectGroup_Tree header "Group N" whose N equals objM[oNr].objGroupNr, for
        /// example "Group 4" for an object in group 4, and rewrites that header's third child. It
        /// does not change the cursor.
        /// </summary>
        public void treeView1_SelectItem_Group(int oNr)
        {
            String trenner = " ";
            if (Active && !Model.objectTool_Locked && !Model.macroExecution)
            {
                int i = 0, j, k = 0;
                String item;
                Regex r = new Regex(trenner);
                TreeNode node = new TreeNode();
                if (Model.lastZeigerType == zeigerType.OBJECT_ZEIGER)
                {
                    Model_Tree.Expand();
                    ObjectGroup_Tree.Expand();
                    // i is the number of top-level group headers in ObjectGroup_Tree.
                    i = ObjectGroup_Tree.Nodes.Count;
                    for (j = 0; j < i; j++)
                    {
                        k = 0;
                        item = ObjectGroup_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        // A header needs the keyword "Group" followed by a number that TryParse
                        // accepts. That number is then compared with the object's group; a header
                        // of any other shape is skipped.
                        if (strlist[0] == "Group" && Int32.TryParse(strlist[1], out k) == true && k == Model.objM[oNr].objGroupNr)
                        {
                            ObjectGroup_Tree.Nodes[j].Expand();
                            // As in the link version, the third child is reached by two NextNode
                            // steps from FirstNode, so the header needs at least three children.
                            node = ObjectGroup_Tree.Nodes[j].FirstNode;
                            node = node.NextNode;
                            node = node.NextNode;
                            // For example, oNr = 12 named "Plate" gives the text "12 Plate".
                            item = oNr.ToString() + " " + Model.objM[oNr].name;
                            node.Text = item;
                            // Picks the icon from the primitive type. Types not listed fall to
                            // default and share the cuboid icon 9, and TORUS uses the same icon 34
                            // as both torus segment types.
                            switch (Model.objM[oNr].primType)
                            {
                                case primitiveType.CUBOID:
                                    node.ImageIndex = 9;
                                    node.SelectedImageIndex = 9;
                                    break;
                                case primitiveType.CYLINDER:
                                case primitiveType.CYLINDER_BEVELLED:
                                    node.ImageIndex = 10;
                                    node.SelectedImageIndex = 10;
                                    break;
                                case primitiveType.SPHERE:
                                    node.ImageIndex = 11;
                                    node.SelectedImageIndex = 11;
                                    break;
                                case primitiveType.TUBE:
                                    node.ImageIndex = 12;
                                    node.SelectedImageIndex = 12;
                                    break;
                                case primitiveType.PRISM:
                                case primitiveType.PRISM_QUAD_STRIP:
                                case primitiveType.PRISM_LINE_ARC:
                                    node.ImageIndex = 18;
                                    node.SelectedImageIndex = 18;
                                    break;
                                case primitiveType.TWIST:
                                    node.ImageIndex = 25;
                                    node.SelectedImageIndex = 25;
                                    break;
                                case primitiveType.CONE:
                                    node.ImageIndex = 19;
                                    node.SelectedImageIndex = 19;
                                    break;
                                case primitiveType.SWEEP_C_CONST:
                                    node.ImageIndex = 21;
                                    node.SelectedImageIndex = 21;
                                    break;
                                case primitiveType.ROTATIONAL_LA:
                                    node.ImageIndex = 23;
                                    node.SelectedImageIndex = 23;
                                    break;
                                case primitiveType.GRID4:
                                    node.ImageIndex = 27;
                                    node.SelectedImageIndex = 27;
                                    break;
                                case primitiveType.TUBE_SURFACE:
                                    node.ImageIndex = 28;
                                    node.SelectedImageIndex = 28;
                                    break;
                                case primitiveType.TUBE_SEGMENT:
                                    node.ImageIndex = 32;
                                    node.SelectedImageIndex = 32;
                                    break;
                                case primitiveType.TORUS_SEGMENT:
                                case primitiveType.TORUS_SEGMENT_2:
                                    node.ImageIndex = 34;
                                    node.SelectedImageIndex = 34;
                                    break;
                                case primitiveType.TORUS:
                                    node.ImageIndex = 34;
                                    node.SelectedImageIndex = 34;
                                    break;
                                case primitiveType.POLYEDER:
                                    node.ImageIndex = 51;
                                    node.SelectedImageIndex = 51;
                                    break;
                                default:
                                    node.ImageIndex = 9;
                                    node.SelectedImageIndex = 9;
                                    break;
                            }
                            // The rewritten child is shown with the system selection colours.
                            node.BackColor = SystemColors.Highlight;
                            node.ForeColor = SystemColors.HighlightText;
                            // Scrolls the group header, not the child, into view, then stops at
                            // this first match.
                            node = ObjectGroup_Tree.Nodes[j];
                            node.EnsureVisible();
                            return;
                        }
                    }
                }
            } //Active, ObjektZeiger
        }
        /// <summary>
        /// Static selector for the pointer types that have their own lists: elements, contours,
        /// grids, objects, fixpoints, links, actuators and dampers. It expands the matching
        /// subtree, finds the top-level node whose leading number equals oNr and highlights it,
        /// recording its position in node_selectedIndex. Every branch tests the same
        /// Model.lastZeigerType, which nothing here changes, so at most one pointer type is handled
        /// per call.
        /// </summary>
        public static void treeView1_SelectItem(int oNr)
        {
            String trenner = " ", item;
            int j, k, i, num;
            if (Active && !Model.macroExecution && !Model.objectTool_Locked)
            {
                Cursor.Current = Cursors.WaitCursor;
                // pre holds the node count of the subtree the active branch scans.
                int pre = 0;
                Regex r = new Regex(trenner);
                // Elements: a node matches only if its number equals oNr and objED[oNr] is flagged
                // selected. There is no reset pass, so only the matching node's colours change,
                // and an element not flagged selected gets no highlight.
                if (Model.lastZeigerType == zeigerType.ELEMENT_ZEIGER)
                {
                    Model_Tree.Expand();
                    Element_Tree.Expand();
                    pre = Element_Tree.Nodes.Count;
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Element_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        // A text that starts with a space gives an empty first token and is
                        // skipped. Otherwise the first token is parsed as the node's number, so
                        // "12 Cube" gives 12.
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            if (num == oNr && Model.objED[oNr].selected == true)
                            {
                                Element_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Element_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                // The stored index is a position within the subtree just scanned,
                                // so its meaning depends on which branch set it.
                                node_selectedIndex = j;
                                Element_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Contours follow the element rules: the number must equal oNr, objCD[oNr] must be
                // selected, and there is no reset pass.
                if (Model.lastZeigerType == zeigerType.CONTOUR_ZEIGER)
                {
                    Model_Tree.Expand();
                    Contour_Tree.Expand();
                    pre = Contour_Tree.Nodes.Count;
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Contour_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            if (num == oNr && Model.objCD[oNr].selected == true)
                            {
                                Contour_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Contour_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                Contour_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Grids: every node is first reset to black text on white, then the node numbered
                // oNr is highlighted without a selected-flag check, so at most one grid node ends
                // up highlighted.
                if (Model.lastZeigerType == zeigerType.GRID_ZEIGER)
                {
                    Model_Tree.Expand();
                    Grid_Tree.Expand();
                    pre = Grid_Tree.Nodes.Count;
                    for (j = 0; j < pre; j++)
                    {
                        Grid_Tree.Nodes[j].BackColor = Color.White;
                        Grid_Tree.Nodes[j].ForeColor = Color.Black;
                    }
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Grid_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            // Stops at the first node with this number; later duplicates keep the
                            // reset colours.
                            if (num == oNr)
                            {
                                Grid_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Grid_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                Grid_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                if (Model.lastZeigerType == zeigerType.OBJECT_ZEIGER)
                {
                    // Objects without a group property are listed in Object_Tree and also need
                    // their selected flag. Objects with one appear in a spring tree chosen by the
                    // type of their group.
                    if (Model.objM[oNr].hasGroupProperty == false)
                    {
                        Model_Tree.Expand();
                        Object_Tree.Expand();
                        pre = Object_Tree.Nodes.Count;
                        j = 0;
                        for (; j < pre; j++)
                        {
                            item = Object_Tree.Nodes[j].Text;
                            String[] strlist = r.Split(item);
                            if (strlist[0].Length > 0)
                            {
                                num = int.Parse(strlist[0]);
                                // The number must match and objM[oNr] must be selected; there is
                                // no reset pass in this tree.
                                if (num == oNr && Model.objM[oNr].selected == true)
                                {
                                    Object_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                    Object_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                    node_selectedIndex = j;
                                    Object_Tree.Nodes[j].EnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        //! note: hasGroupProperty == true
                        for (i = 1; i <= Model.lastGroupProperty; i++)
                        {
                            // groupProp is scanned from index 1 up to and including
                            // lastGroupProperty. Each entry whose grpNr equals the object's group
                            // is handled, and the loop goes on after a match.
                            if (Model.groupProp[i].grpNr == Model.objM[oNr].objGroupNr)
                            {
                                // Helical tension, helical compression and leaf springs go to
                                // PhysSpring_Tree, and the two math spring types go to
                                // MathSpring_Tree. Any other group type highlights nothing.
                                switch (Model.groupProp[i].grpType)
                                {
                                    case groupType.GROUP_SPRING_HELICAL_TENSION:
                                    case groupType.GROUP_SPRING_HELICAL_COMPRESSION:
                                    case groupType.GROUP_SPRING_LEAF:
                                        Model_Tree.Expand();
                                        PhysSpring_Tree.Expand();
                                        pre = PhysSpring_Tree.Nodes.Count;
                                        // Clears every spring node to black text on white before
                                        // the search, so only the new match stays highlighted.
                                        for (j = 0; j < pre; j++)
                                        {
                                            PhysSpring_Tree.Nodes[j].BackColor = Color.White;
                                            PhysSpring_Tree.Nodes[j].ForeColor = Color.Black;
                                        }
                                        j = 0;
                                        for (; j < pre; j++)
                                        {
                                            item = PhysSpring_Tree.Nodes[j].Text;
                                            String[] strlist = r.Split(item);
                                            if (strlist[0].Length > 0)
                                            {
                                                num = int.Parse(strlist[0]);
                                                // Spring nodes are matched on the object number oNr
                                                // alone, without a selected-flag check.
                                                if (num == oNr)
                                                {
                                                    PhysSpring_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                                    PhysSpring_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                                    node_selectedIndex = j;
                                                    PhysSpring_Tree.Nodes[j].EnsureVisible();
                                                    break;
                                                }
                                            }
                                        }
                                        // Leaves the switch; the break inside the search loop only
                                        // ended that loop.
                                        break;
                                    case groupType.GROUP_SPRING_MATH_TENSION:
                                    case groupType.GROUP_SPRING_MATH_COMPRESSION:
                                        Model_Tree.Expand();
                                        MathSpring_Tree.Expand();
                                        pre = MathSpring_Tree.Nodes.Count;
                                        // Same reset-then-search as the physical spring tree, here
                                        // applied to MathSpring_Tree.
                                        for (j = 0; j < pre; j++)
                                        {
                                            MathSpring_Tree.Nodes[j].BackColor = Color.White;
                                            MathSpring_Tree.Nodes[j].ForeColor = Color.Black;
                                        }
                                        j = 0;
                                        for (; j < pre; j++)
                                        {
                                            item = MathSpring_Tree.Nodes[j].Text;
                                            String[] strlist = r.Split(item);
                                            if (strlist[0].Length > 0)
                                            {
                                                num = int.Parse(strlist[0]);
                                                if (num == oNr)
                                                {
                                                    MathSpring_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                                    MathSpring_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                                    node_selectedIndex = j;
                                                    MathSpring_Tree.Nodes[j].EnsureVisible();
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Fixpoints: every node is reset first, then the node numbered oNr is highlighted
                // without a selected-flag check.
                if (Model.lastZeigerType == zeigerType.FIXPOINT_ZEIGER)
                {
                    Model_Tree.Expand();
                    Fixpoint_Tree.Expand();
                    pre = Fixpoint_Tree.Nodes.Count;
                    for (j = 0; j < pre; j++)
                    {
                        Fixpoint_Tree.Nodes[j].BackColor = Color.White;
                        Fixpoint_Tree.Nodes[j].ForeColor = Color.Black;
                    }
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Fixpoint_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            if (num == oNr)
                            {
                                Fixpoint_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Fixpoint_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                Fixpoint_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Which link branch to use depends on the type of link oNr. The
                // two link blocks use opposite conditions, so exactly one of them runs for a link
                // pointer.
                if (Model.lastZeigerType == zeigerType.LINK_ZEIGER &&
                    Model.objK[oNr].lType != linkType.SPRING_TENSION &&
                    Model.objK[oNr].lType != linkType.SPRING_COMPRESSION)
                {
                    Model_Tree.Expand();
                    Link_Tree.Expand();
                    pre = Link_Tree.Nodes.Count;
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Link_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            // Besides matching the number, the link objK[oNr] must be flagged
                            // selected, and there is no reset pass.
                            if (num == oNr && Model.objK[oNr].selected == true)
                            {
                                Link_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Link_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                // Only this branch records the link in Model.selectedLink; the
                                // spring-link branch below does not.
                                Model.selectedLink = oNr;
                                Link_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Spring links are looked up in MathSpring_Tree, the tree that also holds math
                // spring objects, and here a node's number is compared with the link index oNr.
                if (Model.lastZeigerType == zeigerType.LINK_ZEIGER &&
                    (Model.objK[oNr].lType == linkType.SPRING_TENSION ||
                     Model.objK[oNr].lType == linkType.SPRING_COMPRESSION))
                {
                    Model_Tree.Expand();
                    MathSpring_Tree.Expand();
                    pre = MathSpring_Tree.Nodes.Count;
                    for (j = 0; j < pre; j++)
                    {
                        MathSpring_Tree.Nodes[j].BackColor = Color.White;
                        MathSpring_Tree.Nodes[j].ForeColor = Color.Black;
                    }
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = MathSpring_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            if (num == oNr)
                            {
                                MathSpring_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                MathSpring_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                MathSpring_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Actuators: every node is reset, then the node numbered oNr is highlighted
                // without a selected-flag check.
                if (Model.lastZeigerType == zeigerType.ACTUATOR_ZEIGER)
                {
                    Model_Tree.Expand();
                    Actuator_Tree.Expand();
                    pre = Actuator_Tree.Nodes.Count;
                    for (j = 0; j < pre; j++)
                    {
                        Actuator_Tree.Nodes[j].BackColor = Color.White;
                        Actuator_Tree.Nodes[j].ForeColor = Color.Black;
                    }
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Actuator_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            // Stops at the first node with this number, so at most one actuator
                            // node is highlighted.
                            if (num == oNr)
                            {
                                Actuator_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Actuator_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                node_selectedIndex = j;
                                Actuator_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                // Dampers follow the actuator rules: reset every node, then highlight the first
                // node whose number equals oNr.
                if (Model.lastZeigerType == zeigerType.DAMPER_ZEIGER)
                {
                    Model_Tree.Expand();
                    Damper_Tree.Expand();
                    pre = Damper_Tree.Nodes.Count;
                    for (j = 0; j < pre; j++)
                    {
                        Damper_Tree.Nodes[j].BackColor = Color.White;
                        Damper_Tree.Nodes[j].ForeColor = Color.Black;
                    }
                    j = 0;
                    for (; j < pre; j++)
                    {
                        item = Damper_Tree.Nodes[j].Text;
                        String[] strlist = r.Split(item);
                        if (strlist[0].Length > 0)
                        {
                            num = int.Parse(strlist[0]);
                            if (num == oNr)
                            {
                                Damper_Tree.Nodes[j].BackColor = SystemColors.Highlight;
                                Damper_Tree.Nodes[j].ForeColor = SystemColors.HighlightText;
                                // As in the other branches, this index is relative to
                                // Damper_Tree's top-level nodes.
                                node_selectedIndex = j;
                                Damper_Tree.Nodes[j].EnsureVisible();
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
