using System.Windows.Forms;

namespace sonar
{
	//==============================
	public class GroupProperties
	{
		//=================================
		public int grpNr;              // refers to object  micro.objGroupNr e.g.=6

		public groupType grpType;	   // defines type of group (STATIC-DYNAMIC-BOTH-NONE)
		public string grpName;		   // user-selected name for group
		public bool inUse;			   // true = is in use
		public bool selected;          // true = just copied

		//////////////
		// specific properties for this group ............
		public int grpPropID;     // integer ID number
		public double dVar1;
		public double dVar2;	   //  value depends on the object it refers too 
		public double dVar3;
		public double dVar4;
		public double dVar5;
		public double dVar6;
		public double dVar7;
		public double dVar8;
		public int iVar1;
		public int iVar2;
		public int iVar3;
		public int iVar4;
		public bool bVar1;
		public bool bVar2;
		//////

		public GroupProperties(int grpPropID)
		{
			this.grpPropID = grpPropID;
			
		}//_____________________


		//=================================
		// sets record at zero on creation or during clearing of record when deleting. 
		public void ClearRecord()
		{
			// Leaves grpPropID and grpNr untouched, so a cleared record keeps its identity.
			grpType = groupType.NO_GROUP_TYPE;
			grpName = "";
			inUse = false;
			selected = false;
			dVar1 = 0;
			dVar2 = 0;
			dVar3 = 0;
			dVar4 = 0;
			dVar5 = 0;
			dVar6 = 0;
			dVar7 = 0;
			dVar8 = 0;
			iVar1 = 0;
			iVar2 = 0;
			iVar3 = 0;
			iVar4 = 0;
			bVar1 = false;
			bVar2 = false;
		}//___________________

		public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

		//==================================
		public int countUnused(int i1, int i2)
		{
			int a;
			int nr = 0;
			// The range is inclusive at both ends; when i2 is below i1 the count is 0. Indexes
			// outside groupProp throw.
			if (i2 >= i1)
			{
				// Example: i1 = 2, i2 = 4 checks records 2, 3 and 4.
				for (a = i1; a <= i2; a++)
				{
					if (Model.groupProp[a].inUse == false)
					{
						nr++;
					}
				}
			}
			return nr;
		}//_________________________________________


		//===========================================
		/**
		 * makes new object and inserts
		 * 
		 * @param gNr	is same as objc.objGroupNr
		 */
		public bool CreateNew(int gNr)
		{

			// Increments the shared ID counter first, so the new record gets the next ID, e.g. 7
			// becomes 8.
			Model.groupProp.Add(new GroupProperties(Model.grpPropID = Model.grpPropID + 1));
			// lastGroupProperty must be updated before the lines below, which all write through it
			// to the appended record.
			Model.lastGroupProperty = Model.groupProp.Count-1;

			Model.groupProp[Model.lastGroupProperty].grpNr = gNr;
			Model.groupProp[Model.lastGroupProperty].grpType = groupType.NO_GROUP_TYPE;
			Model.groupProp[Model.lastGroupProperty].grpName = "objectgroup";
			Model.groupProp[Model.lastGroupProperty].inUse = true;
			Model.groupProp[Model.lastGroupProperty].selected = false;

			Model.groupProp[Model.lastGroupProperty].dVar1 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar2 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar3 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar4 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar5 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar6 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar7 = 0;
			Model.groupProp[Model.lastGroupProperty].dVar8 = 0;
			Model.groupProp[Model.lastGroupProperty].iVar1 = 0;
			Model.groupProp[Model.lastGroupProperty].iVar2 = 0;
			Model.groupProp[Model.lastGroupProperty].iVar3 = 0;
			Model.groupProp[Model.lastGroupProperty].iVar4 = 0;
			Model.groupProp[Model.lastGroupProperty].bVar1 = false;
			Model.groupProp[Model.lastGroupProperty].bVar2 = false;

			return true;

		}//____________________________________________________

