using System.Linq;

namespace sonar {
    /// <summary>
    /// One row of the table of interaction rules between two object names. The table is
    /// Model.iActRuleByName, used from index 1 up to Model.lastiActRuleByName.
    /// </summary>
    public class InteractionRule_byName {
        public string name1;
        public string name2;
        public iActModeByName state;
        public bool inUse;
        public bool selected;
        public bool activated;
        public int iActRuleByNameID;
        // Constructor
        public InteractionRule_byName(int iActRuleByNameID) {
            this.iActRuleByNameID = iActRuleByNameID;
        }
        public void ClearRecord() {
            name1 = "";
            name2 = "";
            state = iActModeByName.MODE_IACT_ALL_DIRECTIONS;
            inUse = false;
            selected = false;
            activated = false;
        }
        public bool Delete(int idx) {   // named entries can be deleted
            // returns true if the entry numbered 'idx' has been removed
            if ((idx > 0) && (idx <= Model.lastiActRuleByName)) {
                Model.iActRuleByName.RemoveAt(idx);
                // adjust lastiActRuleByName
                Model.lastiActRuleByName = Model.iActRuleByName.Count - 1;
                return true;
            }
            return false;
        }
        public bool CreateNew(string s1, string s2, iActModeByName state) {
            int a;
            // is the combination already in the table? If so, get the index
            for (a = 1; a <= Model.lastiActRuleByName; a++) {
                if ((Model.iActRuleByName[a].name1 == s1) && (Model.iActRuleByName[a].name2 == s2)
                    || ((Model.iActRuleByName[a].name1 == s2) && (Model.iActRuleByName[a].name2 == s1))) {
                    // combination is already in the table
                    if (Model.iActRuleByName[a].state == state) {
                        // no change, so we do return 'false'
                        return false;
                    }
                    else {
                        // remove old record
                        Model.iActRuleByName.RemoveAt(a);
                    }
                    break;
                }
            }
            // Create a new record
            Model.iActRuleByName.Add(new InteractionRule_byName(++Model.iActRuleByNameID));
            // adjust lastiActRuleByName
            Model.lastiActRuleByName = Model.iActRuleByName.Count - 1;
            Model.iActRuleByName[Model.lastiActRuleByName].name1 = s1;
            Model.iActRuleByName[Model.lastiActRuleByName].name2 = s2;
            Model.iActRuleByName[Model.lastiActRuleByName].state = state;
            Model.iActRuleByName[Model.lastiActRuleByName].inUse = true;
            Model.iActRuleByName[Model.lastiActRuleByName].selected = false;
            Model.iActRuleByName[Model.lastiActRuleByName].activated = true;
            // update TreeView
            if (ObjectTool.Active) {
                // The tree node is added only while the tool is active; otherwise the tree shows
                // the rule when it is next built.
                ObjectTool.treeView1_AddiActRuleByName(Model.lastiActRuleByName);
            }
            return true;
        }
        public int countUnused(int i1, int i2) {
            // count the number of unused entries from i1 to i2
            int a;
            int counter = 0;
            // An empty or reversed range counts as zero.
            if (i2 >= i1) {
                for (a = i1; a <= i2; a++) {
                    if (!Model.iActRuleByName[a].inUse) {
                        counter++;
                    }
                }
            }
            return counter;
        }
    }
}
