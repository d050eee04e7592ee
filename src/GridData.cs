using System;

namespace sonar
{
	/// <summary>
	/// One grid record in Model.objGD. The points are pt[row, column] with ny rows and nx columns;
	/// normals and cell matrices exist per cell, so they are [ny - 1, nx - 1].
	/// A RAWDATA grid is drawn on its own, a MICROBE grid belongs to a GRID4 object
	/// (objM[].gridDataIdx).
	/// </summary>
	public class GridData
	{
		public gridType grdType;
		public elementUse gridUse;
		public int nx;
		public int ny;
		public ext3D[,] pt;
		public PointPair[,] normalVec;		// pt1: cell centre, pt2: tip of the unit normal
		public Matrix3D[,] RT_grid;			// transformation of each cell
		public Matrix3D[,] RT_INV_grid;		// its inverse
		public bool inUse;
		public bool selected;
		// grid identification
		public long gridID;
		public int prevGridIdx;
		public int nextGridIdx;

		public GridData(int gridDataID)
		{
			gridID = gridDataID;
		}

		/// <summary>
		/// Counts unused records in Model.objGD over the inclusive range i1..i2, independent of
		/// this instance; returns 0 when i2 &lt; i1.
		/// </summary>
		public int countUnused(int i1, int i2)
		{
			int i, count;

			count = 0;
			if (i2 >= i1)
			{
				for (i = i1; i <= i2; i++)
				{
					if (!Model.objGD[i].inUse) count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Turns the surface inside out: each normal's tip pt2 is mirrored through its base pt1,
		/// which reverses the normal and keeps its length (as Microbe.ChangeSurfaceOrientation).
		/// </summary>
		public void ChangeSurfaceOrientation()
		{
			int i, j;
			ext3D p1, p2;

			for (j = 0; j < ny - 1; j++)
			{
				for (i = 0; i < nx - 1; i++)
				{
					p1 = normalVec[j, i].pt1;
					p2 = normalVec[j, i].pt2;
					normalVec[j, i].pt2.x = p1.x * 2 - p2.x;
					normalVec[j, i].pt2.y = p1.y * 2 - p2.y;
					normalVec[j, i].pt2.z = p1.z * 2 - p2.z;
				}
			}
		}
	}
}
