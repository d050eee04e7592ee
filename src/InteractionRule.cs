using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// A rule links two objects by their indices into Model.objM. Rules live in Model.iActRule,
    /// whose slot 0 is never touched here; Model.lastiActRule holds the last index.
    /// </summary>
    public class InteractionRule
    {
        // 'RULE is applied to a couple of two objects
        public int obj1, obj2;

        // Only if 'state' is true interaction will occur
        public bool state;

        // Connection between two objects is in use
        public bool inUse;

        // Object is actually selected
        public bool selected;

        public int iActRuleID;

        public InteractionRule(int iActRuleID)
        {
            this.iActRuleID = iActRuleID;
        }

        // _ Clear record 
        public void ClearRecord()
        {
            obj1 = 0;
            obj2 = 0;
            state = false;
            inUse = false;
            selected = false;
        }

        // _ Properties__________________________

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        // _ Create new rule from two object __________________

        public bool CreateNew(int o1, int o2, bool state)
        {
            int i;

            // Prevent an interacting rule from an object with itself
            if (o1 == o2)
            {
                MessageBox.Show("An interaction rule of an object with itself is not allowed\nThe rule was not created" + " (o1=" + o1 + ", o2=" + o2 + ")", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            // Exists already a interaction rule for o1 and o2 ?
            for (i = 1; i <= Model.lastiActRule; i++)
            {
                // A rule matches in either direction, so the pair (3,5) also finds a rule stored
                // as (5,3).
                if (Model.iActRule[i].obj1 == o1 && Model.iActRule[i].obj2 == o2 || Model.iActRule[i].obj1 == o2 && Model.iActRule[i].obj2 == o1)
                {
                    // If a rule with the same state already exists, nothing changes and false is
                    // returned.
                    if (Model.iActRule[i].state == state)
                    {
                        return false;
                    }

                    // A rule for the same pair with the opposite state is removed and replaced by
                    // a new one. After RemoveAt the later rules shift down by one index.
                    Model.iActRule.RemoveAt(i);

                    // Only the first matching rule is replaced, so any later duplicates of the
                    // pair stay in place.
                    break;

                }
            }

            // Expand List<iActRuleBi> by one element
            Model.iActRule.Add(new InteractionRule(Model.iActRuleID = Model.iActRuleID + 1));

            // Make iActRuleBi global accessible
            Model.lastiActRule = Model.iActRule.Count - 1;

            // Setup new iActRuleBi
            Model.iActRule[Model.lastiActRule].obj1 = o1;
            Model.iActRule[Model.lastiActRule].obj2 = o2;
            Model.iActRule[Model.lastiActRule].state = state;
            Model.iActRule[Model.lastiActRule].inUse = true;
            Model.iActRule[Model.lastiActRule].selected = false;

            // Is a new microbe involved in an interaction rule?
            Model.objM[o1].iActRules = true;
            // Both objects are flagged, so o1 and o2 must be valid indices into Model.objM.
            Model.objM[o2].iActRules = true;

            // If objectTool is open object must be updated
            if (ObjectTool.Active == true) ObjectTool.treeView1_AddiActRuleBi(Model.lastiActRule);

            return true;
        }

        /// <summary>
        /// Appends a rule for o1 and o2 that takes state and inUse from this instance. Unlike
        /// CreateNew, it runs no self or duplicate check and does not touch objM flags or the tree
        /// view.
        /// </summary>
        public bool copy(int o1, int o2)
        {
            // Expand List<iActRuleBi> by one element
            Model.iActRule.Add(new InteractionRule(Model.iActRuleID = Model.iActRuleID + 1));

            // Make iActRuleBi global accessible
            Model.lastiActRule = Model.iActRule.Count - 1;

            // Setup new iActRuleBi
            Model.iActRule[Model.lastiActRule].ClearRecord();
            Model.iActRule[Model.lastiActRule].obj1 = o1;
            Model.iActRule[Model.lastiActRule].obj2 = o2;
            Model.iActRule[Model.lastiActRule].state = state;
            // ClearRecord left selected false, so the copy always starts unselected.
            Model.iActRule[Model.lastiActRule].inUse = inUse;

            return true;
        }

        // _ Count unused interaction rules ______________________

        // Purpose: Count number of unused iActRules between index i1 and i2

        public int countUnused(int i1, int i2)
        {
            int i;
            int count = 0;

            // If the range is empty or reversed, the count is 0. Both bounds are inclusive, so
            // (2,4) checks three rules.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.iActRule[i].inUse == false) count++;
                }
            }

            return count;
        }

        // _ setGroupRule ______________________________________

        public int setGroupRule(int o1, bool state)
        {
            int i, j;

            // Index of first object (Group 0, 1, ... )
            int objGroupNr = Model.objM[o1].objGroupNr;

            // Only the false state is handled, and the inner loop body is empty, so the method
            // always returns 0 without changing anything.
            if (state == false)
            {
                // Search all objects 'j' with group number 'obj1Group'
                for (j = 1; j < Model.lastMicrobe; j++) if (Model.objM[j].inUse && Model.objM[j].objGroupNr == objGroupNr)
                    {

                        // Select all objects 'i' with group number 'i' different from 'o1Group'
                        for (i = j + 1; i <= Model.lastMicrobe; i++) if (Model.objM[i].inUse && Model.objM[i].objGroupNr != objGroupNr)
                            {
                            }
                    }
            }

            return 0;

        }

        // _ DeleteAllObsoleteRules ______________________


        public static void DeleteAllObsoleteRules()
        {
            // Only rules with state false are considered. A rule is marked unused, not removed, so
            // its index stays valid.
            if (Model.lastiActRule > 0)
            {
                // Check if there are any inverse interaction rules  

                // If so, then clear this rules
                for (int i = 1; i <= Model.lastiActRule; i++)
                {
                    if (Model.iActRule[i].state == false)
                    {
                        // The rule is dropped if either member is NO_INTERACTION, tested on obj1 first
                        // and then obj2.
                        if (Model.objM[Model.iActRule[i].obj1].iActMode == interactionMode.NO_INTERACTION)
                        {
                            Model.iActRule[i].inUse = false;
                        }
                        else if (Model.objM[Model.iActRule[i].obj2].iActMode == interactionMode.NO_INTERACTION)
                        {
                            Model.iActRule[i].inUse = false;
                        }
                        else
                        {
                            // Check the interaction name rule too if it's existing
                            if (Model.lastiActRuleByName > 0)
                            {
                                int j, i1, i2;

                                // Rules set by name apply when activated with state 0. Names are
                                // compared in both orders, and the first match ends the search.
                                for (j = 1; j <= Model.lastiActRuleByName; j++)
                                    if (Model.iActRuleByName[j].activated == true && Model.iActRuleByName[j].state == 0)
                                    {
                                        i1 = Model.iActRule[i].obj1;
                                        i2 = Model.iActRule[i].obj2;

                                        if (Model.iActRuleByName[j].name1 == Model.objM[i1].name && Model.iActRuleByName[j].name2 == Model.objM[i2].name)
                                        {
                                            Model.iActRule[i].inUse = false;
                                            break;
                                        }
                                        else if (Model.iActRuleByName[j].name1 == Model.objM[i2].name && Model.iActRuleByName[j].name2 == Model.objM[i1].name)
                                        {
                                            Model.iActRule[i].inUse = false;
                                            break;
                                        }

                                    }
                            }

                            // If both members are PASSIVE, the rule is dropped even when no name
                            // rule matched.
                            if (Model.objM[Model.iActRule[i].obj1].iActMode == interactionMode.PASSIVE && Model.objM[Model.iActRule[i].obj2].iActMode == interactionMode.PASSIVE)
                            {
                                Model.iActRule[i].inUse = false;
                            }
                        }
                    }

                }
            }
        }

        // _ FlushCopy  _______________________

        public void FlushCopy()
        {
            // A - Remove records created during a rule copy that were not copied successfully
            if (Model.iActRule.Count - 1 > Model.lastiActRule)
            {
                // Removes the surplus entries from the end back to the one after lastiActRule,
                // and rolls back the ID counter once per removal. With Count 7 and lastiActRule 4,
                // the loop removes indices 6 and 5 and lowers iActRuleID by 2.
                for (int i = Model.iActRule.Count - 1; i > Model.lastiActRule; i--)
                {
                    Model.iActRule[i].ClearRecord();
                    --Model.iActRuleID;
                    Model.iActRule.RemoveAt(i);
                }
            }

            // B - Remove rules referring to an interaction member of another copied interaction set
            Model.lastiActRule = Model.iActRule.Count - 1;

            if (Model.lastiActRule > 0)
            {
                // The loop runs backwards, so RemoveAt does not shift any index still to be
                // visited.
                for (int k1 = Model.lastiActRule; k1 > 0; k1--)
                {
                    int i1 = Model.iActRule[k1].obj1;
                    int i2 = Model.iActRule[k1].obj2;

                    // Rules whose members point past lastMicrobe are removed. Each removal lowers
                    // Model.linkID, not iActRuleID.
                    if (i1 > Model.lastMicrobe || i2 > Model.lastMicrobe)
                    {
                        --Model.linkID;
                        Model.iActRule.RemoveAt(k1);
                    }
                }
            }

            // Put last microbelink index back
            Model.lastiActRule = Model.iActRule.Count - 1;
        }
    }


}