		// called from Copy group buffer...
		public bool copy(int gNr)
		{
			// Adds a new record with the next ID; the values of this record are copied into it
			// under the group number gNr.
			Model.groupProp.Add(new GroupProperties(Model.grpPropID = Model.grpPropID + 1));
			Model.lastGroupProperty = Model.groupProp.Count - 1;
			// Resets every field before copying, so the new record starts from the same state as a
			// cleared one.
			Model.groupProp[Model.lastGroupProperty].ClearRecord();
			Model.groupProp[Model.lastGroupProperty].grpNr = gNr;
			Model.groupProp[Model.lastGroupProperty].grpType = grpType;
			Model.groupProp[Model.lastGroupProperty].grpName = grpName;
			// The copy is always marked in use and never selected, whatever the source record
			// holds.
			Model.groupProp[Model.lastGroupProperty].inUse = true;
			Model.groupProp[Model.lastGroupProperty].selected = false;

			Model.groupProp[Model.lastGroupProperty].dVar1 = dVar1;
			Model.groupProp[Model.lastGroupProperty].dVar2 = dVar2;
			Model.groupProp[Model.lastGroupProperty].dVar3 = dVar3;
			Model.groupProp[Model.lastGroupProperty].dVar4 = dVar4;
			Model.groupProp[Model.lastGroupProperty].dVar5 = dVar5;
			Model.groupProp[Model.lastGroupProperty].dVar6 = dVar6;
			Model.groupProp[Model.lastGroupProperty].dVar7 = dVar7;
			Model.groupProp[Model.lastGroupProperty].dVar8 = dVar8;
			Model.groupProp[Model.lastGroupProperty].iVar1 = iVar1;
			Model.groupProp[Model.lastGroupProperty].iVar2 = iVar2;
			Model.groupProp[Model.lastGroupProperty].iVar3 = iVar3;
			Model.groupProp[Model.lastGroupProperty].iVar4 = iVar4;
			Model.groupProp[Model.lastGroupProperty].bVar1 = bVar1;
			Model.groupProp[Model.lastGroupProperty].bVar2 = bVar2;

			return true;

		}//____________________________________________________

		// flushes group properties when they were artificially made in
		//    a CUT n PASTE - EXCULDE type of action
		public void FlushCopy()
		{

			int a, m, nr;
			int IndexLMB = Model.groupProp.Count - 1;   // last index 

			// Only runs with at least two property records and at least one object; otherwise
			// nothing is removed and lastGroupProperty is left as it was.
			if (IndexLMB > 0 && Model.lastMicrobe > 0) //there are groups and micros 
			{
				// Walks backwards so that RemoveAt only shifts records already checked; index 0 is
				// never examined or removed.
				for (a = IndexLMB; a > 0; a--)  // check all the added GroupProperties
				{
					nr = Model.groupProp[a].grpNr;   // get group nr for this property 
					bool old = false;
					// Objects are indexed from 1 to lastMicrobe inclusive, and only objects with
					// inUse set count as members of the group.
					for (m = 1; m <= Model.lastMicrobe; m++) //check if this group (nr) is in use
					{
						if (Model.objM[m].inUse && Model.objM[m].objGroupNr == nr)
						{
							old = true;
							break;
						}
					}

					if (!old)   // if group is not in use
					{
						// Each removal also steps the ID counter back by one, so three removed
						// records lower grpPropID by 3.
						Model.grpPropID--;
						Model.groupProp.RemoveAt(a);
					}
				} // next a
				// Re-points lastGroupProperty at the final record after removals, e.g. Count 5
				// gives 4.
				Model.lastGroupProperty = Model.groupProp.Count - 1;
			}
		}//____________


		// flushes group properties when they were artificially made in
		//    a CUT n PASTE - EXCULDE type of action
		public void FlushCopy_old()
		{

			if (Model.lastMicrobe > 0 && Model.groupProp.Count - 1 > Model.lastGroupProperty)
			{
				// Runs down to lastGroupProperty inclusive, so the record at that index is checked
				// as well.
				for (int a = Model.groupProp.Count - 1; a >= Model.lastGroupProperty ; a--)  // check all the added GroupProperties
				{

                    int m;
					int nr = Model.groupProp[a].grpNr;   // get group nr for this property 
					bool old = false;
					for(m = 1; m <= Model.lastMicrobe; m++) //check if this group (nr) is in use
					{
						if(Model.objM[m].inUse && Model.objM[m].objGroupNr == nr)
						{
							old = true;
							break;
						}
					}

					if(! old)   // if group is not in use
					{
						Model.grpPropID--;
						Model.groupProp.RemoveAt(a);
					}
				} // next a
				Model.lastGroupProperty = Model.groupProp.Count - 1;
			}
		}//____________

	}//____________________
}
