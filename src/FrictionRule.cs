using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// One friction rule between two objects, or for a single object when unilateral.
    /// Model.frictRule is scanned from index 1 up to Model.lastFrictRule, so slot 0 is never read
    /// as a rule.
    /// </summary>
    public class FrictionRule
    {
        public FrictionRule(int frictRuleID)
        {
            this.frictRuleID = frictRuleID;
        }

        /// <summary>
        /// Resets every field except frictRuleID, so the record keeps its identity while being
        /// marked unused.
        /// </summary>
        public void ClearRecord()
        {
            obj1 = 0;
            obj2 = 0;
            group1 = 0;
            group2 = 0;
            coeff1 = 0;
            coeff2 = 0;
            inUse = false;
            unilateral = false;
            selected = false;
        }

        public bool CreateNew(int o1, int o2, double mue1, double mue2, bool state)
        {
            // creates a new friction rule
            // name of rules are derived from FrictXYZ with XYZ numbers of the rule id
            //      based on the headcell of the first object
            // returns true or false, if sucessful.
            //
            // state indicates if it is a bilateral (false) or unilateral (true) friction rule

            int i;
            string n;

            // Only the first matching rule is removed, so a duplicate pair would survive the call.
            if (state == false)
            {
                // existing rule (bilateral) will be removed and possibly a new (other state) will be fashioned
                for (i = 1; i <= Model.lastFrictRule; i++)
                {
                    if (Model.frictRule[i].inUse)
                    {
                        // A bilateral match ignores order: a rule for (3,7) also matches a call
                        // with (7,3).
                        if (((Model.frictRule[i].obj1 == o1) && (Model.frictRule[i].obj2 == o2))
                          || ((Model.frictRule[i].obj1 == o2) && (Model.frictRule[i].obj2 == o1)))
                        {
                            // A rule of the same state is updated in place and the call returns
                            // false, so false here means updated, not failed.
                            if (Model.frictRule[i].unilateral == state)
                            {
                                // should never occur as doubling prevented in the calling routing ?
                                Model.frictRule[i].coeff1 = mue1;
                                Model.frictRule[i].coeff2 = mue2;
                                n = "";
                                ObjectTool.treeView1_ReplaceFrictionRule(n, i);
                                return false;
                            }
                            // RemoveAt shifts later rules down by one, which is why the loop
                            // breaks at once rather than continuing with stale indices.
                            Model.frictRule.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            else
            {
                // unilateral (state == true)	
                // existing rule (unilateral) will be removed and possibly a new (other state) will be fashioned
                for (i = 1; i <= Model.lastFrictRule; i++)
                {
                    // A unilateral rule is matched by its first object alone, whatever its second
                    // object is.
                    if ((Model.frictRule[i].inUse) && (Model.frictRule[i].obj1 == o1))
                    {
                        if (Model.frictRule[i].unilateral == state)
                        {
                            Model.frictRule[i].coeff1 = mue1;
                            Model.frictRule[i].coeff2 = mue2;
                            n = "";
                            ObjectTool.treeView1_ReplaceFrictionRule(n, i);
                            return false;
                        }
                        Model.frictRule.RemoveAt(i);
                        break;
                    }
                }
            }

            // The id counter only grows, so ids stay unique even after removals, while list
            // positions do not.
            Model.frictRule.Add(new FrictionRule(Model.frictRuleID = Model.frictRuleID + 1));
            // lastFrictRule must follow the list count after every Add or RemoveAt, or the loops
            // above overrun or miss entries.
            Model.lastFrictRule = Model.frictRule.Count - 1;

            Model.frictRule[Model.lastFrictRule].obj1 = o1;
            Model.frictRule[Model.lastFrictRule].obj2 = o2;
            Model.frictRule[Model.lastFrictRule].coeff1 = mue1;
            Model.frictRule[Model.lastFrictRule].coeff2 = mue2;
            Model.frictRule[Model.lastFrictRule].inUse = true;
            Model.frictRule[Model.lastFrictRule].selected = false;
            Model.frictRule[Model.lastFrictRule].unilateral = state;
            Model.frictRule[Model.lastFrictRule].group1 = 0;    // for later use in special applications
            Model.frictRule[Model.lastFrictRule].group2 = 0;    // for later use in special applications

            // Both objects are flagged; for a unilateral rule with o1 equal to o2 this sets the
            // same flag twice.
            Model.objM[o1].hasFrictionRule = true;
            Model.objM[o2].hasFrictionRule = true;

            // The tree view is only updated while the object tool is open.
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddFrictionRule(Model.lastFrictRule);
            }

            return true;
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        /// <summary>
        /// Counts records with inUse false in the range i1 to i2 inclusive; an empty or reversed
        /// range gives 0.
        /// </summary>
        public int countUnused(int i1, int i2)
        {
            // = count records not in use from i1 to i2. (gaps)
            // to be used to detect if there are too many gaps in the array

            int i;
            int n;

            n = 0;
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.frictRule[i].inUse == false)
                    {
                        n = n + 1;
                    }
                }
            }

            return n;
        }
        
        public int obj1, obj2;
        public int group1, group2;
        public double coeff1, coeff2;
        public bool inUse, selected;
        public bool unilateral;

        public int frictRuleID;
    }
}
