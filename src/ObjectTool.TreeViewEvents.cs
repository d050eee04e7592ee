/*
 * Turns clicks and keys on the object tool's tree view into model actions. A double-click reads
 * theSelectedNode and picks an editor dialog from its parent's caption. It then takes the record
 * number from the start of the node's own caption and opens that dialog modally. Key handlers keep
 * the shiftKeyPressed flag and delete the current selection. Helpers select a single microbe or
 * link, tint group members magenta and map primitive types to tree image indices. All of them work
 * on the shared static Model arrays and counters, then call Model.UpdateAllViews to redraw.
 */
namespace sonar {
  using System;
  using System.Windows.Forms;

  public partial class ObjectTool : Form {
    //---------------------------------------------------------------------------------------------
    //                                                                         treeView1_DoubleClick
    // User double-clicked on an item of the tree view
    // -> open the editor dialog that belongs to it
    //---------------------------------------------------------------------------------------------

    private void treeView1_DoubleClick(object sender, EventArgs e) {
      // Trimmed from the first caption token only in the "in Supergroup" and "in Group" branches,
      // so a caption like "7: ..." gives "7:" and then 7.
      char[]  delimiters = {' ', ':'};
      bool found = false;
      int nr, nr2, comparer;
      string pattern = " ", s1;
      System.Text.RegularExpressions.Regex myRegex;

      // While a macro runs or the tool is locked, a double-click does nothing, and theSelectedNode
      // keeps its value for a later click.
      if (Model.macroExecution || Model.objectTool_Locked)
        return;

      // Splitting on one space makes fields[0] the text before the first space. "12 Point" gives
      // "12". A caption that starts with a space gives an empty fields[0], so no number is parsed.
      myRegex = new System.Text.RegularExpressions.Regex(pattern);

      //
      // elements
      //
      if (theSelectedNode != null) {
        // Top-level category nodes have no parent, so nothing opens for them and theSelectedNode
        // is not cleared. The initial static TreeNode also has no parent, so a double-click before
        // any selection stops here.
        if (theSelectedNode.Parent != null) {
          // The category blocks run in order, and each later block runs only while found is still
          // false. The first caption that matches decides the dialog.
          if (!found) {
            s1 = "Elements";
            // string.Compare returns 0 only for equal text; by default it is case-sensitive and
            // uses the current culture. Only the exact caption "Elements" matches.
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              // Stores the clicked node's position among its siblings in node_selectedIndex before
              // any dialog opens.
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Model.objED is indexed directly by the parsed number, so the caption number
                  // must be a valid index into that array. Any element type not listed below opens
                  // nothing.
                  switch (Model.objED[nr].elemType) {
                  // POINT is the only element type with its own dialog, CreatePoint. LINE, ARC,
                  // ARC2, CIRCLE and POLYGON all open CreateElement with the same number.
                  case elementType.POINT: { // point
                      CreatePoint ptEditor = new CreatePoint(nr);
                      ptEditor.ShowDialog();
                    }
                    break;
                  case elementType.LINE: { // line
                      CreateElement ptEditor = new CreateElement(nr);
                      ptEditor.ShowDialog();
                    }
                    break;
                  case elementType.ARC: 
                  case elementType.ARC2: { // arc
                      CreateElement ptEditor = new CreateElement(nr);
                      ptEditor.ShowDialog();
                    }
                    break;
                  case elementType.CIRCLE: { // circle
                      CreateElement ptEditor = new CreateElement(nr);
                      ptEditor.ShowDialog();
                    }
                    break;
                  case elementType.POLYGON: { // polygon
                      CreateElement ptEditor = new CreateElement(nr);
                      ptEditor.ShowDialog();
                    }
                    break;
                  }
                }
                // found is set only when the first token is non-empty, whether or not it parsed as
                // a number.
                found = true;
              }
            }
          }


