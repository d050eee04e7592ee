/*
 * Updates the object tool's static tree views when model items are deleted, and clears or sets
 * their highlight. treeView1_Deselect paints the nodes of every part tree white on black. Each
 * Delete method searches one tree for the first node whose caption starts with the given index, as
 * the Add methods write it, and removes it. The two Select methods find a group node by the words
 * in its caption, rewrite that group's third child to show the chosen object or link, highlight it
 * and scroll the group into view. All return early while Model.objectTool_Locked or
 * Model.macroExecution is set, and several of them also require Active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace sonar
{
    public partial class ObjectTool : Form
    {
        /// <summary>
        /// Resets every part list to white on black. Group trees reset only their third child and
        /// their top-level nodes. Does nothing while the tool is locked or a macro is running.
        /// </summary>
        public static void treeView1_Deselect()
        {
            int i, j, n, m;
            int x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, x13, x14, x15, x16, x17, x18, x19, x20, x21;
            // node_super is reused as a cursor for walking into group nodes. It points at each
            // group's third child, or is null when the group is too short.
            TreeNode node_super = new TreeNode();

            // Skipped during macro runs and while the tool is locked. Any highlight left over is
            // cleared only on a later call.
            if (Model.objectTool_Locked || Model.macroExecution) return;

            //---elements
            m = Element_Tree.Nodes.Count;
            // Only top-level nodes are repainted in flat lists like this one. Child nodes keep
            // their current colours.
            for (i = 0; i < m; i++)
            {
                // White on black is the normal look. The Select methods paint nodes with
                // SystemColors.Highlight and HighlightText, and pairs of lines like these undo
                // that.
                Element_Tree.Nodes[i].BackColor = Color.White;
                Element_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---contour
            m = Contour_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                Contour_Tree.Nodes[i].BackColor = Color.White;
                Contour_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---grid4
            n = Grid_Tree.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                Grid_Tree.Nodes[i].BackColor = Color.White;
                Grid_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---objects
            n = Object_Tree.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                Object_Tree.Nodes[i].BackColor = Color.White;
                Object_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---PhysSpring
            x19 = PhysSpring_Tree.Nodes.Count;
            // Physical springs and user groups from treeView1_AddPhysSpringByIndex are all
            // top-level nodes here, so one flat loop covers them.
            for (i = 0; i < x19; i++)
            {
                PhysSpring_Tree.Nodes[i].BackColor = Color.White;
                PhysSpring_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---fixpoints
            n = Fixpoint_Tree.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                Fixpoint_Tree.Nodes[i].BackColor = Color.White;
                Fixpoint_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---links
            n = Link_Tree.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                Link_Tree.Nodes[i].BackColor = Color.White;
                Link_Tree.Nodes[i].ForeColor = Color.Black;
            }
            x13 = LinkGroup_Tree.Nodes.Count;
            for (i = 0; i < x13; i++)
            {
                // Only the third child of each link group is reset, because that is the slot
                // treeView1_SelectLink_Group overwrites and highlights. A group with fewer than
                // three children has no such slot.
                node_super = LinkGroup_Tree.Nodes[i].FirstNode;
                // Each step tests for null first, so walking past the last child yields null
                // rather than an exception, and the continue below skips that group.
                if (node_super != null) node_super = node_super.NextNode;
                if (node_super != null) node_super = node_super.NextNode;
                if (node_super == null) continue;
                node_super.BackColor = Color.White;
                node_super.ForeColor = Color.Black;
            }
            //---ObjectGroup_Tree
            x12 = ObjectGroup_Tree.Nodes.Count;
            for (i = 0; i < x12; i++)
            {
                // Each group's first two child nodes are passed over and only the third child is
                // reset; a group with fewer than three children has none.
                node_super = ObjectGroup_Tree.Nodes[i].FirstNode;
                if (node_super != null) node_super = node_super.NextNode;
                if (node_super != null) node_super = node_super.NextNode;
                if (node_super == null) continue;
                node_super.BackColor = Color.White;
                node_super.ForeColor = Color.Black;
            }
            //---math spring
            x18 = MathSpring_Tree.Nodes.Count;
            for (i = 0; i < x18; i++)
            {
                MathSpring_Tree.Nodes[i].BackColor = Color.White;
                MathSpring_Tree.Nodes[i].ForeColor = Color.Black;
            }
            //---Field 
            x16 = Field_Tree.Nodes.Count;
            for (i = 0; i < x16; i++)
            {
                Field_Tree.Nodes[i].BackColor = Color.White;
                Field_Tree.Nodes[i].ForeColor = Color.Black;
            }

            //--iActRules
            TreeNode node = new TreeNode();
            // Rule lists are nested one level down, under fixed category nodes. The first category
            // is taken by position.
            node = iActRule_Tree.FirstNode;
            // An empty rule tree leaves node null, sets n to 0 and skips the loop.
            if (node != null) n = node.Nodes.Count;
            else n = 0;
            for (i = 0; i < n; i++)
            {
                node.Nodes[i].BackColor = Color.White;
                node.Nodes[i].ForeColor = Color.Black;
            }

            // n is not reset before this step. If the second rule category is missing, n keeps the
            // count from the first category, node is null, and the loop throws unless that count
            // was zero.
            node = iActRule_Tree.FirstNode;
            if (node != null) node = node.NextNode;
            if (node != null) n = node.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                node.Nodes[i].BackColor = Color.White;
                node.Nodes[i].ForeColor = Color.Black;
            }

            // Third rule category. The same carry-over of n applies if this node is missing.
            node = iActRule_Tree.FirstNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) n = node.Nodes.Count;
            for (i = 0; i < n; i++)
            {
                node.Nodes[i].BackColor = Color.White;
                node.Nodes[i].ForeColor = Color.Black;
            }

            // Friction rules are a flat list, unlike the categorised interaction rules above.
            m = FrictionRule_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                FrictionRule_Tree.Nodes[i].BackColor = Color.White;
                FrictionRule_Tree.Nodes[i].ForeColor = Color.Black;
            }

            //---Particlegroups
            m = Particle_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                Particle_Tree.Nodes[i].BackColor = Color.White;
                Particle_Tree.Nodes[i].ForeColor = Color.Black;
            }

            //--iActRule Group
            m = iActRuleGrp_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                iActRuleGrp_Tree.Nodes[i].BackColor = Color.White;
                iActRuleGrp_Tree.Nodes[i].ForeColor = Color.Black;
            }

            //--iActRule by Name
            m = iActRuleByName_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                iActRuleByName_Tree.Nodes[i].BackColor = Color.White;
                iActRuleByName_Tree.Nodes[i].ForeColor = Color.Black;
            }

            // Steps over five siblings to reach the sixth top-level node of the control tree.
            // Reordering the control tree's top-level nodes silently changes which list gets
            // reset.
            node = CtrlSystem_Tree.FirstNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            // With fewer than six top-level nodes, node ends up null and the else sets n to 0, so
            // the loop is skipped.
            if (node != null) n = node.Nodes.Count;
            else n = 0;
            for (i = 0; i < n; i++)
            {
                node.Nodes[i].BackColor = Color.White;
                node.Nodes[i].ForeColor = Color.Black;
            }

            // Seventh top-level node of the control tree. It is found by position, the same way as
            // the sixth.
            node = CtrlSystem_Tree.FirstNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) node = node.NextNode;
            if (node != null) n = node.Nodes.Count;
            else n = 0;
            for (i = 0; i < n; i++)
            {
                node.Nodes[i].BackColor = Color.White;
                node.Nodes[i].ForeColor = Color.Black;
            }

            // Actuator, damper and wall lists are flat and reset the same way.
            m = Actuator_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                Actuator_Tree.Nodes[i].BackColor = Color.White;
                Actuator_Tree.Nodes[i].ForeColor = Color.Black;
            }

            m = Damper_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                Damper_Tree.Nodes[i].BackColor = Color.White;
                Damper_Tree.Nodes[i].ForeColor = Color.Black;
            }

            x20 = Wall_Tree.Nodes.Count;
            for (i = 0; i < x20; i++)
            {
                Wall_Tree.Nodes[i].BackColor = Color.White;
                Wall_Tree.Nodes[i].ForeColor = Color.Black;
            }

            // Resets the top-level group nodes themselves. The earlier ObjectGroup_Tree loop reset
            // only the third child of each group.
            x21 = ObjectGroup_Tree.Nodes.Count;
            for (i = 0; i < x21; i++)
            {
                ObjectGroup_Tree.Nodes[i].BackColor = Color.White;
                ObjectGroup_Tree.Nodes[i].ForeColor = Color.Black;
            }

        }


        //-----------------------------------------E-Tree------------------------------------------//
        public static void treeView1_DeleteElement(int eNr)
        {
            // Element_Tree nodes carry captions that start with the element number. eNr is
            // compared with that number only.
            int i, vv, m;
            string text;
            string sep = " ";

            // The lock and macro flags are tested before any tree access, so the tree keeps the
            // node while either flag is set.
            if (Model.objectTool_Locked || Model.macroExecution) return;

            // A Regex built on a single space splits at every space. "12 name" gives {"12",
            // "name"}, and two spaces in a row leave an empty token between them.
            Regex r = new Regex(sep);
            // The count is read once before the loop. The method returns right after the single
            // Remove, so the shrunken collection is never indexed again.
            m = Element_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                // The tree holds no link back to the model, so a node is matched only by the
                // leading number in its caption.
                text = Element_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                // Text that starts with a space gives an empty first token and is skipped. Any
                // other non-numeric first token makes Int32.Parse throw FormatException.
                if (result[0].Length > 0)
                {
                    // A leading number too large for Int32 makes Int32.Parse throw
                    // OverflowException.
                    vv = Int32.Parse(result[0]);
                    // Only the first node with this number is removed. If no caption matches, the
                    // tree is left unchanged and no error is raised.
                    if (vv == eNr)
                    {
                        Element_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //-----------------------------------------K ------------------------------------------//
        public static void treeView1_DeleteContour(int cNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to Contour_Tree with the
            // contour number cNr.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Contour_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Contour_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == cNr)
                    {
                        Contour_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //-----------------------------------------Grid4 ------------------------------------------//
        public static void treeView1_DeleteGrid(int eNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to Grid_Tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Grid_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Grid_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == eNr)
                    {
                        Grid_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //-----------------------------------------O-Tree------------------------------------------//
        public static void treeView1_DeleteMicrobe(int mNr)
        {
            int i, vv, m;
            string text;
            string sep = " ";

            // Model.objM[mNr] is read before the lock check, so mNr must be a valid index even
            // when nothing gets removed.
            switch (Model.objM[mNr].primType)
            {
                // Walls are kept in Wall_Tree, not Object_Tree, so both wall types return here.
                // treeView1_DeletePlane handles them instead.
                case primitiveType.MAIN_PLANE: return;
                case primitiveType.PLANE: return;

            }

            // Active must be true for anything to be removed. When it is false, the node stays
            // even with both flags clear.
            if (Active)
            {
                if (Model.macroExecution || Model.objectTool_Locked) return;

                Regex r = new Regex(sep);
                m = Object_Tree.Nodes.Count;
                // The leading number is matched against mNr, the objM index that
                // treeView1_AddMicrobe or treeView1_AddMicrobeByIndex wrote into the caption.
                for (i = 0; i < m; i++)
                {
                    text = Object_Tree.Nodes[i].Text;
                    String[] result = r.Split(text);
                    if (result[0].Length > 0)
                    {
                        vv = Int32.Parse(result[0]);
                        if (vv == mNr)
                        {
                            Object_Tree.Nodes[i].Remove();
                            return;
                        }
                    }
                }
            }
        }

        //---delete in plane tree --------------
        public static void treeView1_DeletePlane(int mNr)
        {
            int i, vv, m;
            string text;
            string sep = " ";

            // This is the complement of treeView1_DeleteMicrobe: only wall types reach Wall_Tree.
            switch (Model.objM[mNr].primType)
            {
                case primitiveType.MAIN_PLANE: break;
                case primitiveType.PLANE: break;
                default: return;
            }
            // The flags are tested only after the type switch, so objM[mNr] is read even when the
            // method then returns.
            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Wall_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Wall_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == mNr)
                    {
                        Wall_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in physSpring tree--------------
        public static void treeView1_DeletePhysSpring(int fNr)
        {
            // fNr is a groupProp index, matching the number treeView1_AddPhysSpringByIndex writes
            // before grpName.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = PhysSpring_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = PhysSpring_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        PhysSpring_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in fixpoint tree--------------
        public static void treeView1_DeleteFixpoint(int fNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to Fixpoint_Tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Fixpoint_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Fixpoint_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        Fixpoint_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in pointcurve tree--------------
        public static void treeView1_DeletePointCurve(int fNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to PointCurve_Tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = PointCurve_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = PointCurve_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        PointCurve_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in pointcurveExtTree--------------
        public static void treeView1_DeletePointCurveExt(int fNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to PointCurveExt_Tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = PointCurveExt_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = PointCurveExt_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        PointCurveExt_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in link tree--------------
        public static void treeView1_DeleteLink(int lNr)
        {
            int m, i, j, k, o1, o2;
            string text;
            string sep = " ";
            bool found;
            objectClass v1, v2;

            if (Model.objectTool_Locked || Model.macroExecution) return;

            // found starts true, meaning the link is looked for as a top-level Link_Tree node. It
            // turns false when the checked end is a body in a group or supergroup.
            found = true;
            // Link data is read before the removal, so the link must still be present in
            // Model.objK when this is called.
            o1 = Model.objK[lNr].obj1;
            o2 = Model.objK[lNr].obj2;
            v1 = Model.objK[lNr].class1;
            v2 = Model.objK[lNr].class2;

            // Only class1 is checked when it is OBJECT. class2 is looked at only if class1 is not
            // OBJECT, so a grouped obj2 on a link whose obj1 is ungrouped still counts as found.
            if (v1 == objectClass.OBJECT)
            {
                // Supergroup membership is tested before plain group membership. Either one being
                // positive sends the link to the rebuild path.
                if (Model.objM[o1].objGroupNr_S1 > 0)
                {
                    found = false;
                }
                else
                {
                    if (Model.objM[o1].objGroupNr > 0)
                    {
                        found = false;
                    }
                }
            }
            else if (v2 == objectClass.OBJECT)
            {
                // This end is checked only when obj1's end is not a body, for example a link from
                // a wall to a body.
                if (Model.objM[o2].objGroupNr_S1 > 0)
                {
                    found = false;
                }
                else
                {
                    if (Model.objM[o2].objGroupNr > 0)
                    {
                        found = false;
                    }
                }
            }
            // Worked case: class1 is OBJECT, objGroupNr_S1 is 0 and objGroupNr is 3, so found is
            // false. The method then skips Link_Tree and calls treeView1_setupLinkGroupStructure.
            if (found)
            {
                Regex r = new Regex(sep);
                m = Link_Tree.Nodes.Count;
                // Link captions start with the link number, so lNr is matched the same way as in
                // the other Delete methods.
                for (i = 0; i < m; i++)
                {
                    text = Link_Tree.Nodes[i].Text;
                    String[] result = r.Split(text);
                    if (result[0].Length > 0)
                    {
                        j = Int32.Parse(result[0]);
                        if (j == lNr)
                        {
                            Link_Tree.Nodes[i].Remove();
                            return;
                        }
                    }
                }
            }
            else
            {
                // Rebuilds the group tree, since the link's entry sits inside a group node and
                // cannot be matched by its leading number.
                treeView1_setupLinkGroupStructure();
            }
        }

        //---delete in MathSpring tree--------------
        public static void treeView1_DeleteMathSpring(int lNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to MathSpring_Tree with
            // link-style variable names.
            int i, j, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = MathSpring_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = MathSpring_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    j = Int32.Parse(result[0]);
                    if (j == lNr)
                    {
                        MathSpring_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in iActRule tree--------------
        public static void treeView1_DeleteiActRule(int fNr)
        {
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            // Interaction rules sit one level below category nodes. The outer loop walks the
            // categories and only their children are parsed, never the category captions.
            m = iActRule_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                TreeNode cat = iActRule_Tree.Nodes[i];
                // cat.Nodes.Count is read on each pass, and the return after Remove ensures the
                // loop never runs on after the list shrinks.
                for (int k = 0; k < cat.Nodes.Count; k++)
                {
                    text = cat.Nodes[k].Text;
                    String[] result = r.Split(text);
                    if (result[0].Length > 0)
                    {
                        // Rule numbers are matched across all categories, and the first match in
                        // category order is removed.
                        vv = Int32.Parse(result[0]);
                        if (vv == fNr)
                        {
                            cat.Nodes[k].Remove();
                            return;
                        }
                    }
                }
            }
        }

        //---delete in iActRules tree--------------
        public static void treeView1_DeleteiActRuleGrp(int fNr)
        {
            // Same caption search as treeView1_DeleteElement, applied to the flat rule-group tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = iActRuleGrp_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = iActRuleGrp_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        iActRuleGrp_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in iActRules tree--------------
        public static void treeView1_DeleteiActRuleByName(int fNr)
        {
            // Same caption search, applied to the flat rule-by-name tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = iActRuleByName_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = iActRuleByName_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        iActRuleByName_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in FrictionRule tree--------------
        public static void treeView1_DeleteFrictionRule(int fNr)
        {
            // Same caption search, applied to FrictionRule_Tree.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = FrictionRule_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = FrictionRule_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == fNr)
                    {
                        FrictionRule_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in Particle tree--------------
        public static void treeView1_DeleteParticleGroup(int eNr)
        {
            // Same caption search, applied to Particle_Tree with the particle group number.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Particle_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Particle_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == eNr)
                    {
                        Particle_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in Actuator tree--------------
        public static void treeView1_DeleteActuator(int aNr)
        {
            // aNr is matched against the lastActuator number that treeView1_AddActuator put in the
            // caption.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Actuator_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Actuator_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == aNr)
                    {
                        Actuator_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }

        //---delete in Damper tree--------------
        public static void treeView1_DeleteDamper(int aNr)
        {
            // aNr is matched against the lastDamper number that treeView1_AddDamper put in the
            // caption.
            int i, vv, m;
            string text;
            string sep = " ";

            if (Model.objectTool_Locked || Model.macroExecution) return;

            Regex r = new Regex(sep);
            m = Damper_Tree.Nodes.Count;
            for (i = 0; i < m; i++)
            {
                text = Damper_Tree.Nodes[i].Text;
                String[] result = r.Split(text);
                if (result[0].Length > 0)
                {
                    vv = Int32.Parse(result[0]);
                    if (vv == aNr)
                    {
                        Damper_Tree.Nodes[i].Remove();
                        return;
                    }
                }
            }
        }


        //-----------------------------------------O-SuperGroup------------------------------------------//
        public void treeView1_SelectItem_Supergroup(int oNr)
        {
            int n, i; int vv;
            string text;
            string sep = " ";

            // This is an instance method, unlike the Delete methods, and it acts only when Active
            // is true as well as both flags being clear.
            if (!Active || Model.macroExecution || Model.objectTool_Locked) return;

            Regex r = new Regex(sep);
            TreeNode node = new TreeNode();

            // Acts only when the last pointer type was OBJECT. Otherwise the call has no effect.
            if (Model.lastZeigerType == zeigerType.OBJECT_ZEIGER)
            {
                // The model and group trees are expanded before the search, so they stay expanded
                // even when no group matches.
                Model_Tree.Expand();
                ObjectGroup_Tree.Expand();
                n = ObjectGroup_Tree.Nodes.Count;
                // Always true, because Count is never negative. An empty tree just skips the loop.
                if (n >= 0)
                {
                    for (i = 0; i < n; i++)
                    {
                        // vv is reset for each caption, so a failed TryParse leaves 0 rather than
                        // the previous group's number.
                        vv = 0;
                        text = ObjectGroup_Tree.Nodes[i].Text;
                        String[] result = r.Split(text);
                        // Group captions have the form "Supergroup <n> ...". Checking result[0]
                        // first keeps result[1] from being read on a single-word caption that does
                        // not match. A caption of exactly "Supergroup" would still index past the
                        // array.
                        if (result[0] == "Supergroup" && Int32.TryParse(result[1], out vv) == true)
                        {
                            // The match uses the supergroup number objGroupNr_S1, not objGroupNr.
                            // An object with objGroupNr_S1 of 0 matches only a caption "Supergroup
                            // 0".
                            if (vv == Model.objM[oNr].objGroupNr_S1)
                            {
                                ObjectGroup_Tree.Nodes[i].Expand();
                                // The third child is taken by position. A group with fewer than
                                // three children throws at the NextNode steps.
                                node = ObjectGroup_Tree.Nodes[i].FirstNode;
                                node = node.NextNode;
                                node = node.NextNode;
                                // The third child is reused as a display slot. Its caption becomes
                                // "oNr name", for example "4 wheel", replacing whatever object it
                                // showed before.
                                text = oNr + " " + Model.objM[oNr].name;
                                node.Text = text;
                                // Several primitive types share one icon, for example every prism
                                // variant uses PRISM. Unlisted types fall back to CUBOID.
                                switch (Model.objM[oNr].primType)
                                {
                                    case primitiveType.CUBOID: node.ImageIndex = (int)imageType.CUBOID; node.SelectedImageIndex = (int)imageType.CUBOID; break;
                                    case primitiveType.CYLINDER: node.ImageIndex = (int)imageType.CYLINDER; node.SelectedImageIndex = (int)imageType.CYLINDER; break;
                                    case primitiveType.CYLINDER_BEVELLED: node.ImageIndex = (int)imageType.CYLINDER; node.SelectedImageIndex = (int)imageType.CYLINDER; break;
                                    case primitiveType.SPHERE: node.ImageIndex = (int)imageType.SPHERE; node.SelectedImageIndex = (int)imageType.SPHERE; break;
                                    case primitiveType.TUBE: node.ImageIndex = (int)imageType.TUBE; node.SelectedImageIndex = (int)imageType.TUBE; break;
                                    case primitiveType.PRISM: node.ImageIndex = (int)imageType.PRISM; node.SelectedImageIndex = (int)imageType.PRISM; break;
                                    case primitiveType.PRISM_QUAD_STRIP: node.ImageIndex = (int)imageType.PRISM; node.SelectedImageIndex = (int)imageType.PRISM; break;
                                    case primitiveType.PRISM_LINE_ARC: node.ImageIndex = (int)imageType.PRISM; node.SelectedImageIndex = (int)imageType.PRISM; break;
                                    case primitiveType.TWIST: node.ImageIndex = (int)imageType.TWIST; node.SelectedImageIndex = (int)imageType.TWIST; break;
                                    case primitiveType.CONE: node.ImageIndex = (int)imageType.CONE; node.SelectedImageIndex = (int)imageType.CONE; break;
                                    case primitiveType.SWEEP_C_CONST: node.ImageIndex = (int)imageType.SWEEP_C_CONST; node.SelectedImageIndex = (int)imageType.SWEEP_C_CONST; break;
                                    case primitiveType.ROTATIONAL_LA: node.ImageIndex = (int)imageType.ROTATIONAL_LA; node.SelectedImageIndex = (int)imageType.ROTATIONAL_LA; break;
                                    case primitiveType.GRID4: node.ImageIndex = (int)imageType.GRID4; node.SelectedImageIndex = (int)imageType.GRID4; break;
                                    case primitiveType.TUBE_SURFACE: node.ImageIndex = (int)imageType.TUBE_SURFACE; node.SelectedImageIndex = (int)imageType.TUBE_SURFACE; break;
                                    case primitiveType.TUBE_SEGMENT: node.ImageIndex = (int)imageType.TUBE_SEGMENT; node.SelectedImageIndex = (int)imageType.TUBE_SEGMENT; break;
                                    case primitiveType.TORUS_SEGMENT: node.ImageIndex = (int)imageType.TORUS_SEGMENT; node.SelectedImageIndex = (int)imageType.TORUS_SEGMENT; break;
                                    case primitiveType.TORUS_SEGMENT_2: node.ImageIndex = (int)imageType.TORUS_SEGMENT; node.SelectedImageIndex = (int)imageType.TORUS_SEGMENT; break;
                                    case primitiveType.TORUS: node.ImageIndex = (int)imageType.TORUS_SEGMENT; node.SelectedImageIndex = (int)imageType.TORUS_SEGMENT; break;
                                    case primitiveType.POLYEDER: node.ImageIndex = (int)imageType.POLYEDER; node.SelectedImageIndex = (int)imageType.POLYEDER; break;
                                    default: node.ImageIndex = (int)imageType.CUBOID; node.SelectedImageIndex = (int)imageType.CUBOID; break;
                                }
                                // The highlight stays until treeView1_Deselect, which resets
                                // exactly this third child in every object group.
                                node.BackColor = System.Drawing.SystemColors.Highlight;
                                node.ForeColor = System.Drawing.SystemColors.HighlightText;
                                // The group node, not the highlighted child, is scrolled into
                                // view.
                                node = ObjectGroup_Tree.Nodes[i];
                                node.EnsureVisible();
                                // Only the first matching group is updated. Any later group with
                                // the same number is left as it was.
                                return;
                            }
                        }
                    }
                }
            }
        }

        //-----------------------------------------Link-Group------------------------------------------//
        public void treeView1_SelectLink_Group(int kNr)
        {
            // kNr is an index into Model.objK. Its two ends are looked up in Model.objM through
            // obj1 and obj2.
            int n, i, j, k;
            string text;
            objectClass v1, v2;

            string sep = " ";
            if (!Active || Model.macroExecution || Model.objectTool_Locked) return;

            // The wait cursor is set here and is never restored in this method.
            Cursor.Current = Cursors.WaitCursor;
            Regex r = new Regex(sep);
            TreeNode node = new TreeNode();

            // Nothing is searched unless the last pointer type was LINK_ZEIGER. The wait cursor
            // set above still applies.
            if (Model.lastZeigerType == zeigerType.LINK_ZEIGER)
            {
                Model_Tree.Expand();
                LinkGroup_Tree.Expand();
                n = LinkGroup_Tree.Nodes.Count;
                if (n >= 0)
                {
                    for (i = 0; i < n; i++)
                    {
                        // j is reset for each caption, so a failed TryParse leaves 0 rather than
                        // the previous group's number.
                        j = 0;
                        text = LinkGroup_Tree.Nodes[i].Text;
                        String[] result = r.Split(text);
                        // result[1] and result[2] are read only after result[0] equals "in". A
                        // short caption such as "in Group" would still throw
                        // IndexOutOfRangeException.
                        if (result[0] == "in" && result[1] == "Group" && Int32.TryParse(result[2], out j) == true)
                        {
                            // Both classes are read before either obj index is used in objM, and
                            // the && chain below reads objM only for ends that are bodies.
                            v1 = Model.objK[kNr].class1;
                            v2 = Model.objK[kNr].class2;
                            // Both ends must be bodies in the same group j. Links to walls or
                            // across groups find no node, and then nothing is highlighted.
                            if (v1 == objectClass.OBJECT && j == Model.objM[Model.objK[kNr].obj1].objGroupNr &&
                                v2 == objectClass.OBJECT && j == Model.objM[Model.objK[kNr].obj2].objGroupNr)
                            {
                                LinkGroup_Tree.Nodes[i].Expand();
                                // As in treeView1_SelectItem_Supergroup, the third child is taken
                                // by position with unguarded NextNode steps, so each link group
                                // needs at least three children.
                                node = LinkGroup_Tree.Nodes[i].FirstNode;
                                node = node.NextNode;
                                node = node.NextNode;
                                // Caption format is "kNr: obj1 name1 + obj2 name2", for example
                                // "7: 3 arm + 5 base".
                                text = kNr + ": " + Model.objK[kNr].obj1 + " " + Model.objM[Model.objK[kNr].obj1].name + " + " +
                                    Model.objK[kNr].obj2 + " " + Model.objM[Model.objK[kNr].obj2].name;
                                // The overwritten caption no longer starts with a plain number,
                                // and treeView1_DeleteLink does not search it. Links in groups are
                                // handled there by rebuilding the group structure.
                                node.Text = text;
                                // selectedLink is set only when a matching group node is found.
                                Model.selectedLink = kNr;
                                // All bend variants share the BEND icon. An unlisted link type
                                // keeps whatever icon the slot already had.
                                switch (Model.objK[kNr].lType)
                                {
                                    case linkType.NORMAL: node.ImageIndex = (int)imageType.NORMAL; node.SelectedImageIndex = (int)imageType.NORMAL; break;
                                    case linkType.TORSION: node.ImageIndex = (int)imageType.TORSION; node.SelectedImageIndex = (int)imageType.TORSION; break;
                                    case linkType.BEND: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_X: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_Z: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_X_DYDZ: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_X_DZDY: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_Y_DXDZ: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_Y_DZDX: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_Z_DXDY: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                    case linkType.BEND_Z_DYDX: node.ImageIndex = (int)imageType.BEND; node.SelectedImageIndex = (int)imageType.BEND; break;
                                }
                                // treeView1_Deselect's LinkGroup loop resets exactly this
                                // third-child slot, which removes the highlight.
                                node.BackColor = System.Drawing.SystemColors.Highlight;
                                node.ForeColor = System.Drawing.SystemColors.HighlightText;
                                node = LinkGroup_Tree.Nodes[i];
                                node.EnsureVisible();
                                // The first matching group wins, and the link is shown in no other
                                // group node.
                                return;
                            }
                        }
                    }
                }
            }

        }

    }
}
