/*
 * A strip record in the shared Model.objSD list points at stripLength consecutive points in
 * Model.tData, starting at tDataIdx, and uses prev/next indices to chain strips. copy appends a
 * new record with the same fields, then duplicates the points so that the copy refers to its own
 * range at the end of tData.
 */
using System;
using System.Windows.Forms;
using ELRARIO.GRV10;

namespace sonar
{
	public class stripData
	{
		public stripDataType stripType;
		public elementUse stripUse;
		public int stripLength;
		public int stripGroup;
		public int tDataIdx;
		public bool inUse;
		public int elemOrient;
        // element identification
        public long  stripID;
        public int   prevStripIdx;
        public int   nextStripIdx;

        public stripData(int stripDataID)
        {
            stripID = stripDataID;
        }

        /// <summary>
        /// Counts records of Model.objSD, not this one, with inUse false from i1 to i2 inclusive;
        /// returns 0 when i2 &lt; i1.
        /// </summary>
        public int countUnused(int i1, int i2)
        {
            int i, count;

            count = 0;
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (!Model.objSD[i].inUse) count++;
        }
            }
            return count;
        }

        // copy of data model function 'copyStripData(int sIdx)'
        // only a object of structure stripData is copied
        // - the strip's tData points are duplicated -
        //
        // return: objSD Index of copied object
        public int copy()
        {

            int nElemGrNr, newSDidx;

            Model.objSD.Add(new stripData(++Model.stripDataID));
        newSDidx = Model.objSD.Count-1;
            Model.lastobjSD = newSDidx;

            if (this.stripGroup > 0) {
                // A grouped source gets a fresh group number, so the copy does not join the
                // source's group.
                nElemGrNr = ++Model.modelParam.lastElemGrNr;
            }
            else {
                nElemGrNr = 0;
            }

            Model.objSD[newSDidx].stripType   = this.stripType;
            Model.objSD[newSDidx].stripUse    = this.stripUse;
            Model.objSD[newSDidx].stripLength = this.stripLength;
            Model.objSD[newSDidx].stripGroup  = nElemGrNr;
            Model.objSD[newSDidx].inUse       = true;
            Model.objSD[newSDidx].elemOrient  = this.elemOrient;
            // The source's index is set first because GetData_tData reads it to find the points to
            // duplicate.
            Model.objSD[newSDidx].tDataIdx    = this.tDataIdx;

            Model.objSD[newSDidx].GetData_tData( newSDidx);

            // The copy is left out of any strip chain.
            Model.objSD[newSDidx].prevStripIdx = 0;
            Model.objSD[newSDidx].nextStripIdx = 0;

            return newSDidx;
        }

        public void GetData_tData(int sIdx)
        {
            int   idx;
            int   lastIdx;

            int    i;
            int    st;

            // Appends stripLength points copied from idx onward and moves tDataIdx to the first
            // new one. With length 3, tDataIdx 10 and 50 points, indices 10–12 are copied to 50–52
            // and tDataIdx becomes 50. With length 0 nothing changes.
            idx = Model.objSD[sIdx].tDataIdx;
            for(st = Model.objSD[sIdx].stripLength,i = 0;i < st;i++)
            {
                Model.tData.Add(default(ext3D));
                lastIdx = Model.tData.Count-1;
                Model.last_tData = lastIdx;

                Model.tData[lastIdx]=Model.tData[idx+i];

                if(i == 0)
                {
                    // Writes this object's tDataIdx while reading the record at sIdx; copy calls
                    // it on that same record.
                    tDataIdx=lastIdx;
                }
            }
        }
	}
}