          //
          // contours
          //
          if (!found) {
            s1 = "Contours";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Model.selectedContour is set to the parsed number before the Contour dialog is
                  // built with that same number.
                  Model.selectedContour = nr;
                  Contour fd = new Contour(nr);
                  fd.ShowDialog();
                }
              }
              found = true;
            }
          }

          //
          // fixpoints
          //
          if (!found) {
            s1 = "Fixpoints";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Unlike most branches, found is set here only after the number parses. An
                  // unparsable fixpoint caption lets the later checks run on it.
                  CreateFixpoint fp = new CreateFixpoint(nr);
                  fp.ShowDialog();
                  found = true;
                }
              }
            }
          }

          //
          // grids
          //
          if (!found) {
            s1 = "Grids";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            // A Grids child shows a message box instead of a dialog and still counts as handled.
            if (comparer == 0) {
              MessageBox.Show("error: unimplemented case in treeView1_DoubleClick -> Grids");
              found = true;
            }
          }

          //
          // fields
          //
          if (!found) {
            s1 = "Fields";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              // Any child of "Fields" opens EditGravitation with no number, so the caption text is
              // never parsed.
              EditGravitation gp = new EditGravitation();
              gp.ShowDialog();
              found = true;
            }
          }

          //
          // supergroups
          //
          if (!found) {
            s1 = "Supergroup";
            // StartsWith lets any parent caption that begins with "Supergroup" match, such as one
            // with a number after it. found takes the result directly, so a match counts as
            // handled even if the number does not parse.
            found = theSelectedNode.Parent.Text.StartsWith(s1);
            if (found == true) {
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Group members are edited through EditObjectProperties, the same dialog as
                  // Objects, so the number must index Model.objM.
                  EditObjectProperties opd = new EditObjectProperties(nr);
                  opd.ShowDialog();
                  found = true;
                }
              }
            }
          }


          //
          // groups
          //
          if (!found) {
            // This check runs after the Supergroup test, and "Supergroup..." does not start with
            // "Group". "in Group..." parents also fail it and reach their own branch further down.
            s1 = "Group";
            found = theSelectedNode.Parent.Text.StartsWith(s1);
            if (found == true) {
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  EditObjectProperties opd = new EditObjectProperties(nr);
                  opd.ShowDialog();
                  found = true;
                }
              }
            }
          }

          //
          // physical springs
          //
          if (!found) {
            s1 = "Physical Springs";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Physical springs are looked up in Model.groupProp, a different table from
                  // objK. Each grpType gets its own dialog, and unlisted group types open nothing.
                  switch (Model.groupProp[nr].grpType) {
                  case groupType.GROUP_SPRING_HELICAL_TENSION: { // tension spring
                      CreateSpringHelical spring = new CreateSpringHelical(nr);
                      spring.ShowDialog();
                    }
                    break;
                  case groupType.GROUP_SPRING_HELICAL_COMPRESSION: { // compression spring
                      CreateSpringCompression spring = new CreateSpringCompression(nr);
                      spring.ShowDialog();
                    }
                    break;
                  // The math spring types also appear here and open their dialogs with only the
                  // number, with no Mode argument as in the Mathematical Springs branch.
                  case groupType.GROUP_SPRING_MATH_TENSION: { // math tension spring
                      CreateSpringHelical_Math spring = new CreateSpringHelical_Math(nr);
                      spring.ShowDialog();
                    }
                    break;
                  case groupType.GROUP_SPRING_MATH_COMPRESSION: { // math compression spring
                      CreateSpringCompression_Math spring = new CreateSpringCompression_Math(nr);
                      spring.ShowDialog();
                    }
                    break;
                  case groupType.GROUP_SPRING_LEAF: { // leaf spring
                      LeafSpring spring = new LeafSpring(nr);
                      spring.ShowDialog();
                    }
                    break;
                  }
                }
              }
              // found is set even when the number did not parse, so a matching caption always
              // stops the search.
              found = true;
            }
          }

          //
          // microbes
          //
          if (!found) {
            s1 = "Objects";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Only the primitive types listed below open EditObjectProperties. Other types,
                  // such as CYLINDER_BEVELLED or MAIN_PLANE, match the Objects caption but open
                  // nothing.
                  switch (Model.objM[nr].primType) {
                  case primitiveType.SPHERE:
                  case primitiveType.CUBOID:
                  case primitiveType.CYLINDER:
                  case primitiveType.TUBE:
                  case primitiveType.PRISM:
                  case primitiveType.PRISM_QUAD_STRIP:
                  case primitiveType.TWIST:
                  case primitiveType.CONE:
                  case primitiveType.ROTATIONAL_LA:
                  case primitiveType.SWEEP_C_CONST:
                  case primitiveType.TUBE_SEGMENT:
                  case primitiveType.GRID4:
                  case primitiveType.TUBE_SURFACE:
                  case primitiveType.PRISM_LINE_ARC:
                  case primitiveType.TORUS_SEGMENT:
                  case primitiveType.TORUS:
                  case primitiveType.TORUS_SEGMENT_2:
                  case primitiveType.POLYEDER: {
                      EditObjectProperties opd = new EditObjectProperties(nr);
                      opd.ShowDialog();
                    }
                    break;
                  }
                }
              }
              found = true;
            }
          }

          //
          // planes
          //
          if (!found) {
            s1 = "Planes";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Planes share Model.objM with objects. Only MAIN_PLANE opens CreateMainPlane;
                  // any other primitive type under "Planes" does nothing.
                  primitiveType oType = Model.objM[nr].primType;
                  switch (oType) {
                  case primitiveType.MAIN_PLANE: {
                      CreateMainPlane plane = new CreateMainPlane(nr);
                      plane.ShowDialog();
                    }
                    break;
                  }
                }
              }
              found = true;
            }
          }


          //
          // links
          //
          if (!found) {
            // Here the first token is not trimmed, so a caption such as "7: ..." yields "7:",
            // TryParse fails and no dialog opens.
            s1 = "Links";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Link dialogs are chosen in two steps. NORMAL links are split further by fct
                  // into the CTR120, EXCL120 and default editors, while every BEND variant and
                  // TORSION opens EditLinkBend.
                  switch (Model.objK[nr].lType) {
                  case linkType.NORMAL:
                    // This inner switch has a default, so every NORMAL link opens a dialog. The
                    // outer switch on lType has no default, so unlisted link types open nothing.
                    switch (Model.objK[nr].fct) {
                    case linkFunction.CTR120_1:
                    case linkFunction.CTR120_2:
                    case linkFunction.CTR120_3:
                    case linkFunction.CTR120_4: {
                        EditLinkCtr120 lnk = new EditLinkCtr120(nr);
                        lnk.ShowDialog();
                      }
                      break;
                    case linkFunction.EXCL120_1:
                    case linkFunction.EXCL120_2:
                    case linkFunction.EXCL120_3: {
                        EditLinkEXCL120 lnk = new EditLinkEXCL120(nr);
                        lnk.ShowDialog();
                      }
                      break;
                    default: {
                        EditLinkNormal lnk = new EditLinkNormal(nr);
                        lnk.ShowDialog();
                      }
                      break;
                    }
                    break;
                  case linkType.BEND:
                  case linkType.BEND_X:
                  case linkType.BEND_Z:
                  case linkType.BEND_X_DYDZ:
                  case linkType.BEND_X_DZDY:
                  case linkType.BEND_Y_DXDZ:
                  case linkType.BEND_Y_DZDX:
                  case linkType.BEND_Z_DXDY:
                  case linkType.BEND_Z_DYDX: {
                      EditLinkBend lnk = new EditLinkBend(nr);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.TORSION: {
                      EditLinkBend lnk = new EditLinkBend(nr);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.BRAKE_DRAW_OUT:
                  // These two brake types show a message box instead of a dialog.
                  case linkType.U_BREMSE: {
                      MessageBox.Show("error: unimplemented case (draw-out break)");
                    }
                    break;
                  }
                }
              }
              found = true;
            }
          }

          //
          // in supergroup group
          //
          if (!found) {
            s1 = "in Supergroup";
            // Parents whose caption begins with "in Supergroup" list links, so the number indexes
            // Model.objK, not objM. Each dialog below follows the same lType and fct dispatch as
            // the Links branch.
            found = theSelectedNode.Parent.Text.StartsWith(s1);
            if (found == true) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                // Trimming spaces and colons turns a token like "7:" into "7", so captions in the
                // form "number: text" parse here.
                fields[0] = fields[0].Trim(delimiters);
                if (Int32.TryParse(fields[0], out nr2)) {
                  switch (Model.objK[nr2].lType) {
                  case linkType.NORMAL:
                    switch (Model.objK[nr2].fct) {
                    case linkFunction.CTR120_1:
                    case linkFunction.CTR120_2:
                    case linkFunction.CTR120_3:
                    case linkFunction.CTR120_4: {
                        EditLinkCtr120 lnk = new EditLinkCtr120(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    case linkFunction.EXCL120_1:
                    case linkFunction.EXCL120_2:
                    case linkFunction.EXCL120_3: {
                        EditLinkEXCL120 lnk = new EditLinkEXCL120(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    default: {
                        EditLinkNormal lnk = new EditLinkNormal(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    }
                    break;
                  case linkType.BEND:
                  case linkType.BEND_X:
                  case linkType.BEND_Z:
                  case linkType.BEND_X_DYDZ:
                  case linkType.BEND_X_DZDY:
                  case linkType.BEND_Y_DXDZ:
                  case linkType.BEND_Y_DZDX:
                  case linkType.BEND_Z_DXDY:
                  case linkType.BEND_Z_DYDX: {
                      EditLinkBend lnk = new EditLinkBend(nr2);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.TORSION: {
                      EditLinkBend lnk = new EditLinkBend(nr2);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.BRAKE_DRAW_OUT:
                  case linkType.U_BREMSE: {
                      MessageBox.Show("error: unimplemented case (draw-out break)");
                    }
                    break;
                  }
                }
              }
              // found was already true from StartsWith; it is set again whether or not a dialog
              // opened.
              found = true;
            }
          }

          //
          // in group group
          //
          if (!found) {
            s1 = "in Group";
            // This branch is the same link dispatch as "in Supergroup", for parents beginning with
            // "in Group". It does not update node_selectedIndex.
            found = theSelectedNode.Parent.Text.StartsWith(s1);
            if (found == true) {
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                fields[0] = fields[0].Trim(delimiters);
                if (Int32.TryParse(fields[0], out nr2)) {
                  switch (Model.objK[nr2].lType) {
                  case linkType.NORMAL:
                    switch (Model.objK[nr2].fct) {
                    case linkFunction.CTR120_1:
                    case linkFunction.CTR120_2:
                    case linkFunction.CTR120_3:
                    case linkFunction.CTR120_4: {
                        EditLinkCtr120 lnk = new EditLinkCtr120(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    case linkFunction.EXCL120_1:
                    case linkFunction.EXCL120_2:
                    case linkFunction.EXCL120_3: {
                        EditLinkEXCL120 lnk = new EditLinkEXCL120(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    default: {
                        EditLinkNormal lnk = new EditLinkNormal(nr2);
                        lnk.ShowDialog();
                      }
                      break;
                    }
                    break;
                  case linkType.BEND:
                  case linkType.BEND_X:
                  case linkType.BEND_Z:
                  case linkType.BEND_X_DYDZ:
                  case linkType.BEND_X_DZDY:
                  case linkType.BEND_Y_DXDZ:
                  case linkType.BEND_Y_DZDX:
                  case linkType.BEND_Z_DXDY:
                  case linkType.BEND_Z_DYDX: {
                      EditLinkBend lnk = new EditLinkBend(nr2);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.TORSION: {
                      EditLinkBend lnk = new EditLinkBend(nr2);
                      lnk.ShowDialog();
                    }
                    break;
                  case linkType.BRAKE_DRAW_OUT:
                  case linkType.U_BREMSE: {
                      MessageBox.Show("error: unimplemented case (draw-out break)");
                    }
                    break;
                  }
                }
              }
              found = true;
            }
          }

          //
          // mathematical springs
          //
          if (!found) {
            s1 = "Mathematical Springs";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // fields[1] is the second space-separated token, read without a length check, so
                  // a caption with no space makes this index throw. "(FREE)" and "(LINKED)" choose
                  // the table and the Mode argument.
                  if (fields[1] == "(FREE)") {
                    // In FREE mode the number indexes Model.groupProp; in LINKED mode below, the
                    // same number indexes Model.objK.
                    switch (Model.groupProp[nr].grpType) {
                    case groupType.GROUP_SPRING_MATH_TENSION: { // math tension spring
                        CreateSpringHelical_Math spring = new CreateSpringHelical_Math(nr, Mode.FREE_MODE);
                        spring.ShowDialog();
                      }
                      break;
                    case groupType.GROUP_SPRING_MATH_COMPRESSION: { // math compression spring
                        CreateSpringCompression_Math spring = new CreateSpringCompression_Math(nr, Mode.FREE_MODE);
                        spring.ShowDialog();
                      }
                      break;
                    }
                  }
                  else if (fields[1] == "(LINKED)") {
                    // For "5 (LINKED)", Model.objK[5].lType picks the tension or compression
                    // dialog, which opens in LINKED_MODE with number 5.
                    switch (Model.objK[nr].lType) {
                    case linkType.SPRING_TENSION: { // math tension spring
                        CreateSpringHelical_Math spring = new CreateSpringHelical_Math(nr, Mode.LINKED_MODE);
                        spring.ShowDialog();
                      }
                      break;
                    case linkType.SPRING_COMPRESSION: { // math compression spring
                        CreateSpringCompression_Math spring = new CreateSpringCompression_Math(nr, Mode.LINKED_MODE);
                        spring.ShowDialog();
                      }
                      break;
                    }
                  }
                }
                // found is set inside the non-empty-token check, so a "Mathematical Springs" child
                // whose caption starts with a space leaves found false.
                found = true;
              }
            }
          }

          //
          // interaction rules
          //
          if (!found) {
            s1 = "Interaction Rules (Bilateral)";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Bilateral, group and name rules each have their own dialog and are matched by
                  // their exact parent captions.
                  EditInteractionRule iRule = new EditInteractionRule(nr);
                  iRule.ShowDialog();
                }
              }
              found = true;
            }
          }
          if (!found) {
            s1 = "Interaction Rules (Groups)";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  EditInteractionRuleByGroup iRule = new EditInteractionRuleByGroup(nr);
                  iRule.ShowDialog();
                }
              }
              found = true;
            }
          }
          if (!found) {
            s1 = "Interaction Rules (by Names)";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // The parsed number only decides whether this dialog opens;
                  // EditInteractionRuleByName is built without it.
                  EditInteractionRuleByName iRule = new EditInteractionRuleByName();
                  iRule.ShowDialog();
                }
              }
              found = true;
            }
          }

          //
          // friction rules
          //
          if (!found) {
            s1 = "Friction Rules";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // The unilateral flag of Model.frictRule[nr] picks the dialog: false opens
                  // EditFrictionBilateral and true opens EditFrictionUnilateral, both with the
                  // same number.
                  if (!Model.frictRule[nr].unilateral) {
                    EditFrictionBilateral frict = new EditFrictionBilateral(nr);
                    frict.ShowDialog();
                  }
                  else {
                    EditFrictionUnilateral frict = new EditFrictionUnilateral(nr);
                    frict.ShowDialog();
                  }
                }
              }
              found = true;
            }
          }

          //
          // point curves
          //
          if (!found) {
            s1 = "Internal Point Curves";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Internal and external point curves use separate dialogs, PointCurve and
                  // PointCurve_External, and both take the caption number.
                  PointCurve dlg = new PointCurve(nr);
                  dlg.ShowDialog();
                }
              }
              found = true;
            }
          }
          if (!found) {
            s1 = "External Point Curves";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  PointCurve_External dlg = new PointCurve_External(nr);
                  dlg.ShowDialog();
                }
              }
              found = true;
            }
          }

          //
          // particles
          //
          if (!found) {
            s1 = "Particles";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              // A Particles child shows a message box and counts as handled.
              MessageBox.Show("error: unimplemented case in treeView1_DoubleClick -> Particles");
              found = true;
            }
          }


          //
          // actuators
          //
          if (!found) {
            s1 = "Actuators";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Both outcomes of the bObj test build CreateActuator with the same number.
                  if (Model.actrPtr[nr].bObj == 0) {
                    CreateActuator act = new CreateActuator(nr);
                    act.ShowDialog();
                  }
                  else {
                    CreateActuator act = new CreateActuator(nr);
                    act.ShowDialog();
                  }
                }
              }
              found = true;
            }
          }


          //
          // dampers
          //
          if (!found) {
            s1 = "Dampers";
            comparer = string.Compare(s1, theSelectedNode.Parent.Text);
            if (comparer == 0) {
              node_selectedIndex = theSelectedNode.Index;
              s1 = theSelectedNode.Text;
              string[] fields = myRegex.Split(s1);
              if (fields[0].Length > 0) {
                if (Int32.TryParse(fields[0], out nr)) {
                  // Both outcomes of the bObj test build CreateDamper with the same number.
                  if (Model.dampPtr[nr].bObj == 0) {
                    CreateDamper damp = new CreateDamper(nr);
                    damp.ShowDialog();
                  }
                  else {
                    CreateDamper damp = new CreateDamper(nr);
                    damp.ShowDialog();
                  }
                }
              }
              found = true;
            }
          }

          // Cleared after any child node is processed, matched or not. A later double-click
          // without a new selection then stops at the null check.
          theSelectedNode = null;
        }
      }
    }


    //---------------------------------------------------------------------------------------------
    //                                                                          treeView1_KeyDown
    //---------------------------------------------------------------------------------------------

    private void treeView1_KeyDown(object sender, KeyEventArgs e) {
      // The flag is true only while the last key pressed was Shift itself. Pressing any other key,
      // even with Shift held, sets it back to false.
      if (e.KeyCode == Keys.ShiftKey) {
        shiftKeyPressed = true;
      }
      else {
        shiftKeyPressed = false;
      }

      // A selected* counter above zero is taken as an active selection, since the loops in this
      // file count from 1. Delete calls Model.DoClear only when one of the four counters is set.
      if (Model.selectedElem > 0 || Model.selectedObj > 0 || Model.selectedLink > 0 || Model.selectedFixpoint > 0) {
        switch (e.KeyValue) {
        case ((int)Keys.Delete): {
            Model.DoClear();
          }
          break;
        }
      }
    }


    //---------------------------------------------------------------------------------------------
    //                                                                            treeView1_KeyUp
    //---------------------------------------------------------------------------------------------

    private void treeView1_KeyUp(object sender, KeyEventArgs e) {
      // Releasing any key clears the flag, not only Shift.
      shiftKeyPressed = false;
    }


    //---------------------------------------------------------------------------------------------
    //                                                                          ObjectTool_FormClosed
    //---------------------------------------------------------------------------------------------

    private void ObjectTool_FormClosed(object sender, FormClosedEventArgs e) {
      // Clears the Active flag when the form closes.
      Active = false;
    }


    //---------------------------------------------------------------------------------------------
    //                                       ObjectTool_updateViews_Microbes
    //---------------------------------------------------------------------------------------------

    private void ObjectTool_updateViews_Microbes(int oNr) {
      // Selection changes are ignored while locked or while a macro runs, so the model selection
      // is left as it is.
      if (Model.objectTool_Locked || Model.macroExecution) return;

      // Deselecting all microbes first means that after this call only microbe oNr is selected,
      // and selectedObj points to it.
      Model.DeselectAllMicrobes();

      Model.objM[oNr].selected = true;
      Model.selectedObj = oNr;

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                         ObjectTool_updateViews_Links
    //---------------------------------------------------------------------------------------------

    private void ObjectTool_updateViews_Links(int kNr) {
      if (Model.objectTool_Locked || Model.macroExecution) return;

      // Same pattern as for microbes: clear all link selections, mark link kNr and record it in
      // selectedLink.
      Model.DeselectAllLinks();

      Model.objK[kNr].selected = true;
      Model.selectedLink = kNr;
      // Besides the selected flag, the link is also marked through Model.MarkLinkByIndex before
      // the views redraw.
      Model.MarkLinkByIndex(kNr);

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                              ShowSupergroup
    //---------------------------------------------------------------------------------------------

    public void ShowSupergroup(int gNr) {
      // Runs from 1 to lastMicrobe inclusive. Members whose objGroupNr_S1 equals gNr turn magenta,
      // and every other microbe is reset. For gNr 3, only microbes with objGroupNr_S1 == 3 stay
      // highlighted, and any earlier highlight is removed.
      for (int i = 1; i <= Model.lastMicrobe; ++i) {
        if (Model.objM[i].objGroupNr_S1 == gNr)
          Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
        else Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
      }

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                              ClearShowSupergroup
    //---------------------------------------------------------------------------------------------

    public void ClearShowSupergroup(int gNr) {
      // gNr is not read; every microbe from 1 to lastMicrobe goes back to DISPLAY_MODE_NO_MODE,
      // whatever group it belongs to.
      for (int i = 1; i <= Model.lastMicrobe; ++i) {
        Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
      }

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                              ShowGroup
    //---------------------------------------------------------------------------------------------

    public void ShowGroup(int gNr) {
      // Same as ShowSupergroup, but it compares objGroupNr, the plain group number, instead of
      // objGroupNr_S1.
      for (int i = 1; i <= Model.lastMicrobe; ++i) {
        if (Model.objM[i].objGroupNr == gNr)
          Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
        else Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
      }

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                              ClearShowGroup
    //---------------------------------------------------------------------------------------------

    public void ClearShowGroup(int gNr) {
      // As in ClearShowSupergroup, gNr is ignored and all microbes are reset.
      for (int i = 1; i <= Model.lastMicrobe; ++i) {
        Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
      }

      Model.UpdateAllViews();
    }


    //---------------------------------------------------------------------------------------------
    //                                              getImageIndex_Object
    //---------------------------------------------------------------------------------------------

    private int getImageIndex_Object(int oNr) {
      // Returns an index for the tree view's image list, chosen from the primitive type of
      // Model.objM[oNr].
      int imageIndex = 0;

      // Several types share an index: the three prism types share 18, and the torus and both torus
      // segment types share 34.
      switch (Model.objM[oNr].primType) {
      case primitiveType.CUBOID:
        imageIndex = 9;
        break;
      case primitiveType.CYLINDER:
      case primitiveType.CYLINDER_BEVELLED:
        imageIndex = 10;
        break;
      case primitiveType.SPHERE:
        imageIndex = 11;
        break;
      case primitiveType.TUBE:
        imageIndex = 12;
        break;
      case primitiveType.PRISM:
      case primitiveType.PRISM_QUAD_STRIP:
      case primitiveType.PRISM_LINE_ARC:
        imageIndex = 18;
        break;
      case primitiveType.TWIST:
        imageIndex = 25;
        break;
      case primitiveType.CONE:
        imageIndex = 19;
        break;
      case primitiveType.SWEEP_C_CONST:
        imageIndex = 21;
        break;
      case primitiveType.ROTATIONAL_LA:
        imageIndex = 23;
        break;
      case primitiveType.GRID4:
        imageIndex = 27;
        break;
      case primitiveType.TUBE_SURFACE:
        imageIndex = 28;
        break;
      case primitiveType.TUBE_SEGMENT:
        imageIndex = 32;
        break;
      case primitiveType.TORUS_SEGMENT:
      case primitiveType.TORUS_SEGMENT_2:
        imageIndex = 34;
        break;
      case primitiveType.TORUS:
        imageIndex = 34;
        break;
      case primitiveType.POLYEDER:
        imageIndex = 51;
        break;
      // Unlisted types, for example MAIN_PLANE, fall back to 9, the same index as CUBOID.
      default:
        imageIndex = 9;
        break;
      }
      return imageIndex;
    }


    //---------------------------------------------------------------------------------------------
    //                                                     Fields
    //---------------------------------------------------------------------------------------------

    public static TreeNode Model_Tree = new TreeNode();
    /// <summary>
    /// These category roots, like Model_Tree, are static, so every ObjectTool instance shares the
    /// same TreeNode objects.
    /// </summary>
    public static TreeNode Element_Tree = new TreeNode();
    public static TreeNode Contour_Tree = new TreeNode();
    public static TreeNode Object_Tree = new TreeNode();
    public static TreeNode ObjectGroup_Tree = new TreeNode();
    public static TreeNode Wall_Tree = new TreeNode();
    public static TreeNode Fixpoint_Tree = new TreeNode();
    public static TreeNode Link_Tree = new TreeNode();
    public static TreeNode LinkGroup_Tree = new TreeNode();
    public static TreeNode Field_Tree = new TreeNode();
    public static TreeNode iActRuleByName_Tree = new TreeNode();
    public static TreeNode FrictionRule_Tree = new TreeNode();
    public static TreeNode CtrlSystem_Tree = new TreeNode();
    public static TreeNode Grid_Tree = new TreeNode();
    public static TreeNode Particle_Tree = new TreeNode();
    public static TreeNode iActRuleGrp_Tree = new TreeNode();
    public static TreeNode PointCurve_Tree = new TreeNode();
    public static TreeNode PointCurveExt_Tree = new TreeNode();
    public static TreeNode MathSpring_Tree = new TreeNode();
    public static TreeNode PhysSpring_Tree = new TreeNode();
    public static TreeNode Actuator_Tree = new TreeNode();
    public static TreeNode Damper_Tree = new TreeNode();
    public static TreeNode iActRule_Tree = new TreeNode();
    /// <summary>
    /// Static and shared across instances. It is written only by the key handlers above.
    /// </summary>
    static bool shiftKeyPressed = false;
    /// <summary>
    /// Starts as a TreeNode with no parent, so the double-click handler passes its null check but
    /// does nothing until a real node is assigned. After a child node is handled, the handler sets
    /// it to null.
    /// </summary>
    static TreeNode theSelectedNode = new TreeNode();
  }
}
