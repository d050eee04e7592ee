/*
 * Keeps the object tool's tree views in step with the model by appending one node per new or
 * existing item. Each node's caption is the item's index, a space, then its name, and its icon is
 * a fixed image-list slot picked by the item's primitive or group type. The name-based methods
 * take the index from Model.lastMicrobe, lastActuator or lastDamper, so the model must already
 * hold the item. The ByIndex methods take the index as a parameter and read the name from the
 * model themselves. Every method does nothing while Model.objectTool_Locked or
 * Model.macroExecution is set, so items created then get no node from these calls.
 */
using System.Windows.Forms;

namespace sonar {
	public partial class ObjectTool: Form {
		/// <summary>
		/// Uses lastMicrobe as both the number and the object read. Call it only after the new
		/// object is appended. Objects with a group property are not listed.
		/// </summary>
		public static void treeView1_AddMicrobe(string name) {

			// The && chain short-circuits, so Model.objM is indexed only when neither flag is set.
			// An object whose hasGroupProperty is true gets no node from this method in any tree.
			if (
				!Model.objectTool_Locked && !Model.macroExecution &&
				(Model.objM[Model.lastMicrobe].hasGroupProperty == false)) {
                // For example, lastMicrobe 7 and name "arm" give "7 arm". treeView1_DeleteMicrobe
                // later splits this caption on spaces and parses the first token, so the leading
                // number must stay intact.
                string nodeText = Model.lastMicrobe + " " + name;

                System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
                // Nodes.Add(string) creates a node with that caption, appends it after the last
                // top-level node of Object_Tree and returns it, so the icon settings below apply
                // to the node just added.
                contour_node = Object_Tree.Nodes.Add(nodeText);
                // Icon 1 is the fallback. The first group of cases leaves it unchanged.
                contour_node.ImageIndex = 1;
                contour_node.SelectedImageIndex = 1;
                // Every case sets ImageIndex and SelectedImageIndex to the same value, so the icon
                // does not change when the user selects the node.
                switch (Model.objM[Model.lastMicrobe].primType) {
                    case primitiveType.MAIN_PLANE:
                    case primitiveType.PLANE:
                    case primitiveType.ROTATIONAL_C:
                    case primitiveType.ROTATIONAL_P:
                    case primitiveType.SWEEP_C_LIN:
                    case primitiveType.SWEEP_LA:
                    case primitiveType.FRUSTUM:
                        break;
                    // Each number below is a position in the tree's image list. A type with
                    // several variants, such as the cylinders or prisms, maps all of them to one
                    // slot.
                    case primitiveType.CUBOID:
                        contour_node.ImageIndex = 9;
                        contour_node.SelectedImageIndex = 9;
                        break;
                    case primitiveType.CYLINDER:
                    case primitiveType.CYLINDER_BEVELLED:
                        contour_node.ImageIndex = 10;
                        contour_node.SelectedImageIndex = 10;
                        break;
                    case primitiveType.SPHERE:
                        contour_node.ImageIndex = 11;
                        contour_node.SelectedImageIndex = 11;
                        break;
                    case primitiveType.TUBE:
                        contour_node.ImageIndex = 12;
                        contour_node.SelectedImageIndex = 12;
                        break;
                    case primitiveType.PRISM:
                    case primitiveType.PRISM_QUAD_STRIP:
                    case primitiveType.PRISM_LINE_ARC:
                        contour_node.ImageIndex = 18;
                        contour_node.SelectedImageIndex = 18;
                        break;
                    case primitiveType.TWIST:
                        contour_node.ImageIndex = 25;
                        contour_node.SelectedImageIndex = 25;
                        break;
                    case primitiveType.CONE:
                        contour_node.ImageIndex = 19;
                        contour_node.SelectedImageIndex = 19;
                        break;
                    // Here SWEEP_C_CONST gets icon 21, but treeView1_AddMicrobeByIndex gives it
                    // 10.
                    case primitiveType.SWEEP_C_CONST:
                        contour_node.ImageIndex = 21;
                        contour_node.SelectedImageIndex = 21;
                        break;
                    case primitiveType.ROTATIONAL_LA:
                        contour_node.ImageIndex = 23;
                        contour_node.SelectedImageIndex = 23;
                        break;
                    case primitiveType.GRID4:
                        contour_node.ImageIndex = 27;
                        contour_node.SelectedImageIndex = 27;
                        break;
                    case primitiveType.TUBE_SURFACE:
                        contour_node.ImageIndex = 28;
                        contour_node.SelectedImageIndex = 28;
                        break;
                    case primitiveType.TUBE_SEGMENT:
                        contour_node.ImageIndex = 32;
                        contour_node.SelectedImageIndex = 32;
                        break;
                    // All three torus variants share slot 34. treeView1_AddMicrobeByIndex uses the
                    // same mapping for them.
                    case primitiveType.TORUS_SEGMENT:
                    case primitiveType.TORUS:
                    case primitiveType.TORUS_SEGMENT_2:
                        contour_node.ImageIndex = 34;
                        contour_node.SelectedImageIndex = 34;
                        break;
                    // POLYEDER uses slot 51, the highest object slot used in this file.
                    case primitiveType.POLYEDER:
                        contour_node.ImageIndex = 51;
                        contour_node.SelectedImageIndex = 51;
                        break;
                }
            }
        }
		/// <summary>
		/// Numbers the node with lastActuator, so call it after the actuator count is raised.
		/// Dampers use the same icon 45.
		/// </summary>
		public static void treeView1_AddActuator(string name) {

			// The caption starts with Model.lastActuator, for example "2 lift".
			// treeView1_DeleteActuator finds the node again by that leading number. Every actuator
			// gets slot 45 whatever its kind.
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				string nodeText = Model.lastActuator + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Actuator_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 45;
				contour_node.SelectedImageIndex = 45;
			}
        }
		/// <summary>
		/// Same steps as treeView1_AddActuator, but numbered by Model.lastDamper and added to
		/// Damper_Tree. treeView1_DeleteDamper matches on that number.
		/// </summary>
		public static void treeView1_AddDamper(string name) {

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				string nodeText = Model.lastDamper + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Damper_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 45;
				contour_node.SelectedImageIndex = 45;

            }
        }
		/// <summary>
		/// Unlike treeView1_AddMicrobe, this does not filter out objects with a group property.
		/// </summary>
		public static void treeView1_AddMicrobeByIndex(int i) {

			// i is used both for the caption and to read name and primType, so it must be a valid
			// objM index. No lastMicrobe read is involved, so any stored object can be listed, not
			// only the one appended last.
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				string nodeText = i + " " + Model.objM[i].name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Object_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 1;
				contour_node.SelectedImageIndex = 1;
				// The mapping matches treeView1_AddMicrobe's except for the case noted there.
				// Types without a case keep slot 1, which is set just above.
				switch (Model.objM[i].primType) {
				case primitiveType.MAIN_PLANE:
				case primitiveType.PLANE:
				case primitiveType.ROTATIONAL_C:
				case primitiveType.ROTATIONAL_P:
				case primitiveType.SWEEP_C_LIN:
				case primitiveType.SWEEP_LA:
				case primitiveType.FRUSTUM:
					break;
				case primitiveType.CUBOID:
					contour_node.ImageIndex = 9;
					contour_node.SelectedImageIndex = 9;
					break;
				case primitiveType.CYLINDER:
				case primitiveType.CYLINDER_BEVELLED:
					contour_node.ImageIndex = 10;
					contour_node.SelectedImageIndex = 10;
					break;
				case primitiveType.SPHERE:
					contour_node.ImageIndex = 11;
					contour_node.SelectedImageIndex = 11;
					break;
				case primitiveType.TUBE:
					contour_node.ImageIndex = 12;
					contour_node.SelectedImageIndex = 12;
					break;
				case primitiveType.TUBE_SEGMENT:
					contour_node.ImageIndex = 32;
					contour_node.SelectedImageIndex = 32;
					break;
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
				case primitiveType.PRISM_LINE_ARC:
					contour_node.ImageIndex = 18;
					contour_node.SelectedImageIndex = 18;
					break;
				case primitiveType.TWIST:
					contour_node.ImageIndex = 25;
					contour_node.SelectedImageIndex = 25;
					break;
				case primitiveType.CONE:
					contour_node.ImageIndex = 19;
					contour_node.SelectedImageIndex = 19;
					break;
				case primitiveType.SWEEP_C_CONST:
					contour_node.ImageIndex = 10;
					contour_node.SelectedImageIndex = 10;
					break;
				case primitiveType.ROTATIONAL_LA:
					contour_node.ImageIndex = 23;
					contour_node.SelectedImageIndex = 23;
					break;
				case primitiveType.GRID4:
					contour_node.ImageIndex = 27;
					contour_node.SelectedImageIndex = 27;
					break;
				case primitiveType.TUBE_SURFACE:
					contour_node.ImageIndex = 28;
					contour_node.SelectedImageIndex = 28;
					break;
                case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS:
                case primitiveType.TORUS_SEGMENT_2:
                    contour_node.ImageIndex = 34;
					contour_node.SelectedImageIndex = 34;
					break;
				case primitiveType.POLYEDER:
					contour_node.ImageIndex = 51;
					contour_node.SelectedImageIndex = 51;
					break;
				}
			}
        }
		/// <summary>
		/// The index is into groupProp. Math springs share icons 41 and 42 with the matching
		/// helical springs.
		/// </summary>
		public static void treeView1_AddPhysSpringByIndex(int i) {

			// i indexes Model.groupProp, not objM, and the caption uses grpName.
			// treeView1_DeletePhysSpring must therefore be given the same groupProp index to
			// remove this node.
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				string nodeText = i + " " + Model.groupProp[i].grpName;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = PhysSpring_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 1;
				contour_node.SelectedImageIndex = 1;

				// Group types without a case keep the slot 1 set just above. USER_GROUP entries
				// are also placed in PhysSpring_Tree, with slot 40.
				switch (Model.groupProp[i].grpType) {
				case groupType.GROUP_SPRING_HELICAL_TENSION:
					contour_node.ImageIndex = 41;
					contour_node.SelectedImageIndex = 41;
					break;
                case groupType.GROUP_SPRING_HELICAL_COMPRESSION:
					contour_node.ImageIndex = 42;
					contour_node.SelectedImageIndex = 42;
					break;
                case groupType.GROUP_SPRING_LEAF:
					contour_node.ImageIndex = 52;
					contour_node.SelectedImageIndex = 52;
					break;
				case groupType.USER_GROUP:
					contour_node.ImageIndex = 40;
					contour_node.SelectedImageIndex = 40;
					break;
				case groupType.GROUP_SPRING_MATH_TENSION:
					contour_node.ImageIndex = 41;
					contour_node.SelectedImageIndex = 41;
					break;
				case groupType.GROUP_SPRING_MATH_COMPRESSION:
					contour_node.ImageIndex = 42;
					contour_node.SelectedImageIndex = 42;
					break;
				}
			}
        }
        /// <summary>
        /// Numbered with lastMicrobe, so the wall must be the object just appended.
        /// </summary>
        public static void treeView1_AddPlane(string name) {

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				// Walls take their number from the same objM index as bodies.
				// treeView1_DeletePlane, which also reads objM, finds the node by that number.
				string nodeText = Model.lastMicrobe + " " + name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Wall_Tree.Nodes.Add(nodeText);
				// Every wall gets slot 2 whatever its primType. No MAIN_PLANE or PLANE check is
				// made here, so the caller decides which objects reach Wall_Tree.
				contour_node.ImageIndex = 2;
				contour_node.SelectedImageIndex = 2;
			}
        }
		public static void treeView1_AddPlaneByIndex(int i) {

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				// Same as treeView1_AddPlane, but for any stored objM index i, with the name read
				// from the model.
				string nodeText = i + " " + Model.objM[i].name;
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				contour_node = Wall_Tree.Nodes.Add(nodeText);
				contour_node.ImageIndex = 2;
				contour_node.SelectedImageIndex = 2;
			}
		}
	}
}
