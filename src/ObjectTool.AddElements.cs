/*
 * Adds one node to the contour tree or the element tree for a shape record held in Model.objCD or
 * Model.objED. The name-based methods label the node with the last index of the list (Count - 1),
 * so the label matches the newest record only when they are called after that record has been
 * appended. The ByIndex methods label the node with an index given by the caller and, for
 * elements, read the element type from that entry. Element nodes get an image chosen from the
 * element type, and no method adds anything while Model.objectTool_Locked or Model.macroExecution
 * is set.
 */
using System.Windows.Forms;

namespace sonar {
	public partial class ObjectTool: Form {
		public static void treeView1_AddContour(string name) {
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				// Count - 1 is the index of the last contour record: with 3 records the node reads
				// "2 name". An empty list gives -1, and the label then starts with -1.
				int nindex = Model.objCD.Count - 1;

				string nodeText = nindex + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				// The node built on the line above is replaced by the one Nodes.Add returns, which
				// is the node actually in the tree, so the image settings below must go on the
				// returned node.
				contour_node = Contour_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 36;
				contour_node.SelectedImageIndex = 36;
			}
        }
		public static void treeView1_AddElement(string name) {
			if (!Model.objectTool_Locked && !Model.macroExecution) {

				// The same index labels the node and selects the entry whose type picks the image,
				// so objED must hold at least one record here.
				int nElem = Model.objED.Count - 1;

				string nodeText = nElem + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Element_Tree.Nodes.Add(nodeText);
				// RECTANGLE and any type not listed set no image, so such a node keeps the tree's
				// default ImageIndex.
				switch (Model.objED[nElem].elemType) {
				case elementType.RECTANGLE:
					break;
				case elementType.POINT:
					contour_node.ImageIndex = 7;
					contour_node.SelectedImageIndex = 7;
					break;
				case elementType.LINE:
					contour_node.ImageIndex = 15;
					contour_node.SelectedImageIndex = 15;
					break;
				case elementType.CIRCLE:
					contour_node.ImageIndex = 29;
					contour_node.SelectedImageIndex = 29;
					break;
				case elementType.ARC:
				case elementType.ARC2:
					contour_node.ImageIndex = 16;
					contour_node.SelectedImageIndex = 16;
					break;
				case elementType.POLYGON:
					contour_node.ImageIndex = 17;
					contour_node.SelectedImageIndex = 17;
					break;
				case elementType.POLYLINE:
					contour_node.ImageIndex = 20;
					contour_node.SelectedImageIndex = 20;
					break;
				case elementType.QUAD_STRIP:
					contour_node.ImageIndex = 26;
					contour_node.SelectedImageIndex = 26;
					break;
				}
			}
		}
		public static void treeView1_AddContourByIndex(int i) {
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				int nindex = Model.objCD.Count;

				// The label comes only from the caller's index plus the fixed word "contour" and
				// does not depend on how many contours exist.
				string nodeText = i + " contour";
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Contour_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 36;
				contour_node.SelectedImageIndex = 36;
			}
		}
		public static void treeView1_AddElementByIndex(int i) {
			if (!Model.objectTool_Locked && !Model.macroExecution) {

				int nElem = Model.objED.Count;

				// The label joins the index with the enum name of the type, so element 4 of type
				// LINE reads "4 LINE"; i must be a valid index into objED.
				string nodeText = i + " " + Model.objED[i].elemType;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Element_Tree.Nodes.Add(nodeText);
				// Uses the same type-to-image mapping as treeView1_AddElement, so both paths show
				// the same icon for a given type.
				switch (Model.objED[i].elemType) {
				case elementType.RECTANGLE:
					break;
				case elementType.POINT:
					contour_node.ImageIndex = 7;
					contour_node.SelectedImageIndex = 7;
					break;
				case elementType.LINE:
					contour_node.ImageIndex = 15;
					contour_node.SelectedImageIndex = 15;
					break;
				case elementType.CIRCLE:
					contour_node.ImageIndex = 29;
					contour_node.SelectedImageIndex = 29;
					break;
				case elementType.ARC:
				case elementType.ARC2:
					contour_node.ImageIndex = 16;
					contour_node.SelectedImageIndex = 16;
					break;
				case elementType.POLYGON:
					contour_node.ImageIndex = 17;
					contour_node.SelectedImageIndex = 17;
					break;
				case elementType.POLYLINE:
					contour_node.ImageIndex = 20;
					contour_node.SelectedImageIndex = 20;
					break;
				case elementType.QUAD_STRIP:
					contour_node.ImageIndex = 26;
					contour_node.SelectedImageIndex = 26;
					break;
				}
			}
        }
	}
}
