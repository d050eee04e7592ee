/*
 * Appends a node for the newest grid record in Model.objGD to the grid tree, labelled with its
 * index and the given name, unless the tool is locked or a macro runs.
 */
using System.Windows.Forms;

namespace sonar {
	public partial class ObjectTool: Form {
		public static void treeView1_AddGrid(string name) {
			if(!Model.objectTool_Locked && !Model.macroExecution) {

				// Count - 1 ties both the label and the type lookup to the last grid in the list.
				int nGrid  = Model.objGD.Count - 1;
				string nodeText = nGrid + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Grid_Tree.Nodes.Add(nodeText);
				// Both quadrilateral types share image 30; other grid types keep the default
				// image.
				switch(Model.objGD[nGrid].grdType) {
				case gridType.QUADRILATERAL_GRID_TYPE1:
					contour_node.ImageIndex = 30;
					contour_node.SelectedImageIndex = 30;
					break;
				case gridType.QUADRILATERAL_GRID_TYPE2:
					contour_node.ImageIndex = 30;
					contour_node.SelectedImageIndex = 30;
					break;
				}
			}
        }
	}
}
