/*
 * Adds a particle-group node to the particle tree, labelled with the current Model.lastMicrobeSPH
 * value followed by the given name, unless the tool is locked or a macro runs.
 */
using System.Windows.Forms;

namespace sonar {
	public partial class ObjectTool: Form {

		public static void treeView1_AddParticleGroupNr(string name) {

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				string nodeText = Model.lastMicrobeSPH + " " + name;

				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Particle_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 33;
				contour_node.SelectedImageIndex = 33;
			}
        }
	}
}
