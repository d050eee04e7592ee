using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace sonar
{
	public partial class ObjectTool : Form
	{
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			int i;
			int num3;
			int num7;
			int num8;
			int supergroupSelectedNr;
			int groupSelectedNr;
			int num14;
			int lastLinkIndex;
			string pattern = " "; // Space as separator
			string strA;
			string str2;
			string str3;
			bool flag;
			bool flag2;
			char[] trimChars = new char[] { ' ', ':' };
			bool execMouseDebounce = false;
			bool execMouseFlag = false;

			theSelectedNode = null;

			if (!Model.macroExecution && !Model.objectTool_Locked)
			{
				Regex regex = new Regex(pattern);
				if (treeView1.SelectedNode.Parent != null)
				{
					strA = "Elements";
					num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
					if ((num14 == 0) && !execMouseDebounce)
					{
						execMouseDebounce = true;
						str2 = treeView1.SelectedNode.Text;
						string[] strArray = regex.Split(str2);
						if (strArray[0].Length > 0)
						{
							num3 = int.Parse(strArray[0]);
							switch (Model.objED[num3].elemType)
							{
								case elementType.POINT:
								case elementType.LINE:
								case elementType.ARC:
								case elementType.CIRCLE:
								case elementType.POLYGON:
								case elementType.POLYLINE:
								case elementType.QUAD_STRIP:
								case elementType.ARC2:
									flag = shiftKeyPressed;
									if (!flag)
									{
										Model.DeselectAll();
									}
									Model.lastZeigerType = zeigerType.ELEMENT_ZEIGER;
									Model.pushSelectedElement(num3);
									Model.viewWindow[0].Parent.Invalidate(true);
									theSelectedNode = treeView1.SelectedNode;
									treeView1.SelectedNode = null;
									break;
								default:
									MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_elementType");
									break;
							}
						}


						execMouseFlag = true;
						Model.UpdateAllViews();
					}


					if (!execMouseFlag)
					{
						strA = "Contours";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray2 = regex.Split(str2);
							if (strArray2[0].Length > 0)
							{
								num14 = int.Parse(strArray2[0]);
								flag = shiftKeyPressed;
								if (!flag)
								{
									Model.DeselectAll();
								}
								Model.objCD[num14].selected = true;
								Model.selectedContour = num14;
								TreeNode node1 = new TreeNode();
								node1 = treeView1.SelectedNode;
								if (node1 != null)
								{
									theSelectedNode = treeView1.SelectedNode;
									treeView1.SelectedNode = null;
									node1.BackColor = SystemColors.Highlight;
									node1.ForeColor = SystemColors.HighlightText;
									node1.EnsureVisible();
								}
								Model.viewWindow[0].Parent.Invalidate(true);
							}
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Grids";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray3 = regex.Split(str2);
							if (strArray3[0].Length > 0)
							{
								num3 = int.Parse(strArray3[0]);
								switch (Model.objGD[num3].grdType)
								{
									case gridType.QUADRILATERAL_GRID_TYPE1:
									case gridType.QUADRILATERAL_GRID_TYPE2:
										Model.DeselectAll();
										Model.pushSelectedGrid(num3);
										Model.UpdateAllViews();
										break;
									default:
										MessageBox.Show("error: unimplemented case in treeView1_Click()_gridType");
										break;
								}
							}
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Objects";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray4 = regex.Split(str2);
							if (strArray4[0].Length > 0)
							{
								num3 = int.Parse(strArray4[0]);
								switch (Model.objM[num3].primType)
								{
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
									case primitiveType.CYLINDER_BEVELLED:
									case primitiveType.TORUS_SEGMENT_2:
									case primitiveType.POLYEDER:
										flag = shiftKeyPressed;
										if (!flag)
										{
											Model.DeselectAll();
										}
										Model.lastZeigerType = zeigerType.OBJECT_ZEIGER;
										Model.pushSelectedMicrobe(num3, flag);
										Model.viewWindow[0].Parent.Invalidate(true);
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										break;
									default:
										MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_primitiveType");
										break;
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Supergroup";
						flag2 = treeView1.SelectedNode.Parent.Text.StartsWith(strA);
						if (flag2)
						{
							TreeNode node2 = new TreeNode();
							str2 = treeView1.SelectedNode.Text;
							strA = "··· ";
							str3 = "···";
							if (str2 == strA)
							{
								node2 = treeView1.SelectedNode.PrevNode;
								str2 = node2.Text;
								string[] strArray5 = regex.Split(str2);
								if (strArray5[0].Length > 0)
								{
									if (int.TryParse(strArray5[0], out int num5))
									{
										i = num5;
										supergroupSelectedNr = Model.objM[i].objGroupNr_S1;
										if (Model.fctGeneral.GetLastSupergroupObjIndex(supergroupSelectedNr) > i)
										{
											i++;
											str2 = i + " " + Model.objM[i].name;
											node2.Text = str2;
											treeView1.SelectedNode = node2;
											node2 = treeView1.SelectedNode;
											if (node2 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node2.BackColor = SystemColors.Highlight;
												node2.ForeColor = SystemColors.HighlightText;
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
							else if (str2 == str3)
							{
								node2 = treeView1.SelectedNode.NextNode;
								str2 = node2.Text;
								string[] strArray6 = regex.Split(str2);
								if (strArray6[0].Length > 0)
								{
									if (int.TryParse(strArray6[0], out int num15))
									{
										i = num15;
										supergroupSelectedNr = Model.objM[i].objGroupNr_S1;
										if (Model.fctGeneral.GetFirstSupergroupObjIndex(supergroupSelectedNr) < i)
										{
											i--;
											str2 = i + " " + Model.objM[i].name;
											node2.Text = str2;
											treeView1.SelectedNode = node2;
											if (node2 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node2.BackColor = SystemColors.Highlight;
												node2.ForeColor = SystemColors.HighlightText;
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
							else
							{
								node2 = treeView1.SelectedNode;
								str2 = node2.Text;
								string[] strArray7 = regex.Split(str2);
								if (strArray7[0].Length > 0)
								{
									if (int.TryParse(strArray7[0], out int num9))
									{
										i = num9;
										supergroupSelectedNr = Model.objM[i].objGroupNr_S1;
										if (Model.fctGeneral.GetFirstSupergroupObjIndex(supergroupSelectedNr) == i)
										{
											i = Model.fctGeneral.GetFirstSupergroupObjIndex(supergroupSelectedNr);
											str2 = i + " " + Model.objM[i].name;
											node2 = treeView1.SelectedNode.Parent.FirstNode;
											node2 = node2.NextNode;
											node2 = node2.NextNode;
											node2.Text = str2;
											treeView1.SelectedNode = node2;
											node2 = treeView1.SelectedNode;
											if (node2 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node2.BackColor = SystemColors.Highlight;
												node2.ForeColor = SystemColors.HighlightText;
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
										else if (Model.fctGeneral.GetLastSupergroupObjIndex(supergroupSelectedNr) == i)
										{
											i = Model.fctGeneral.GetLastSupergroupObjIndex(supergroupSelectedNr);
											str2 = i + " " + Model.objM[i].name;
											node2 = treeView1.SelectedNode.Parent.FirstNode;
											node2 = node2.NextNode;
											node2 = node2.NextNode;
											node2.Text = str2;
											treeView1.SelectedNode = node2;
											node2 = treeView1.SelectedNode;
											if (node2 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node2.BackColor = SystemColors.Highlight;
												node2.ForeColor = SystemColors.HighlightText;
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
							if (!execMouseFlag)
							{
								node2 = treeView1.SelectedNode;
								str2 = node2.Text;
								string[] strArray8 = regex.Split(str2);
								if (strArray8[0].Length > 0)
								{
									strArray8[0] = strArray8[0].Trim(trimChars);
									if (int.TryParse(strArray8[0], out int num12))
									{
										i = num12;
										supergroupSelectedNr = Model.objM[i].objGroupNr_S1;
										if (Model.fctGeneral.GetLastSupergroupObjIndex(supergroupSelectedNr) > i)
										{
											str2 = i + " " + Model.objM[i].name;
											node2.Text = str2;
											treeView1.SelectedNode = node2;
											node2 = treeView1.SelectedNode;
											if (node2 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node2.BackColor = SystemColors.Highlight;
												node2.ForeColor = SystemColors.HighlightText;
												node2.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Group";
						flag2 = treeView1.SelectedNode.Parent.Text.StartsWith(strA);
						if (flag2)
						{
							TreeNode node3 = new TreeNode();
							str2 = treeView1.SelectedNode.Text;
							strA = "··· ";
							str3 = "···";
							if (str2 == strA)
							{
								node3 = treeView1.SelectedNode.PrevNode;
								str2 = node3.Text;
								string[] strArray9 = regex.Split(str2);
								if (strArray9[0].Length > 0)
								{
									if (int.TryParse(strArray9[0], out int num16))
									{
										i = num16;
										supergroupSelectedNr = Model.objM[i].objGroupNr;
										if (Model.fctGeneral.GetLastGroupObjIndex(supergroupSelectedNr) > i)
										{
											i++;
											str2 = i + " " + Model.objM[i].name;
											node3.Text = str2;
											treeView1.SelectedNode = node3;
											node3 = treeView1.SelectedNode;
											if (node3 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node3.BackColor = SystemColors.Highlight;
												node3.ForeColor = SystemColors.HighlightText;
												node3.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
							else if (str2 == str3)
							{
								node3 = treeView1.SelectedNode.NextNode;
								str2 = node3.Text;
								string[] strArray10 = regex.Split(str2);
								if (strArray10[0].Length > 0)
								{
									if (int.TryParse(strArray10[0], out int num17))
									{
										i = num17;
										supergroupSelectedNr = Model.objM[i].objGroupNr;
										if (Model.fctGeneral.GetFirstGroupObjIndex(supergroupSelectedNr) < i)
										{
											i--;
											str2 = i + " " + Model.objM[i].name;
											node3.Text = str2;
											treeView1.SelectedNode = node3;
											if (node3 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node3.BackColor = SystemColors.Highlight;
												node3.ForeColor = SystemColors.HighlightText;
												node3.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}


							else
							{
								node3 = treeView1.SelectedNode;
								str2 = node3.Text;
								string[] strArray11 = regex.Split(str2);
								if (strArray11[0].Length > 0)
								{
									if (int.TryParse(strArray11[0], out int num15))
									{
										i = num15;
										supergroupSelectedNr = Model.objM[i].objGroupNr;
										if (Model.fctGeneral.GetFirstGroupObjIndex(supergroupSelectedNr) == i)
										{
											i = Model.fctGeneral.GetFirstGroupObjIndex(supergroupSelectedNr);
											str2 = i + " " + Model.objM[i].name;
											node3 = treeView1.SelectedNode.Parent.FirstNode;
											node3 = node3.NextNode;
											node3 = node3.NextNode;
											node3.Text = str2;
											treeView1.SelectedNode = node3;
											node3 = treeView1.SelectedNode;
											if (node3 != null)
											{
												flag = shiftKeyPressed;
												if (!flag)
												{
													Model.DeselectAll();
												}
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node3.BackColor = SystemColors.Highlight;
												node3.ForeColor = SystemColors.HighlightText;
												node3.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
										else if (Model.fctGeneral.GetLastGroupObjIndex(supergroupSelectedNr) == i)
										{
											i = Model.fctGeneral.GetLastGroupObjIndex(supergroupSelectedNr);
											str2 = i + " " + Model.objM[i].name;
											node3 = treeView1.SelectedNode.Parent.FirstNode;
											node3 = node3.NextNode;
											node3 = node3.NextNode;
											node3.Text = str2;
											treeView1.SelectedNode = node3;
											node3 = treeView1.SelectedNode;
											if (node3 != null)
											{
												flag = shiftKeyPressed;
												if (!flag)
												{
													Model.DeselectAll();
												}
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node3.BackColor = SystemColors.Highlight;
												node3.ForeColor = SystemColors.HighlightText;
												node3.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
							if (!execMouseFlag)
							{
								node3 = treeView1.SelectedNode;
								str2 = node3.Text;
								string[] strArray12 = regex.Split(str2);
								if (strArray12[0].Length > 0)
								{
									strArray12[0] = strArray12[0].Trim(trimChars);
									if (int.TryParse(strArray12[0], out int num18))
									{
										i = num18;
										supergroupSelectedNr = Model.objM[i].objGroupNr;
										if (Model.fctGeneral.GetLastGroupObjIndex(supergroupSelectedNr) > i)
										{
											str2 = i + " " + Model.objM[i].name;
											node3.Text = str2;
											treeView1.SelectedNode = node3;
											node3 = treeView1.SelectedNode;
											if (node3 != null)
											{
												flag = shiftKeyPressed;
												if (!flag)
												{
													Model.DeselectAll();
												}
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node3.BackColor = SystemColors.Highlight;
												node3.ForeColor = SystemColors.HighlightText;
												node3.EnsureVisible();
											}
											ObjectTool_updateViews_Microbes(i);
											execMouseFlag = true;
										}
									}
								}
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "in Supergroup";
						flag2 = treeView1.SelectedNode.Parent.Text.StartsWith(strA);
						if (flag2)
						{
							TreeNode node4 = new TreeNode();
							str2 = treeView1.SelectedNode.Text;
							strA = "··· ";
							str3 = "···";
							if (str2 == strA)
							{
								node4 = treeView1.SelectedNode.PrevNode;
								str2 = node4.Text;
								string[] strArray13 = regex.Split(str2);
								if (strArray13[0].Length > 0)
								{
									strArray13[0] = strArray13[0].Trim(trimChars);
									if (int.TryParse(strArray13[0], out int num20))
									{
										num3 = num20;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
										groupSelectedNr = Model.objM[num8].objGroupNr_S1;
										while ((supergroupSelectedNr != groupSelectedNr) || (supergroupSelectedNr == 0) || (groupSelectedNr == 0))
										{
											num3++;
											if (num3 > Model.lastLink)
											{
												break;
											}
											num7 = Model.objK[num3].obj1;
											num8 = Model.objK[num3].obj2;
											supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
											groupSelectedNr = Model.objM[num8].objGroupNr_S1;
										}
										if ((supergroupSelectedNr == groupSelectedNr) && (supergroupSelectedNr > 0))
										{
											num14 = supergroupSelectedNr;
											lastLinkIndex = Model.fctGeneral.GetLastSupergroupLinkIndex(num14);
											if (lastLinkIndex > num3)
											{
												num3++;

												Model.selectedLink = num3;
												num7 = Model.objK[num3].obj1;
												num8 = Model.objK[num3].obj2;
												str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
												node4.Text = str2;
												treeView1.SelectedNode = node4;
												node4 = treeView1.SelectedNode;
												if (node4 != null)
												{
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													node4.BackColor = SystemColors.Highlight;
													node4.ForeColor = SystemColors.HighlightText;
													node4.EnsureVisible();
													switch (Model.objK[num3].lType)
													{
														case linkType.NORMAL:
															node4.ImageIndex = 4;
															node4.SelectedImageIndex = 4;
															break;

														case linkType.TORSION:
															node4.ImageIndex = 14;
															node4.SelectedImageIndex = 14;
															break;

														case linkType.BEND:
														case linkType.BEND_X:
														case linkType.BEND_Z:
														case linkType.BEND_X_DYDZ:
														case linkType.BEND_X_DZDY:
														case linkType.BEND_Y_DXDZ:
														case linkType.BEND_Y_DZDX:
														case linkType.BEND_Z_DXDY:
														case linkType.BEND_Z_DYDX:
															node4.ImageIndex = 13;
															node4.SelectedImageIndex = 13;
															break;
													}
												}
												ObjectTool_updateViews_Links(num3);
												execMouseFlag = true;
											}
										}
									}
								}
							}
							else if (str2 == str3)
							{
								node4 = treeView1.SelectedNode.NextNode;
								str2 = node4.Text;
								string[] strArray14 = regex.Split(str2);
								if (strArray14[0].Length > 0)
								{
									strArray14[0] = strArray14[0].Trim(trimChars);
									if (int.TryParse(strArray14[0], out int num21))
									{
										num3 = num21;
										num3--;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
										groupSelectedNr = Model.objM[num8].objGroupNr_S1;
										while ((supergroupSelectedNr != groupSelectedNr) || (supergroupSelectedNr == 0) || (groupSelectedNr == 0))
										{
											num3--;
											if (num3 < 1)
											{
												break;
											}
											num7 = Model.objK[num3].obj1;
											num8 = Model.objK[num3].obj2;
											supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
											groupSelectedNr = Model.objM[num8].objGroupNr_S1;
										}
										if ((supergroupSelectedNr == groupSelectedNr) && (supergroupSelectedNr > 0))
										{
											num14 = supergroupSelectedNr;
											if (Model.fctGeneral.GetFirstSupergroupLinkIndex(num14) < num3)
											{
												Model.selectedLink = num3;
												num7 = Model.objK[num3].obj1;
												num8 = Model.objK[num3].obj2;
												str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
												node4.Text = str2;
												treeView1.SelectedNode = node4;
												node4 = treeView1.SelectedNode;
												if (node4 != null)
												{
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													node4.BackColor = SystemColors.Highlight;
													node4.ForeColor = SystemColors.HighlightText;
													node4.EnsureVisible();
													switch (Model.objK[num3].lType)
													{
														case linkType.NORMAL:
															node4.ImageIndex = 4;
															node4.SelectedImageIndex = 4;
															break;

														case linkType.TORSION:
															node4.ImageIndex = 14;
															node4.SelectedImageIndex = 14;
															break;

														case linkType.BEND:
														case linkType.BEND_X:
														case linkType.BEND_Z:
														case linkType.BEND_X_DYDZ:
														case linkType.BEND_X_DZDY:
														case linkType.BEND_Y_DXDZ:
														case linkType.BEND_Y_DZDX:
														case linkType.BEND_Z_DXDY:
														case linkType.BEND_Z_DYDX:
															node4.ImageIndex = 13;
															node4.SelectedImageIndex = 13;
															break;
													}
												}
												ObjectTool_updateViews_Links(num3);
												execMouseFlag = true;
											}
										}
									}
								}
							}

							else
							{
								node4 = treeView1.SelectedNode;
								str2 = node4.Text;
								string[] strArray15 = regex.Split(str2);
								if (strArray15[0].Length > 0)
								{
									strArray15[0] = strArray15[0].Trim(trimChars);
									if (int.TryParse(strArray15[0], out int num22))
									{
										num3 = num22;
										Model.selectedLink = num3;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
										groupSelectedNr = Model.objM[num8].objGroupNr_S1;
										if ((supergroupSelectedNr == groupSelectedNr) && (supergroupSelectedNr > 0))
										{
											num14 = supergroupSelectedNr;
											if (Model.fctGeneral.GetFirstSupergroupLinkIndex(num14) == num3)
											{
												num3 = Model.fctGeneral.GetFirstSupergroupLinkIndex(num14);
												str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
												node4 = treeView1.SelectedNode.Parent.FirstNode;
												node4 = node4.NextNode;
												node4 = node4.NextNode;
												node4.Text = str2;
												treeView1.SelectedNode = node4;
												node4 = treeView1.SelectedNode;
												if (node4 != null)
												{
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													node4.BackColor = SystemColors.Highlight;
													node4.ForeColor = SystemColors.HighlightText;
													node4.EnsureVisible();
													switch (Model.objK[num3].lType)
													{
														case linkType.NORMAL:
															node4.ImageIndex = 4;
															node4.SelectedImageIndex = 4;
															break;

														case linkType.TORSION:
															node4.ImageIndex = 14;
															node4.SelectedImageIndex = 14;
															break;

														case linkType.BEND:
														case linkType.BEND_X:
														case linkType.BEND_Z:
														case linkType.BEND_X_DYDZ:
														case linkType.BEND_X_DZDY:
														case linkType.BEND_Y_DXDZ:
														case linkType.BEND_Y_DZDX:
														case linkType.BEND_Z_DXDY:
														case linkType.BEND_Z_DYDX:
															node4.ImageIndex = 13;
															node4.SelectedImageIndex = 13;
															break;
													}
												}
												ObjectTool_updateViews_Links(num3);
												execMouseFlag = true;
											}
											else if (Model.fctGeneral.GetLastSupergroupLinkIndex(num14) == num3)
											{
												num3 = Model.fctGeneral.GetLastSupergroupLinkIndex(num14);
												str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
												Model.selectedLink = num3;
												node4 = treeView1.SelectedNode.Parent.FirstNode;
												node4 = node4.NextNode;
												node4 = node4.NextNode;
												node4.Text = str2;
												treeView1.SelectedNode = node4;
												node4 = treeView1.SelectedNode;
												if (node4 != null)
												{
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													node4.BackColor = SystemColors.Highlight;
													node4.ForeColor = SystemColors.HighlightText;
													node4.EnsureVisible();
													switch (Model.objK[num3].lType)
													{
														case linkType.NORMAL:
															node4.ImageIndex = 4;
															node4.SelectedImageIndex = 4;
															break;

														case linkType.TORSION:
															node4.ImageIndex = 14;
															node4.SelectedImageIndex = 14;
															break;

														case linkType.BEND:
														case linkType.BEND_X:
														case linkType.BEND_Z:
														case linkType.BEND_X_DYDZ:
														case linkType.BEND_X_DZDY:
														case linkType.BEND_Y_DXDZ:
														case linkType.BEND_Y_DZDX:
														case linkType.BEND_Z_DXDY:
														case linkType.BEND_Z_DYDX:
															node4.ImageIndex = 13;
															node4.SelectedImageIndex = 13;
															break;
													}
												}
												ObjectTool_updateViews_Links(num3);
												execMouseFlag = true;
											}
										}
									}
								}
								if (!execMouseFlag)
								{
									node4 = treeView1.SelectedNode;
									str2 = node4.Text;
									if (strArray15[0].Length > 0)
									{
										strArray15[0] = strArray15[0].Trim(trimChars);
										if (int.TryParse(strArray15[0], out int num18))
										{
											num3 = num18;
											num7 = Model.objK[num3].obj1;
											num8 = Model.objK[num3].obj2;
											supergroupSelectedNr = Model.objM[num7].objGroupNr_S1;
											groupSelectedNr = Model.objM[num8].objGroupNr_S1;
											if ((supergroupSelectedNr == groupSelectedNr) && (supergroupSelectedNr > 0))
											{
												num14 = supergroupSelectedNr;
												Model.selectedLink = num3;
												num7 = Model.objK[num3].obj1;
												num8 = Model.objK[num3].obj2;
												str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
												node4.Text = str2;
												treeView1.SelectedNode = node4;
												node4 = treeView1.SelectedNode;
												if (node4 != null)
												{
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													node4.BackColor = SystemColors.Highlight;
													node4.ForeColor = SystemColors.HighlightText;
													node4.EnsureVisible();
													switch (Model.objK[num3].lType)
													{
														case linkType.NORMAL:
															node4.ImageIndex = 4;
															node4.SelectedImageIndex = 4;
															break;

														case linkType.TORSION:
															node4.ImageIndex = 14;
															node4.SelectedImageIndex = 14;
															break;

														case linkType.BEND:
														case linkType.BEND_X:
														case linkType.BEND_Z:
														case linkType.BEND_X_DYDZ:
														case linkType.BEND_X_DZDY:
														case linkType.BEND_Y_DXDZ:
														case linkType.BEND_Y_DZDX:
														case linkType.BEND_Z_DXDY:
														case linkType.BEND_Z_DYDX:
															node4.ImageIndex = 13;
															node4.SelectedImageIndex = 13;
															break;
													}
												}
												ObjectTool_updateViews_Links(num3);
												execMouseFlag = true;
											}
										}
									}
								}
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "in Group";
						flag2 = treeView1.SelectedNode.Parent.Text.StartsWith(strA);
						if (flag2)
						{
							TreeNode node5 = new TreeNode();
							str2 = treeView1.SelectedNode.Text;
							strA = "··· ";
							str3 = "···";
							if (str2 == strA)
							{
								node5 = treeView1.SelectedNode.PrevNode;
								str2 = node5.Text;
								string[] strArray16 = regex.Split(str2);
								if (strArray16[0].Length > 0)
								{
									strArray16[0] = strArray16[0].Trim(trimChars);
									if (int.TryParse(strArray16[0], out int num23))
									{
										num3 = num23;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr;
										if (Model.fctGeneral.GetLastGroupLinkIndex(supergroupSelectedNr) > num3)
										{
											num3++;
											Model.selectedLink = num3;
											num7 = Model.objK[num3].obj1;
											num8 = Model.objK[num3].obj2;
											str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
											node5.Text = str2;
											treeView1.SelectedNode = node5;
											if (node5 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node5.BackColor = SystemColors.Highlight;
												node5.ForeColor = SystemColors.HighlightText;
												node5.EnsureVisible();
												switch (Model.objK[num3].lType)
												{
													case linkType.NORMAL:
														node5.ImageIndex = 4;
														node5.SelectedImageIndex = 4;
														break;

													case linkType.TORSION:
														node5.ImageIndex = 14;
														node5.SelectedImageIndex = 14;
														break;

													case linkType.BEND:
													case linkType.BEND_X:
													case linkType.BEND_Z:
													case linkType.BEND_X_DYDZ:
													case linkType.BEND_X_DZDY:
													case linkType.BEND_Y_DXDZ:
													case linkType.BEND_Y_DZDX:
													case linkType.BEND_Z_DXDY:
													case linkType.BEND_Z_DYDX:
														node5.ImageIndex = 13;
														node5.SelectedImageIndex = 13;
														break;
												}
											}
											ObjectTool_updateViews_Links(num3);
											execMouseFlag = true;
										}
									}
								}
							}
							else if (str2 == str3)
							{
								node5 = treeView1.SelectedNode.NextNode;
								str2 = node5.Text;
								string[] strArray17 = regex.Split(str2);
								if (strArray17[0].Length > 0)
								{
									strArray17[0] = strArray17[0].Trim(trimChars);
									if (int.TryParse(strArray17[0], out int num24))
									{
										num3 = num24;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr;
										if (Model.fctGeneral.GetFirstGroupLinkIndex(supergroupSelectedNr) < num3)
										{
											num3--;
											Model.selectedLink = num3;
											num7 = Model.objK[num3].obj1;
											num8 = Model.objK[num3].obj2;
											str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
											node5.Text = str2;
											treeView1.SelectedNode = node5;
											if (node5 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node5.BackColor = SystemColors.Highlight;
												node5.ForeColor = SystemColors.HighlightText;
												node5.EnsureVisible();
												switch (Model.objK[num3].lType)
												{
													case linkType.NORMAL:
														node5.ImageIndex = 4;
														node5.SelectedImageIndex = 4;
														break;

													case linkType.TORSION:
														node5.ImageIndex = 14;
														node5.SelectedImageIndex = 14;
														break;

													case linkType.BEND:
													case linkType.BEND_X:
													case linkType.BEND_Z:
													case linkType.BEND_X_DYDZ:
													case linkType.BEND_X_DZDY:
													case linkType.BEND_Y_DXDZ:
													case linkType.BEND_Y_DZDX:
													case linkType.BEND_Z_DXDY:
													case linkType.BEND_Z_DYDX:
														node5.ImageIndex = 13;
														node5.SelectedImageIndex = 13;
														break;
												}
											}
											ObjectTool_updateViews_Links(num3);
											execMouseFlag = true;
										}
									}
								}
							}
							else
							{
								node5 = treeView1.SelectedNode;
								str2 = node5.Text;
								string[] strArray18 = regex.Split(str2);
								if (strArray18[0].Length > 0)
								{
									strArray18[0] = strArray18[0].Trim(trimChars);
									if (int.TryParse(strArray18[0], out int num25))
									{
										num3 = num25;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr;
										if (Model.fctGeneral.GetFirstGroupLinkIndex(supergroupSelectedNr) == num3)
										{
											num3 = Model.fctGeneral.GetFirstGroupLinkIndex(supergroupSelectedNr);
											str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
											Model.selectedLink = num3;
											node5 = treeView1.SelectedNode.Parent.FirstNode;
											node5 = node5.NextNode;
											node5 = node5.NextNode;
											node5.Text = str2;
											treeView1.SelectedNode = node5;
											node5 = treeView1.SelectedNode;
											if (node5 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node5.BackColor = SystemColors.Highlight;
												node5.ForeColor = SystemColors.HighlightText;
												node5.EnsureVisible();
												switch (Model.objK[num3].lType)
												{
													case linkType.NORMAL:
														node5.ImageIndex = 4;
														node5.SelectedImageIndex = 4;
														break;

													case linkType.TORSION:
														node5.ImageIndex = 14;
														node5.SelectedImageIndex = 14;
														break;

													case linkType.BEND:
													case linkType.BEND_X:
													case linkType.BEND_Z:
													case linkType.BEND_X_DYDZ:
													case linkType.BEND_X_DZDY:
													case linkType.BEND_Y_DXDZ:
													case linkType.BEND_Y_DZDX:
													case linkType.BEND_Z_DXDY:
													case linkType.BEND_Z_DYDX:
														node5.ImageIndex = 13;
														node5.SelectedImageIndex = 13;
														break;
												}
											}
											ObjectTool_updateViews_Links(num3);
											execMouseFlag = true;
										}
										else if (Model.fctGeneral.GetLastGroupLinkIndex(supergroupSelectedNr) == num3)
										{
											num3 = Model.fctGeneral.GetLastGroupLinkIndex(supergroupSelectedNr);
											str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
											Model.selectedLink = num3;
											node5 = treeView1.SelectedNode.Parent.FirstNode;
											node5 = node5.NextNode;
											node5 = node5.NextNode;
											node5.Text = str2;
											treeView1.SelectedNode = node5;
											node5 = treeView1.SelectedNode;
											if (node5 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node5.BackColor = SystemColors.Highlight;
												node5.ForeColor = SystemColors.HighlightText;
												node5.EnsureVisible();
												switch (Model.objK[num3].lType)
												{
													case linkType.NORMAL:
														node5.ImageIndex = 4;
														node5.SelectedImageIndex = 4;
														break;

													case linkType.TORSION:
														node5.ImageIndex = 14;
														node5.SelectedImageIndex = 14;
														break;

													case linkType.BEND:
													case linkType.BEND_X:
													case linkType.BEND_Z:
													case linkType.BEND_X_DYDZ:
													case linkType.BEND_X_DZDY:
													case linkType.BEND_Y_DXDZ:
													case linkType.BEND_Y_DZDX:
													case linkType.BEND_Z_DXDY:
													case linkType.BEND_Z_DYDX:
														node5.ImageIndex = 13;
														node5.SelectedImageIndex = 13;
														break;
												}
											}
											ObjectTool_updateViews_Links(num3);
											execMouseFlag = true;
										}
									}
								}
							}
							if (!execMouseFlag)
							{
								node5 = treeView1.SelectedNode;
								str2 = node5.Text;
								string[] strArray34 = regex.Split(str2);
								if (strArray34[0].Length > 0)
								{
									strArray34[0] = strArray34[0].Trim(trimChars);
									if (int.TryParse(strArray34[0], out int num19))
									{
										num3 = num19;
										num7 = Model.objK[num3].obj1;
										num8 = Model.objK[num3].obj2;
										supergroupSelectedNr = Model.objM[num7].objGroupNr;
										if (Model.fctGeneral.GetLastGroupLinkIndex(supergroupSelectedNr) > num3)
										{
											str2 = (num3 + ": " + num7 + " " + Model.objM[num7].name + (" + " + num8 + " " + Model.objM[num8].name));
											node5.Text = str2;
											treeView1.SelectedNode = node5;
											node5 = treeView1.SelectedNode;
											if (node5 != null)
											{
												theSelectedNode = treeView1.SelectedNode;
												treeView1.SelectedNode = null;
												node5.BackColor = SystemColors.Highlight;
												node5.ForeColor = SystemColors.HighlightText;
												node5.EnsureVisible();
											}
											ObjectTool_updateViews_Links(num3);
											execMouseFlag = true;
										}
									}
								}
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Physical Springs";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray19 = regex.Split(str2);
							if (strArray19[0].Length > 0)
							{
								if (int.TryParse(strArray19[0], out num3))
								{
									switch (Model.groupProp[num3].grpType)
									{
										case groupType.USER_GROUP:
										case groupType.GROUP_SPRING_HELICAL_TENSION:
										case groupType.GROUP_SPRING_HELICAL_COMPRESSION:
										case groupType.GROUP_SPRING_LEAF:
										case groupType.GROUP_SPRING_MATH_TENSION:
										case groupType.GROUP_SPRING_MATH_COMPRESSION:
											{
												var node6 = new TreeNode();
												node6 = treeView1.SelectedNode;
												if (node6 != null)
												{
													flag = shiftKeyPressed;
													if (!flag)
													{
														Model.DeselectAll();
													}
													theSelectedNode = treeView1.SelectedNode;
													treeView1.SelectedNode = null;
													Model.groupProp[num3].selected = true;
													int n = 1;
													while (n <= Model.lastMicrobe)
													{
														if (Model.objM[n].objGroupNr == Model.groupProp[num3].grpNr)
														{
															Model.objM[n].selected = true;
														}
														n = n + 1;
													}
													node6.BackColor = SystemColors.Highlight;
													node6.ForeColor = SystemColors.HighlightText;
													node6.EnsureVisible();
												}
												Model.UpdateAllViews();
												break;
											}
										default:
											MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_PhysicalSprings");
											break;
									}
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Object Groups";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray20 = regex.Split(str2);
							if (strArray20[0].Length > 0)
							{
								if (strArray20[0].StartsWith("Supergroup"))
								{
									if (int.TryParse(strArray20[1], out supergroupSelectedNr))
									{
										var node20 = new TreeNode();
										node20 = treeView1.SelectedNode;
										if (node20 != null)
										{
											Model.DeselectAll();
											theSelectedNode = treeView1.SelectedNode;
											treeView1.SelectedNode = null;
										}
										ShowSupergroup(supergroupSelectedNr);
										Model.UpdateAllViews();
										execMouseFlag = true;
									}
								}
								else if (strArray20[0].StartsWith("Group") && int.TryParse(strArray20[1], out supergroupSelectedNr))
								{
									var node21 = new TreeNode();
									node21 = treeView1.SelectedNode;
									if (node21 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
									}
									ShowGroup(supergroupSelectedNr);
									Model.UpdateAllViews();
									execMouseFlag = true;
								}
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Planes";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray21 = regex.Split(str2);
							if (strArray21[0].Length > 0)
							{
								if (int.TryParse(strArray21[0], out num3))
								{
									primitiveType primType = Model.objM[num3].primType;
									if (primType == primitiveType.MAIN_PLANE)
									{
										var node22 = new TreeNode();
										node22 = treeView1.SelectedNode;
										if (node22 != null)
										{
											Model.DeselectAll();
											theSelectedNode = treeView1.SelectedNode;
											treeView1.SelectedNode = null;
											Model.selectedPlane = num3;
											node22.BackColor = SystemColors.Highlight;
											node22.ForeColor = SystemColors.HighlightText;
											node22.EnsureVisible();
										}
										Model.UpdateAllViews();
									}
									else
									{
										MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_primitiveType");
									}
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Fixpoints";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray22 = regex.Split(str2);
							if ((strArray22[0].Length > 0) && int.TryParse(strArray22[0], out num3))
							{
								switch (Model.objF[num3].fType)
								{
									case fixpointType.FIXPOINT:
										flag = shiftKeyPressed;
										if (!flag)
										{
											Model.DeselectAll();
										}
										Model.objF[num3].selected = true;
										Model.selectedFixpoint = num3;
										var node23 = new TreeNode();
										node23 = treeView1.SelectedNode;
										if (node23 != null)
										{
											theSelectedNode = treeView1.SelectedNode;
											treeView1.SelectedNode = null;
											node23.BackColor = SystemColors.Highlight;
											node23.ForeColor = SystemColors.HighlightText;
											node23.EnsureVisible();
										}
										Model.UpdateAllViews();
										break;
									default:
										MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_fixpointType");
										break;
								}
							}
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Internal Point Curves";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray23 = regex.Split(str2);
							if (strArray23[0].Length > 0)
							{
								if (int.TryParse(strArray23[0], out num3))
								{
									var node24 = new TreeNode();
									node24 = treeView1.SelectedNode;
									if (node24 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectedPointCurve = num3;
										Model.ptCurve[num3].selected = true;
										node24.BackColor = SystemColors.Highlight;
										node24.ForeColor = SystemColors.HighlightText;
										node24.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "External Point Curves";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray24 = regex.Split(str2);
							if (strArray24[0].Length > 0)
							{
								if (int.TryParse(strArray24[0], out num3))
								{
									var node25 = new TreeNode();
									node25 = treeView1.SelectedNode;
									if (node25 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectedPointCurve_ext = num3;
										Model.ptCurveExt[num3].selected = true;
										node25.BackColor = SystemColors.Highlight;
										node25.ForeColor = SystemColors.HighlightText;
										node25.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Fields";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							if (str2 == "Lab gravitation")
							{
								var node26 = new TreeNode();
								node26 = treeView1.SelectedNode;
								if (node26 != null)
								{
									Model.DeselectAll();
									theSelectedNode = treeView1.SelectedNode;
									treeView1.SelectedNode = null;
									num3 = 1;
									Model.selectedField = num3;
									node26.BackColor = SystemColors.Highlight;
									node26.ForeColor = SystemColors.HighlightText;
									node26.EnsureVisible();
								}
								Model.UpdateAllViews();
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Interaction Rules (Bilateral)";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray25 = regex.Split(str2);
							if (strArray25[0].Length > 0)
							{
								if (int.TryParse(strArray25[0], out num3))
								{
									var node27 = new TreeNode();
									node27 = treeView1.SelectedNode;
									if (node27 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectediActRule = num3;
										Model.iActRule[num3].selected = true;
										node27.BackColor = SystemColors.Highlight;
										node27.ForeColor = SystemColors.HighlightText;
										node27.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Interaction Rules (Groups)";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray26 = regex.Split(str2);
							if (strArray26[0].Length > 0)
							{
								if (int.TryParse(strArray26[0], out num3))
								{
									var node28 = new TreeNode();
									node28 = treeView1.SelectedNode;
									if (node28 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectediActRule_group = num3;
										Model.iActRuleGrp[num3].selected = true;
										node28.BackColor = SystemColors.Highlight;
										node28.ForeColor = SystemColors.HighlightText;
										node28.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Interaction Rules (by Names)";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray27 = regex.Split(str2);
							if (strArray27[0].Length > 0)
							{
								if (int.TryParse(strArray27[0], out num3))
								{
									var node29 = new TreeNode();
									node29 = treeView1.SelectedNode;
									if (node29 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectediActRule_byName = num3;
										Model.iActRuleByName[num3].selected = true;
										node29.BackColor = SystemColors.Highlight;
										node29.ForeColor = SystemColors.HighlightText;
										node29.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Control Systems by Formulas";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							MessageBox.Show("this item has to be edited in 'sonar_SIM'", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}


					if (!execMouseFlag)
					{
						strA = "Friction Rules";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray28 = regex.Split(str2);
							if (strArray28[0].Length > 0)
							{
								if (int.TryParse(strArray28[0], out num3))
								{
									var node30 = new TreeNode();
									node30 = treeView1.SelectedNode;
									if (node30 != null)
									{
										Model.DeselectAll();
										theSelectedNode = treeView1.SelectedNode;
										treeView1.SelectedNode = null;
										Model.selectedFrictionRule = num3;
										Model.frictRule[num3].selected = true;
										node30.BackColor = SystemColors.Highlight;
										node30.ForeColor = SystemColors.HighlightText;
										node30.EnsureVisible();
									}
									Model.UpdateAllViews();
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Particles";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray29 = regex.Split(str2);
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Links";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray30 = regex.Split(str2);
							if (strArray30[0].Length > 0)
							{
								if (int.TryParse(strArray30[0], out num3))
								{
									switch (Model.objK[num3].lType)
									{
										case linkType.NORMAL:
										case linkType.BEND:
										case linkType.TORSION:
										case linkType.BEND_X:
										case linkType.BEND_Z:
										case linkType.BRAKE_DRAW_OUT:
										case linkType.U_BREMSE:
											Model.DeselectAll();
											Model.objK[num3].selected = true;
											Model.lastZeigerType = zeigerType.LINK_ZEIGER;
											Model.pushSelectedLink(num3);
											Model.viewWindow[0].Parent.Invalidate(true);
											theSelectedNode = treeView1.SelectedNode;
											treeView1.SelectedNode = null;
											break;
										default:
											MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_linkType");
											break;
									}
								}
							}
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Mathematical Springs";
						num14 = strA
							.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray31 = regex.Split(str2);
							if (strArray31[0].Length > 0)
							{
								if (int.TryParse(strArray31[0], out num3))
								{
									if (strArray31[1] == "(FREE)")
									{
										switch (Model.groupProp[num3].grpType)
										{
											case groupType.GROUP_SPRING_MATH_TENSION:
											case groupType.GROUP_SPRING_MATH_COMPRESSION:
												{
													TreeNode node34 = new TreeNode();
													node34 = treeView1.SelectedNode;
													if (node34 != null)
													{
														flag = shiftKeyPressed;
														if (!flag)
														{
															Model.DeselectAll();
														}
														theSelectedNode = treeView1.SelectedNode;
														treeView1.SelectedNode = null;
														Model.groupProp[num3].selected = true;
														node34.BackColor = SystemColors.Highlight;
														node34.ForeColor = SystemColors.HighlightText;
														node34.EnsureVisible();
													}
													Model.UpdateAllViews();
													break;
												}
											default:
												MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_mathSpring");
												break;
										}
									}
									else if (strArray31[1] == "(LINKED)")
									{
										switch (Model.objK[num3].lType)
										{
											case linkType.SPRING_TENSION:
											case linkType.SPRING_COMPRESSION:
												{
													TreeNode node31 = new TreeNode();
													node31 = treeView1.SelectedNode;
													if (node31 != null)
													{
														flag = shiftKeyPressed;
														if (!flag)
														{
															Model.DeselectAll();
														}
														theSelectedNode = treeView1.SelectedNode;
														treeView1.SelectedNode = null;
														Model.objK[num3].selected = true;
														Model.selectedLink = num3;
														node31.BackColor = SystemColors.Highlight;
														node31.ForeColor = SystemColors.HighlightText;
														node31.EnsureVisible();
													}
													Model.UpdateAllViews();
													break;
												}
											default:
												MessageBox.Show("error: unimplemented case in treeView1_AfterSelect()_mathSpring");
												break;
										}
									}
								}
								execMouseFlag = true;
							}
						}
					}


					if (!execMouseFlag)
					{
						strA = "Actuators";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray32 = regex.Split(str2);
							if ((strArray32[0].Length > 0) && int.TryParse(strArray32[0], out num3))
							{
								flag = shiftKeyPressed;
								if (!flag)
								{
									Model.DeselectAll();
								}
								Model.actrPtr[num3].selected = true;
								Model.selectedActuator = num3;
								var node32 = new TreeNode();
								node32 = treeView1.SelectedNode;
								if (node32 != null)
								{
									theSelectedNode = treeView1.SelectedNode;
									treeView1.SelectedNode = null;
									node32.BackColor = SystemColors.Highlight;
									node32.ForeColor = SystemColors.HighlightText;
									node32.EnsureVisible();
								}
								Model.UpdateAllViews();
							}
							execMouseFlag = true;
						}
					}


					if (!execMouseFlag)
					{
						strA = "Dampers";
						num14 = strA.CompareTo(treeView1.SelectedNode.Parent.Text);
						if (num14 == 0)
						{
							str2 = treeView1.SelectedNode.Text;
							string[] strArray33 = regex.Split(str2);
							if ((strArray33[0].Length > 0) && int.TryParse(strArray33[0], out num3))
							{
								flag = shiftKeyPressed;
								if (!flag)
								{
									Model.DeselectAll();
								}
								Model.dampPtr[num3].selected = true;
								Model.selectedDamper = num3;
								var node33 = new TreeNode();
								node33 = treeView1.SelectedNode;
								if (node33 != null)
								{
									theSelectedNode = treeView1.SelectedNode;
									treeView1.SelectedNode = null;
									node33.BackColor = SystemColors.Highlight;
									node33.ForeColor = SystemColors.HighlightText;
									node33.EnsureVisible();
								}
								Model.UpdateAllViews();
							}
							execMouseFlag = true;
						}
					}
				}
			} // End if check that macro execution is not locked
			execMouseDebounce = false; // re-enable after mouse select event
			return;
		}

	}
}
