/*
 * Holds one interaction rule between two objects or groups; CreateNew appends new rules to the
 * shared Model.iActRuleGrp list. Each rule is keyed by grpLevel, the two modes packed as 10·mode1
 * + mode2, plus the object or group numbers that this level compares. An existing rule with the
 * same key and state blocks the new one. If the state differs, the existing rule is switched off
 * and the new one appended. countUnused counts switched-off entries in an index range.
 */
using System.Windows.Forms;

namespace sonar
{
	public class InteractionRule_Group
	{
		public int obj1;
		public int obj2;
		public int grpNr1;
		public int grpNr2;
        public int refObj1, refObj2;
		public bool state;
		public bool inUse;
		public bool selected;
		public int grpLevel;

		// identification
        public int iActRuleGrpID;

        public InteractionRule_Group(int iActRuleGrpID)
        {
            this.iActRuleGrpID = iActRuleGrpID;
        }

        /// <summary>
        /// Resets every field except iActRuleGrpID.
        /// </summary>
        public void ClearRecord()
		{
			obj1=0;
			obj2=0;
			grpNr1=0;
			grpNr2=0;
			refObj1=0;
			refObj2=0;
			state=false;
			inUse=false;
			selected=false;
			grpLevel=0;
		}

		public bool Selected {
			get {
				return selected;
			}
			set {
				selected = value;
			}
		}

		public bool CreateNew( int o1,
                               int o2,
                               int  gr1,
                               int  gr2,
                               int  mode1,
                               int  mode2,
                               bool state)
		{
            int i,idx;

		// Both object numbers must be non-zero and at least one group number set; otherwise a
		// message is shown and false returned.
		if (o1==0 || o2==0) {
		    MessageBox.Show("error in function 'interactionRule_Group.CreateNew() -> " + "obj. numbers must not be zero!","sonar",
					     MessageBoxButtons.OK,
					     MessageBoxIcon.Error);
		    return false;
		}

		if (gr1==0 && gr2==0) {
		    MessageBox.Show("error in function 'interactionRule_Group.CreateNew() -> " + "no group numbers?","sonar",
					     MessageBoxButtons.OK,
					     MessageBoxIcon.Error);
		    return false;
		}

		// search for rules where o1==obj1 or o2==obj2; create rules new for all objects of the group gr1 or gr2;
		// if the same rule exists
		// the same rule exists???
		// - Fall 1:  mode: unfreeze unfreeze; gr1 x gr2
		// - Fall 2:  mode: freeze freeze; gr1 x gr2
		// keine weitere Überprüfung, da sich der Nutzer dessen beim Definiern der Regel bewusst sein muss
		int m1m2 = 10*mode1 + mode2;
		// The level is 10·mode1 + mode2. A 0 digit compares that side by object number and a 1 or
		// 2 by group number, so level 10 needs equal grpNr1 and obj2. The scan starts at index 1,
		// counts only in-use rules of the same level, and stops at the first rule it switches off.
		for(i = 1;i <= Model.lastiActRuleGrp;i++)
		{
		    if(Model.iActRuleGrp[i].inUse && Model.iActRuleGrp[i].grpLevel == m1m2 )
		    {
		        bool p1 = false;
		        switch(m1m2)
		        {
		        	// object 1 and group 2 must match
		            case 01:
		            case 02:
		                if(Model.iActRuleGrp[i].obj1==o1 && Model.iActRuleGrp[i].grpNr2==gr2 ) p1=true;
		                break;
		        	// group 1 and object 2 must match
		            case 10:
		            case 20:
		                if(Model.iActRuleGrp[i].grpNr1==gr1 && Model.iActRuleGrp[i].obj2==o2 ) p1=true;
		                break;
		        	// both groups must match
		            case 11:
		            case 12:
		            case 21:
		            case 22:
		                if(Model.iActRuleGrp[i].grpNr1==gr1 && Model.iActRuleGrp[i].grpNr2==gr2 ) p1=true;
		                break;
		        }
		        if(p1)
		        {
		            if(Model.iActRuleGrp[i].state==state)
		            {
                       MessageBox.Show("interaction rules for groups -> new rule exist already\n"
						    + "(no new rule was created)","sonar",
						     MessageBoxButtons.OK,MessageBoxIcon.Information);
		                return false;
		            }
		            else
		            {
		                Model.iActRuleGrp[i].inUse=false;
		                break;
		            }
		        }
            }
		}

		// The new ID is the list length plus one: 5 entries give ID 6, stored at index 5, which
		// becomes lastiActRuleGrp.
		Model.iActRuleGrpID = Model.iActRuleGrp.Count;
        Model.iActRuleGrp.Add(new InteractionRule_Group(Model.iActRuleGrpID = Model.iActRuleGrpID+1));
        Model.lastiActRuleGrp = Model.iActRuleGrp.Count - 1;
        idx = Model.lastiActRuleGrp;

        Model.iActRuleGrp[idx].obj1=o1;
		Model.iActRuleGrp[idx].obj2=o2;
		Model.iActRuleGrp[idx].grpNr1=gr1;
		Model.iActRuleGrp[idx].grpNr2=gr2;
		// refObj1 and refObj2 start as copies of o1 and o2.
		Model.iActRuleGrp[idx].refObj1=o1;
		Model.iActRuleGrp[idx].refObj2=o2;
		Model.iActRuleGrp[idx].state=state;
		Model.iActRuleGrp[idx].inUse=true;
		Model.iActRuleGrp[idx].selected=false;
		Model.iActRuleGrp[idx].grpLevel=10*mode1 + mode2;

		// treeView: add new rule if instance active
		if(ObjectTool.Active && !Model.macroExecution) {
		    ObjectTool.treeView1_AddiActRuleGrp( Model.lastiActRuleGrp );
		}
	    return true;
        }

        public int countUnused(int i1, int i2)
        {
            int i, count;

            count = 0;
            // Counts entries of Model.iActRuleGrp, not of this object, with inUse false from i1 to
            // i2 inclusive; a reversed range yields 0.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (!Model.iActRuleGrp[i].inUse) count++;
                }
            }

            return count;
        }

		/// <summary>
		/// Sized from the static maxLines, which is set before any instance exists, so each array
		/// holds 16 entries.
		/// </summary>
		private string[] theLines = new string[maxLines];
		private static int maxLines = 16;

	}
}
