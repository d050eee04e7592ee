/*
 * Scales model objects about the coordinate origin by a positive factor and then repairs the link
 * table so that no link joins a resized and an unresized object. Load warns that the change cannot
 * be undone, picks a default scope and disables scopes the selected object cannot use.
 * btn_OK_Click parses the factor and resizes every object in the chosen scope through
 * resize_microbe. It then removes links that cross the scope boundary through removeLinks, and
 * optionally scales fixpoints that are linked to resized objects. All changed state lives in the
 * shared Model arrays. Flag_resetPosition switches OK to an in-place resize of one unlinked
 * object, which keeps its links and its bPt.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
	//-------------------------------------------------------------------------------
	public partial class EditObjectSize : Form
	{
        /// <summary>
        /// Set to true only by checkBox_inPlace_CheckedChanged, and only when exactly one selected
        /// object has no link at all. btn_OK_Click reads it to skip the link-removal prompt, to
        /// skip link removal, and to restore the object's bPt after scaling. Load clears it, so no
        /// earlier state carries over.
        /// </summary>
        private bool Flag_resetPosition = false;
		//---------------------------------------------------------------------------
		public EditObjectSize() 
		{
			// Creates the controls and hooks EditObjectSize_Load, btn_OK_Click and
			// btn_cancel_Click. The Load setup below therefore runs after every control exists.
			InitializeComponent();
		}
		//--------------------------------------------------------------------------
		private void EditObjectSize_Load(System.Object sender, System.EventArgs e)
		{
            DialogResult dr;
            string msg = "resizing an object cannot be undone by menu command 'UNDO'";
            // The warning comes first because nothing done by this dialog can be reverted later.
            // The null owner lets the message box show before the form itself is visible.
            dr = MessageBox.Show( (IWin32Window)null, msg, "Infomation", MessageBoxButtons.OKCancel);

            if (dr == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel closes the form from inside Load, and the return skips all setup below,
                // so no defaults are written for a dialog that is going away.
                this.Close();
                return;
            }

			// Default scope is the selection, and the resize center is 0,0,0. fld_factor is left
			// empty, so the user must type a factor before OK can parse it.
			radio_selected.Checked = true;
			fld_x.Text = "0";
			fld_y.Text = "0";
			fld_z.Text = "0";

            // A selectedObj of zero or less means nothing is selected, so only 'all objects' can
            // work. Checking radio_all also unchecks radio_selected, because radio buttons in the
            // same container exclude each other. Disabling the other three keeps OK from reaching
            // branches that rely on selectedObj.
            if (Model.selectedObj <= 0)
            {
                radio_all.Checked = true;
                radio_selected.Enabled = false;
                radio_group.Enabled = false;
                radio_supergroup.Enabled = false;
            }
            else
            {
                // A group or supergroup number of zero or less means the selected object belongs
                // to none. Those radios are disabled because the matching OK branches do nothing
                // for such a number.
                if (Model.objM[Model.selectedObj].objGroupNr <= 0) radio_group.Enabled = false;
                if (Model.objM[Model.selectedObj].objGroupNr_S1 <= 0) radio_supergroup.Enabled = false;
            }
            fld_factor.Focus();

            // The center fields are disabled, so they keep "0" and scaling stays centred on the
            // origin. The flag is cleared here and recomputed only by the checkbox handler.
            Flag_resetPosition = false;
            fld_x.Enabled=false;
            fld_y.Enabled=false;
            fld_z.Enabled=false;
            // Checked by default. With it checked, OK scales linked fixpoints, and removeLinks
            // uses removeLinks_2, which keeps object-to-fixpoint links so that those fixpoints can
            // still be found.
            checkBox1.Checked = true;
		}
        //--------------------------------------------------------------------------
        private void checkBox_inPlace_CheckedChanged(object sender, EventArgs e)
        {
            // The flag starts false and becomes true only after every test below passes. Each
            // early return therefore leaves the dialog in the normal mode, which removes links and
            // resizes about the origin.
            Flag_resetPosition = false;
            if (((CheckBox)sender).Checked == false) return;
            if (radio_selected.Checked == false) return;
            // Exactly one selected object is required. For example, with n = 2 the handler returns
            // with the flag false, because an in-place resize is defined for a single object only.
            int n=Model.CountSelectedMicrobes();
            if (n != 1) return;
            // Model.selectedObj is taken as that single selected object.
            int cs = Model.selectedObj;
            Flag_resetPosition = true;

            // Every link slot from 1 to lastLink is examined, whatever its inUse state. If the
            // object appears as an OBJECT end on either side, it counts as linked and the in-place
            // mode is refused. Links of other classes with the same number do not count.
            for(int i=1; i<=Model.lastLink; ++i)
            {
                objectClass c1 = Model.objK[i].class1;
                objectClass c2 = Model.objK[i].class2;
                int _1 = Model.objK[i].obj1;
                int _2 = Model.objK[i].obj2;
                if ((c1 == objectClass.OBJECT && _1 == cs) || (c2 == objectClass.OBJECT && _2 == cs))
                {
                    Flag_resetPosition = false;
                    return;
                }
            }
            // Reaching this point means no link references the object, so the flag stays true.
            return;
        }
        //--------------------------------------------------------------------------
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the model. Nothing is changed before OK is accepted.
            this.Close();
        }
		//--------------------------------------------------------------------------
		private void btn_OK_Click(object sender, EventArgs e)
		{
            // goAhead gates the whole resize and the closing of the form. resetLinks decides
            // whether removeLinks runs after the objects are scaled.
            bool goAhead = true;
            bool resetLinks = false;

            // The prompt appears only in normal mode. Answering No sets goAhead false, which skips
            // the resize and also the Close at the end, so the dialog stays open for another
            // choice.
            if (!Flag_resetPosition)
            {
                DialogResult dr = MessageBox.Show("Links between resized and not resized objects will be removed and have to be set again where required -> Accept?", "sonar", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dr == System.Windows.Forms.DialogResult.No) goAhead = false;
            }

            // resetLinks is true only in normal mode after the user accepts. The in-place mode
            // never removes links, because its object has none.
            if (!Flag_resetPosition)
            {
                if(goAhead) resetLinks = true;
            }

            if (goAhead)
            {
                // tmp defaults to the origin. In in-place mode it takes the selected object's bPt
                // before any scaling, so that value can be written back afterwards.
                ext3D tmp;
                tmp.x = 0;
                tmp.y = 0;
                tmp.z = 0;
                tmp.inUse = true;
                if (Flag_resetPosition) tmp = Model.objM[Model.selectedObj].bPt;

                double u, v, w;
                // Double.Parse uses the current culture and throws FormatException for text that
                // is not a number. These fields are disabled and hold "0".
                u = Double.Parse(fld_x.Text);
                v = Double.Parse(fld_y.Text);
                w = Double.Parse(fld_z.Text);

                // The factor is parsed and checked before any object is touched. A value such as 0
                // or -1 shows the message and returns with the model unchanged and the dialog
                // still open.
                double factor = Double.Parse(fld_factor.Text);
                if (factor <= 0)
                {
                    DialogResult dr = MessageBox.Show("the resize factor must be a positive nonzero number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goAhead = false;
                    return;
                }
                int i;
                // Every slot from 1 to lastMicrobe is scanned, and each slot that is both in use
                // and selected is resized. This runs only when some object is selected.
                if (radio_selected.Checked == true)
                {
                    if (Model.selectedObj > 0)
                    {
                        for (i = 1; i <= Model.lastMicrobe; ++i)
                        {
                            if (Model.objM[i].inUse && Model.objM[i].selected)
                            {
                                resize_microbe(i, factor);
                            }
                        }
                    }
                    // Mode 0 removes links between selected and unselected objects. It runs only
                    // after the resize, and only if the user accepted the prompt.
                    if (resetLinks)
                    {
                        removeLinks(0, 0);
                    }
                    // Only bPt is put back. sPt, kPt and primData keep their scaled values. For
                    // example, bPt (10,0,5) at factor 2 is scaled to (20,0,10) and then restored
                    // to (10,0,5).
                    if (Flag_resetPosition)
                    {
                        Model.objM[Model.selectedObj].bPt = tmp;
                    }
                }
                else if (radio_group.Checked == true)
                {
                    // The group number comes from the selected object. A number of zero or less
                    // does nothing, which matches Load disabling this radio for such objects.
                    int gNr;
                    if (Model.selectedObj > 0)
                    {
                        gNr = Model.objM[Model.selectedObj].objGroupNr;
                        if (gNr > 0)
                        {
                            resize_objectGroup(gNr, factor);
                            if (resetLinks)
                            {
                                removeLinks(1, gNr);
                            }
                        }
                    }
                }
                else if (radio_supergroup.Checked == true)
                {
                    // Same as the group branch, but it uses objGroupNr_S1 and removeLinks mode 2.
                    int sGNr;
                    if (Model.selectedObj > 0)
                    {
                        sGNr = Model.objM[Model.selectedObj].objGroupNr_S1;
                        if (sGNr > 0)
                        {
                            resize_objectSuperGroup(sGNr, factor);
                            if (resetLinks)
                            {
                                removeLinks(2, sGNr);
                            }
                        }
                    }
                }
                else if (radio_all.Checked == true)
                {
                    // Resizes every in-use slot. Mode 3 then removes only object-to-fixpoint
                    // links, and only when checkBox1 is unchecked.
                    for (i = 1; i <= Model.lastMicrobe; ++i)
                    {
                        if (Model.objM[i].inUse == true)
                        {
                            resize_microbe(i, factor);
                        }
                    }
                    if (resetLinks)
                    {
                        removeLinks(3, 0);
                    }
                }
                int j;
                objectClass c1, c2;
                // For each fixpoint j, the inner scan finds the first in-use link that joins j to
                // an object in the chosen scope. It scales that fixpoint's bPt about the origin
                // and then breaks. A fixpoint linked to several resized objects is therefore
                // scaled once. For example, (10,0,-4) at factor 2 becomes (20,0,-8).
                if (checkBox1.Checked == true)
                {
                    for (j = 1; j <= Model.lastFixpoint; ++j)
                    {
                        for (i = 1; i <= Model.lastLink; ++i)
                        {
                            // Links cleared by removeLinks just above are skipped here, so this
                            // pass must run after it. With checkBox1 checked, removeLinks_2 keeps
                            // object-to-fixpoint links, so they are still found.
                            if (Model.objK[i].inUse == false) continue;
                            c1 = Model.objK[i].class1;
                            c2 = Model.objK[i].class2;
                            int _1 = Model.objK[i].obj1;
                            int _2 = Model.objK[i].obj2;
                            // Selection scope: the fixpoint j must sit on one end and a selected
                            // object on the other. Both orderings of the link ends are tested.
                            if (radio_selected.Checked == true)
                            {
                                if (c1 == objectClass.FIXPOINT && c2 == objectClass.OBJECT && Model.objM[_2].selected == true && _1 == j)
                                {
                                    Model.objF[_1].bPt.x = Model.objF[_1].bPt.x * factor;
                                    Model.objF[_1].bPt.y = Model.objF[_1].bPt.y * factor;
                                    Model.objF[_1].bPt.z = Model.objF[_1].bPt.z * factor;
                                    break;
                                }
                                if (c2 == objectClass.FIXPOINT && c1 == objectClass.OBJECT && Model.objM[_1].selected == true && _2 == j)
                                {
                                    Model.objF[_2].bPt.x = Model.objF[_2].bPt.x * factor;
                                    Model.objF[_2].bPt.y = Model.objF[_2].bPt.y * factor;
                                    Model.objF[_2].bPt.z = Model.objF[_2].bPt.z * factor;
                                    break;
                                }
                            }
                            // Group scope: the object end must carry the same objGroupNr as the
                            // selected object.
                            if (radio_group.Checked == true)
                            {
                                if (c1 == objectClass.FIXPOINT && c2 == objectClass.OBJECT)
                                {
                                    int gNr = Model.objM[Model.selectedObj].objGroupNr;
                                    if (Model.objM[_2].objGroupNr == gNr && _1 == j)
                                    {
                                        Model.objF[_1].bPt.x = Model.objF[_1].bPt.x * factor;
                                        Model.objF[_1].bPt.y = Model.objF[_1].bPt.y * factor;
                                        Model.objF[_1].bPt.z = Model.objF[_1].bPt.z * factor;
                                        break;
                                    }
                                }
                                if (c2 == objectClass.FIXPOINT && c1 == objectClass.OBJECT)
                                {
                                    int gNr = Model.objM[Model.selectedObj].objGroupNr;
                                    if (Model.objM[_1].objGroupNr == gNr && _2 == j)
                                    {
                                        Model.objF[_2].bPt.x = Model.objF[_2].bPt.x * factor;
                                        Model.objF[_2].bPt.y = Model.objF[_2].bPt.y * factor;
                                        Model.objF[_2].bPt.z = Model.objF[_2].bPt.z * factor;
                                        break;
                                    }
                                }
                            }
                            // Supergroup scope: the object end must carry the same objGroupNr_S1
                            // as the selected object.
                            if (radio_supergroup.Checked == true)
                            {
                                if (c1 == objectClass.FIXPOINT && c2 == objectClass.OBJECT)
                                {
                                    int gNr = Model.objM[Model.selectedObj].objGroupNr_S1;
                                    if (Model.objM[_2].objGroupNr_S1 == gNr && _1 == j)
                                    {
                                        Model.objF[_1].bPt.x = Model.objF[_1].bPt.x * factor;
                                        Model.objF[_1].bPt.y = Model.objF[_1].bPt.y * factor;
                                        Model.objF[_1].bPt.z = Model.objF[_1].bPt.z * factor;
                                        break;
                                    }
                                }
                                if (c2 == objectClass.FIXPOINT && c1 == objectClass.OBJECT)
                                {
                                    int gNr = Model.objM[Model.selectedObj].objGroupNr_S1;
                                    if (Model.objM[_1].objGroupNr_S1 == gNr && _2 == j)
                                    {
                                        Model.objF[_2].bPt.x = Model.objF[_2].bPt.x * factor;
                                        Model.objF[_2].bPt.y = Model.objF[_2].bPt.y * factor;
                                        Model.objF[_2].bPt.z = Model.objF[_2].bPt.z * factor;
                                        break;
                                    }
                                }
                            }
                            // All scope: any object end qualifies, because every in-use object was
                            // resized.
                            if (radio_all.Checked == true)
                            {
                                if (c1 == objectClass.FIXPOINT && c2 == objectClass.OBJECT && _1 == j)
                                {
                                    Model.objF[_1].bPt.x = Model.objF[_1].bPt.x * factor;
                                    Model.objF[_1].bPt.y = Model.objF[_1].bPt.y * factor;
                                    Model.objF[_1].bPt.z = Model.objF[_1].bPt.z * factor;
                                    break;
                                }
                                if (c2 == objectClass.FIXPOINT && c1 == objectClass.OBJECT && _2 == j)
                                {
                                    Model.objF[_2].bPt.x = Model.objF[_2].bPt.x * factor;
                                    Model.objF[_2].bPt.y = Model.objF[_2].bPt.y * factor;
                                    Model.objF[_2].bPt.z = Model.objF[_2].bPt.z * factor;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // On success the dialog closes, every view is redrawn from the changed Model, and the
            // object tool is rebuilt only if it is active, so it shows the new sizes.
            if (goAhead)
            {
                this.Close();
                Model.UpdateAllViews();
                if (ObjectTool.Active == true)
                {
                    ObjectTool.RebuildObjectTool();
                }
            }
		}
		//---------------------------------------------------------------------------
		private bool resize_objectGroup(int gNr, double fac)
		{
			// Matches slots by objGroupNr alone, without an inUse test, and resizes each match. It
			// returns true in every case.
			for(int oNr = 1; oNr <= Model.lastMicrobe; ++oNr)
			{
				if(Model.objM[oNr].objGroupNr == gNr)
				{  
					resize_microbe(oNr, fac);
				}
			}
			return true;
		}
        //---------------------------------------------------------------------------
        private bool resize_objectSuperGroup(int gNr, double fac)
        {
            // Same as resize_objectGroup, but matches on objGroupNr_S1.
            for (int oNr = 1; oNr <= Model.lastMicrobe; ++oNr)
            {
                if (Model.objM[oNr].objGroupNr_S1 == gNr)
                {
                    resize_microbe(oNr, fac);
                }
            }
            return true;
        }
        //---------------------------------------------------------------------------
        private bool resize_microbe(int oNr, double fac)
		{
            int pType = (int)Model.objM[oNr].primType;

            // Lengths and points scale linearly. objSize, bPt and sPt are multiplied by fac, so
            // for fac 2 a base point at (1,2,3) becomes (2,4,6).
            Model.objM[oNr].objSize = Model.objM[oNr].objSize * fac;

            Model.objM[oNr].bPt.x = Model.objM[oNr].bPt.x * fac;
            Model.objM[oNr].bPt.y = Model.objM[oNr].bPt.y * fac;
            Model.objM[oNr].bPt.z = Model.objM[oNr].bPt.z * fac;
            Model.objM[oNr].sPt.x = Model.objM[oNr].sPt.x * fac;
            Model.objM[oNr].sPt.y = Model.objM[oNr].sPt.y * fac;
            Model.objM[oNr].sPt.z = Model.objM[oNr].sPt.z * fac;
            // M and V are multiplied by fac cubed. For example, fac 2 gives 8 times and fac 0.5
            // gives one eighth.
            Model.objM[oNr].M = fac * fac * fac * Model.objM[oNr].M;
            Model.objM[oNr].V = fac * fac * fac * Model.objM[oNr].V;
            // The tta components and tta_abs are multiplied by fac to the fifth power. For
            // example, fac 2 gives 32 times and fac 0.5 gives 1/32.
            Model.objM[oNr].tta.x = fac * fac * fac * fac * fac * Model.objM[oNr].tta.x;
            Model.objM[oNr].tta.y = fac * fac * fac * fac * fac * Model.objM[oNr].tta.y;
            Model.objM[oNr].tta.z = fac * fac * fac * fac * fac * Model.objM[oNr].tta.z;
            Model.objM[oNr].tta_abs = fac * fac * fac * fac * fac * Model.objM[oNr].tta_abs;
         	
            int i, dataIdx, n, type, len, dIdx;
            // kPt is indexed from 1 to nk inclusive. An nk of zero or less leaves it untouched.
            int nk = Model.objM[oNr].nk;
            if(nk > 0)
            {
                for(i = 1; i <= nk; ++i)
                {
                    Model.objM[oNr].kPt[i].x = Model.objM[oNr].kPt[i].x * fac;
                    Model.objM[oNr].kPt[i].y = Model.objM[oNr].kPt[i].y * fac;
                    Model.objM[oNr].kPt[i].z = Model.objM[oNr].kPt[i].z * fac;
                }
            }

			// The primitive's base and top points, its per-axis size and both radii all scale
			// linearly by fac.
			Model.objM[oNr].primData.basisPt.x = Model.objM[oNr].primData.basisPt.x * fac;
			Model.objM[oNr].primData.basisPt.y = Model.objM[oNr].primData.basisPt.y * fac;
			Model.objM[oNr].primData.basisPt.z = Model.objM[oNr].primData.basisPt.z * fac;
			Model.objM[oNr].primData.topPt.x = Model.objM[oNr].primData.topPt.x * fac;
			Model.objM[oNr].primData.topPt.y = Model.objM[oNr].primData.topPt.y * fac;
			Model.objM[oNr].primData.topPt.z = Model.objM[oNr].primData.topPt.z * fac;
			Model.objM[oNr].primData.size.x = Model.objM[oNr].primData.size.x * fac;
			Model.objM[oNr].primData.size.y = Model.objM[oNr].primData.size.y * fac;
			Model.objM[oNr].primData.size.z = Model.objM[oNr].primData.size.z * fac;
		   
			Model.objM[oNr].primData.radius = Model.objM[oNr].primData.radius * fac;
			Model.objM[oNr].primData.radius2 = Model.objM[oNr].primData.radius2 * fac;
			
			// Each of the six surfaces s1 to s6 holds four points, and every coordinate of each
			// point is scaled.
			Model.objM[oNr].primData.surface.s1.pt1.x = Model.objM[oNr].primData.surface.s1.pt1.x * fac;
			Model.objM[oNr].primData.surface.s1.pt1.y = Model.objM[oNr].primData.surface.s1.pt1.y * fac;
			Model.objM[oNr].primData.surface.s1.pt1.z = Model.objM[oNr].primData.surface.s1.pt1.z * fac;
			Model.objM[oNr].primData.surface.s1.pt2.x = Model.objM[oNr].primData.surface.s1.pt2.x * fac;
			Model.objM[oNr].primData.surface.s1.pt2.y = Model.objM[oNr].primData.surface.s1.pt2.y * fac;
			Model.objM[oNr].primData.surface.s1.pt2.z = Model.objM[oNr].primData.surface.s1.pt2.z * fac;
			Model.objM[oNr].primData.surface.s1.pt3.x = Model.objM[oNr].primData.surface.s1.pt3.x * fac;
			Model.objM[oNr].primData.surface.s1.pt3.y = Model.objM[oNr].primData.surface.s1.pt3.y * fac;
			Model.objM[oNr].primData.surface.s1.pt3.z = Model.objM[oNr].primData.surface.s1.pt3.z * fac;
			Model.objM[oNr].primData.surface.s1.pt4.x = Model.objM[oNr].primData.surface.s1.pt4.x * fac;
			Model.objM[oNr].primData.surface.s1.pt4.y = Model.objM[oNr].primData.surface.s1.pt4.y * fac;
			Model.objM[oNr].primData.surface.s1.pt4.z = Model.objM[oNr].primData.surface.s1.pt4.z * fac;

			Model.objM[oNr].primData.surface.s2.pt1.x = Model.objM[oNr].primData.surface.s2.pt1.x * fac;
			Model.objM[oNr].primData.surface.s2.pt1.y = Model.objM[oNr].primData.surface.s2.pt1.y * fac;
			Model.objM[oNr].primData.surface.s2.pt1.z = Model.objM[oNr].primData.surface.s2.pt1.z * fac;
			Model.objM[oNr].primData.surface.s2.pt2.x = Model.objM[oNr].primData.surface.s2.pt2.x * fac;
			Model.objM[oNr].primData.surface.s2.pt2.y = Model.objM[oNr].primData.surface.s2.pt2.y * fac;
			Model.objM[oNr].primData.surface.s2.pt2.z = Model.objM[oNr].primData.surface.s2.pt2.z * fac;
			Model.objM[oNr].primData.surface.s2.pt3.x = Model.objM[oNr].primData.surface.s2.pt3.x * fac;
			Model.objM[oNr].primData.surface.s2.pt3.y = Model.objM[oNr].primData.surface.s2.pt3.y * fac;
			Model.objM[oNr].primData.surface.s2.pt3.z = Model.objM[oNr].primData.surface.s2.pt3.z * fac;
			Model.objM[oNr].primData.surface.s2.pt4.x = Model.objM[oNr].primData.surface.s2.pt4.x * fac;
			Model.objM[oNr].primData.surface.s2.pt4.y = Model.objM[oNr].primData.surface.s2.pt4.y * fac;
			Model.objM[oNr].primData.surface.s2.pt4.z = Model.objM[oNr].primData.surface.s2.pt4.z * fac;

			Model.objM[oNr].primData.surface.s3.pt1.x = Model.objM[oNr].primData.surface.s3.pt1.x * fac;
			Model.objM[oNr].primData.surface.s3.pt1.y = Model.objM[oNr].primData.surface.s3.pt1.y * fac;
			Model.objM[oNr].primData.surface.s3.pt1.z = Model.objM[oNr].primData.surface.s3.pt1.z * fac;
			Model.objM[oNr].primData.surface.s3.pt2.x = Model.objM[oNr].primData.surface.s3.pt2.x * fac;
			Model.objM[oNr].primData.surface.s3.pt2.y = Model.objM[oNr].primData.surface.s3.pt2.y * fac;
			Model.objM[oNr].primData.surface.s3.pt2.z = Model.objM[oNr].primData.surface.s3.pt2.z * fac;
			Model.objM[oNr].primData.surface.s3.pt3.x = Model.objM[oNr].primData.surface.s3.pt3.x * fac;
			Model.objM[oNr].primData.surface.s3.pt3.y = Model.objM[oNr].primData.surface.s3.pt3.y * fac;
			Model.objM[oNr].primData.surface.s3.pt3.z = Model.objM[oNr].primData.surface.s3.pt3.z * fac;
			Model.objM[oNr].primData.surface.s3.pt4.x = Model.objM[oNr].primData.surface.s3.pt4.x * fac;
			Model.objM[oNr].primData.surface.s3.pt4.y = Model.objM[oNr].primData.surface.s3.pt4.y * fac;
			Model.objM[oNr].primData.surface.s3.pt4.z = Model.objM[oNr].primData.surface.s3.pt4.z * fac;

			Model.objM[oNr].primData.surface.s4.pt1.x = Model.objM[oNr].primData.surface.s4.pt1.x * fac;
			Model.objM[oNr].primData.surface.s4.pt1.y = Model.objM[oNr].primData.surface.s4.pt1.y * fac;
			Model.objM[oNr].primData.surface.s4.pt1.z = Model.objM[oNr].primData.surface.s4.pt1.z * fac;
			Model.objM[oNr].primData.surface.s4.pt2.x = Model.objM[oNr].primData.surface.s4.pt2.x * fac;
			Model.objM[oNr].primData.surface.s4.pt2.y = Model.objM[oNr].primData.surface.s4.pt2.y * fac;
			Model.objM[oNr].primData.surface.s4.pt2.z = Model.objM[oNr].primData.surface.s4.pt2.z * fac;
			Model.objM[oNr].primData.surface.s4.pt3.x = Model.objM[oNr].primData.surface.s4.pt3.x * fac;
			Model.objM[oNr].primData.surface.s4.pt3.y = Model.objM[oNr].primData.surface.s4.pt3.y * fac;
			Model.objM[oNr].primData.surface.s4.pt3.z = Model.objM[oNr].primData.surface.s4.pt3.z * fac;
			Model.objM[oNr].primData.surface.s4.pt4.x = Model.objM[oNr].primData.surface.s4.pt4.x * fac;
			Model.objM[oNr].primData.surface.s4.pt4.y = Model.objM[oNr].primData.surface.s4.pt4.y * fac;
			Model.objM[oNr].primData.surface.s4.pt4.z = Model.objM[oNr].primData.surface.s4.pt4.z * fac;

			Model.objM[oNr].primData.surface.s5.pt1.x = Model.objM[oNr].primData.surface.s5.pt1.x * fac;
			Model.objM[oNr].primData.surface.s5.pt1.y = Model.objM[oNr].primData.surface.s5.pt1.y * fac;
			Model.objM[oNr].primData.surface.s5.pt1.z = Model.objM[oNr].primData.surface.s5.pt1.z * fac;
			Model.objM[oNr].primData.surface.s5.pt2.x = Model.objM[oNr].primData.surface.s5.pt2.x * fac;
			Model.objM[oNr].primData.surface.s5.pt2.y = Model.objM[oNr].primData.surface.s5.pt2.y * fac;
			Model.objM[oNr].primData.surface.s5.pt2.z = Model.objM[oNr].primData.surface.s5.pt2.z * fac;
			Model.objM[oNr].primData.surface.s5.pt3.x = Model.objM[oNr].primData.surface.s5.pt3.x * fac;
			Model.objM[oNr].primData.surface.s5.pt3.y = Model.objM[oNr].primData.surface.s5.pt3.y * fac;
			Model.objM[oNr].primData.surface.s5.pt3.z = Model.objM[oNr].primData.surface.s5.pt3.z * fac;
			Model.objM[oNr].primData.surface.s5.pt4.x = Model.objM[oNr].primData.surface.s5.pt4.x * fac;
			Model.objM[oNr].primData.surface.s5.pt4.y = Model.objM[oNr].primData.surface.s5.pt4.y * fac;
			Model.objM[oNr].primData.surface.s5.pt4.z = Model.objM[oNr].primData.surface.s5.pt4.z * fac;

			Model.objM[oNr].primData.surface.s6.pt1.x = Model.objM[oNr].primData.surface.s6.pt1.x * fac;
			Model.objM[oNr].primData.surface.s6.pt1.y = Model.objM[oNr].primData.surface.s6.pt1.y * fac;
			Model.objM[oNr].primData.surface.s6.pt1.z = Model.objM[oNr].primData.surface.s6.pt1.z * fac;
			Model.objM[oNr].primData.surface.s6.pt2.x = Model.objM[oNr].primData.surface.s6.pt2.x * fac;
			Model.objM[oNr].primData.surface.s6.pt2.y = Model.objM[oNr].primData.surface.s6.pt2.y * fac;
			Model.objM[oNr].primData.surface.s6.pt2.z = Model.objM[oNr].primData.surface.s6.pt2.z * fac;
			Model.objM[oNr].primData.surface.s6.pt3.x = Model.objM[oNr].primData.surface.s6.pt3.x * fac;
			Model.objM[oNr].primData.surface.s6.pt3.y = Model.objM[oNr].primData.surface.s6.pt3.y * fac;
			Model.objM[oNr].primData.surface.s6.pt3.z = Model.objM[oNr].primData.surface.s6.pt3.z * fac;
			Model.objM[oNr].primData.surface.s6.pt4.x = Model.objM[oNr].primData.surface.s6.pt4.x * fac;
			Model.objM[oNr].primData.surface.s6.pt4.y = Model.objM[oNr].primData.surface.s6.pt4.y * fac;
			Model.objM[oNr].primData.surface.s6.pt4.z = Model.objM[oNr].primData.surface.s6.pt4.z * fac;
			
			// The element list starts at elemDataIdx and follows nextElemIdx until the index is
			// zero or less, so an object with elemDataIdx 0 has no elements to scale.
			dIdx = Model.objM[oNr].elemDataIdx;
            while (dIdx > 0)
            {
                type = (int)Model.objED[dIdx].elemType;
                len = Model.objED[dIdx].elemLength;
                dataIdx = Model.objED[dIdx].pDataIdx;

                // Point-based types scale len consecutive pData entries starting at pDataIdx. Each
                // entry is written back as a new point with inUse true. Element types not listed
                // are left unchanged.
                switch (type)
                {
                    case (int)elementType.VECTOR:
                    case (int)elementType.QUAD:
					case (int)elementType.TRIANGLE:
					case (int)elementType.POLYGON:
					case (int)elementType.PLANE:
					case (int)elementType.LSQ_PLANE:
				    case (int)elementType.POINTLIST:
				    case (int)elementType.CUBE:
				    case (int)elementType.SPHERE:
				    case (int)elementType.ELLIPSOID:
                        for (i = 0; i < len; ++i)
                        {
                            ext3D p;
                            p.x = fac * Model.pData[dataIdx + i].x;
                            p.y = fac * Model.pData[dataIdx + i].y;
                            p.z = fac * Model.pData[dataIdx + i].z;
                            p.inUse = true;
                            Model.pData[dataIdx + i] = p;
                        }
                        break;
                    // For ARROW and DICH, the first point is fully scaled, the entry at +1 is not
                    // touched, and only x of the entry at +2 is scaled. For example, (3,4,5) at +2
                    // with fac 2 becomes (6,4,5).
                    case (int)elementType.ARROW:
                    case (int)elementType.DICH:
                        ext3D p1;
                        p1.x = fac * Model.pData[dataIdx].x;
                        p1.y = fac * Model.pData[dataIdx].y;
                        p1.z = fac * Model.pData[dataIdx].z;
                        p1.inUse = true;
                        Model.pData[dataIdx] = p1;
                        ext3D p2;
                        p2.x = fac * Model.pData[dataIdx + 2].x;
                        p2.y = Model.pData[dataIdx + 2].y;
                        p2.z = Model.pData[dataIdx + 2].z;
                        p2.inUse = true;
                        Model.pData[dataIdx + 2] = p2;
						break;
				}
				dIdx = Model.objED[dIdx].nextElemIdx;
			}
                
			// A cross-section is a contiguous run of sectionLength entries in objED starting at
			// crossSectionIdx. It is walked by incrementing the index, not by nextElemIdx. A
			// length of 0 reads nothing.
			dIdx = Model.objM[oNr].primData.crossSectionIdx;
            
            int lenOK;

            lenOK = (Model.objM[oNr].primData.sectionLength);
            for (i = 0; i < lenOK; ++i, ++dIdx)
            {
                type = (int)Model.objED[dIdx].elemType;
                len = Model.objED[dIdx].elemLength;
                dataIdx = Model.objED[dIdx].pDataIdx;

                switch (type)
                {
                    case (int)elementType.VECTOR:
                    case (int)elementType.QUAD:
					case (int)elementType.TRIANGLE:
					case (int)elementType.POLYGON:
					case (int)elementType.PLANE:
					case (int)elementType.LSQ_PLANE:
				    case (int)elementType.POINTLIST:
				    case (int)elementType.CUBE:
				    case (int)elementType.SPHERE:
				    case (int)elementType.ELLIPSOID:
                        for (n = 0; n < len; ++n)
                        {
                            ext3D p;
                            p.x = fac * Model.pData[dataIdx + n].x;
                            p.y = fac * Model.pData[dataIdx + n].y;
                            p.z = fac * Model.pData[dataIdx + n].z;
                            p.inUse = true;
                            Model.pData[dataIdx + n] = p;
                        }
                        break;
				    case (int)elementType.ARROW:
                    case (int)elementType.DICH:
                        ext3D p1;
                        p1.x = fac * Model.pData[dataIdx].x;
                        p1.y = fac * Model.pData[dataIdx].y;
                        p1.z = fac * Model.pData[dataIdx].z;
                        p1.inUse = true;
                        Model.pData[dataIdx] = p1;
                        ext3D p2;
                        p2.x = fac * Model.pData[dataIdx + 2].x;
                        p2.y = Model.pData[dataIdx + 2].y;
                        p2.z = Model.pData[dataIdx + 2].z;
                        p2.inUse = true;
                        Model.pData[dataIdx + 2] = p2;
						break;
				}
			}

            // The second cross-section uses the same contiguous-run layout and the same per-type
            // scaling as the first.
            dIdx = Model.objM[oNr].primData.crossSectionIdx_2;
            lenOK = Model.objM[oNr].primData.sectionLength_2;
            for (i = 0; i < lenOK; ++i, ++dIdx)
            {
                type = (int)Model.objED[dIdx].elemType;
                len = Model.objED[dIdx].elemLength;
                dataIdx = Model.objED[dIdx].pDataIdx;

                switch (type)
                {
                    case (int)elementType.VECTOR:
                    case (int)elementType.QUAD:
					case (int)elementType.TRIANGLE:
					case (int)elementType.POLYGON:
					case (int)elementType.PLANE:
					case (int)elementType.LSQ_PLANE:
				    case (int)elementType.POINTLIST:
				    case (int)elementType.CUBE:
				    case (int)elementType.SPHERE:
				    case (int)elementType.ELLIPSOID:
                        for (n = 0; n < len; ++n)
                        {
                            ext3D p;
                            p.x = fac * Model.pData[dataIdx + n].x;
                            p.y = fac * Model.pData[dataIdx + n].y;
                            p.z = fac * Model.pData[dataIdx + n].z;
                            p.inUse = true;
                            Model.pData[dataIdx + n] = p;
                        }
                        break;
				    case (int)elementType.ARROW:
                    case (int)elementType.DICH:
                        ext3D p1;
                        p1.x = fac * Model.pData[dataIdx].x;
                        p1.y = fac * Model.pData[dataIdx].y;
                        p1.z = fac * Model.pData[dataIdx].z;
                        p1.inUse = true;
                        Model.pData[dataIdx] = p1;
                        ext3D p2;
                        p2.x = fac * Model.pData[dataIdx + 2].x;
                        p2.y = Model.pData[dataIdx + 2].y;
                        p2.z = Model.pData[dataIdx + 2].z;
                        p2.inUse = true;
                        Model.pData[dataIdx + 2] = p2;
						break;
				}
			}

            // The third cross-section is handled exactly like the first two.
            dIdx = Model.objM[oNr].primData.crossSectionIdx_3;
            lenOK = (Model.objM[oNr].primData.sectionLength_3);
            for (i = 0; i <lenOK; ++i, ++dIdx)
            {
                type = (int)Model.objED[dIdx].elemType;
                len = Model.objED[dIdx].elemLength;
                dataIdx = Model.objED[dIdx].pDataIdx;

                switch (type)
                {
                    case (int)elementType.VECTOR:
                    case (int)elementType.QUAD:
					case (int)elementType.TRIANGLE:
					case (int)elementType.POLYGON:
					case (int)elementType.PLANE:
					case (int)elementType.LSQ_PLANE:
				    case (int)elementType.POINTLIST:
				    case (int)elementType.CUBE:
				    case (int)elementType.SPHERE:
				    case (int)elementType.ELLIPSOID:
                        for (n = 0; n < len; ++n)
                        {
                            ext3D p;
                            p.x = fac * Model.pData[dataIdx + n].x;
                            p.y = fac * Model.pData[dataIdx + n].y;
                            p.z = fac * Model.pData[dataIdx + n].z;
                            p.inUse = true;
                            Model.pData[dataIdx + n] = p;
                        }
                        break;
				    case (int)elementType.ARROW:
                    case (int)elementType.DICH:
                        ext3D p1;
                        p1.x = fac * Model.pData[dataIdx].x;
                        p1.y = fac * Model.pData[dataIdx].y;
                        p1.z = fac * Model.pData[dataIdx].z;
                        p1.inUse = true;
                        Model.pData[dataIdx] = p1;
                        ext3D p2;
                        p2.x = fac * Model.pData[dataIdx + 2].x;
                        p2.y = Model.pData[dataIdx + 2].y;
                        p2.z = Model.pData[dataIdx + 2].z;
                        p2.inUse = true;
                        Model.pData[dataIdx + 2] = p2;
						break;
				}
			}

            int cdIdx, nCont, cLen, polyDataIdx;
			// Contours form a list in objCD that starts at contourDataIdx and is linked by
			// nextContour; nContours bounds the walk. Each contour's elements are followed through
			// nextElemIdx, but the count cLength, not a zero index, ends that walk.
			cdIdx     = Model.objM[oNr].primData.contourDataIdx;
			nCont     = Model.objM[oNr].primData.nContours;
			if(nCont > 0)
			{
				for(int contourNr = 0; contourNr < nCont; ++contourNr)
				{
					cLen = Model.objCD[cdIdx].cLength;
					dIdx = Model.objCD[cdIdx].elemDataIdx;
                    for (i = 0; i < cLen; dIdx = Model.objED[dIdx].nextElemIdx, ++i)
                    {
                        type = (int)Model.objED[dIdx].elemType;
                        len = Model.objED[dIdx].elemLength;
                        dataIdx = Model.objED[dIdx].pDataIdx;

                        switch (type)
                        {
                            case (int)elementType.VECTOR:
                            case (int)elementType.QUAD:
                            case (int)elementType.TRIANGLE:
                            case (int)elementType.POLYGON:
                            case (int)elementType.PLANE:
                            case (int)elementType.LSQ_PLANE:
                            case (int)elementType.POINTLIST:
                            case (int)elementType.CUBE:
                            case (int)elementType.SPHERE:
                            case (int)elementType.ELLIPSOID:
                                for (n = 0; n < len; ++n)
                                {
                                    ext3D p;
                                    p.x = fac * Model.pData[dataIdx + n].x;
                                    p.y = fac * Model.pData[dataIdx + n].y;
                                    p.z = fac * Model.pData[dataIdx + n].z;
                                    p.inUse = true;
                                    Model.pData[dataIdx + n] = p;
                                }
                                break;
                            case (int)elementType.ARROW:
                            case (int)elementType.DICH:
                                ext3D p1;
                                p1.x = fac * Model.pData[dataIdx].x;
                                p1.y = fac * Model.pData[dataIdx].y;
                                p1.z = fac * Model.pData[dataIdx].z;
                                p1.inUse = true;
                                Model.pData[dataIdx] = p1;
                                ext3D p2;
                                p2.x = fac * Model.pData[dataIdx + 2].x;
                                p2.y = Model.pData[dataIdx + 2].y;
                                p2.z = Model.pData[dataIdx + 2].z;
                                p2.inUse = true;
                                Model.pData[dataIdx + 2] = p2;
                                break;
                        }
                    }
                    // Each contour also refers to one element through polygonDataIdx. It is scaled
                    // only when its type is POLYGON.
                    polyDataIdx = Model.objCD[cdIdx].polygonDataIdx;
                    type = (int)Model.objED[polyDataIdx].elemType;
                    len = Model.objED[polyDataIdx].elemLength;
                    dataIdx = Model.objED[polyDataIdx].pDataIdx;

                    switch (type)
                    {
                        case (int)elementType.POLYGON:
                            for (n = 0; n < len; ++n)
                            {
                                ext3D p;
                                p.x = fac * Model.pData[dataIdx + n].x;
                                p.y = fac * Model.pData[dataIdx + n].y;
                                p.z = fac * Model.pData[dataIdx + n].z;
                                p.inUse = true;
                                Model.pData[dataIdx + n] = p;
                            }
                            break;
                    }
                    // Moves to the next contour record. The loop count nContours, not this index,
                    // decides when to stop.
                    cdIdx = Model.objCD[cdIdx].nextContour;
                }
            }

			// Always true. Callers do not read the result.
			return true;
		}
        //---------------------------------------------------------------------------
        private bool removeLinks(int mode, int gNr)
        {
            bool retVal;
            // With checkBox1 checked, removeLinks_2 keeps object-to-fixpoint links, so the
            // fixpoint pass in btn_OK_Click can follow them and move those fixpoints. With it
            // unchecked, removeLinks_1 also cuts those links, because the fixpoints stay where
            // they are.
            if (checkBox1.Checked == true)
            {
                retVal = removeLinks_2(mode, gNr);
            }
            else
            {
                retVal = removeLinks_1(mode, gNr);
            }
            return retVal;
        }
        //---------------------------------------------------------------------------
        private bool removeLinks_1(int mode, int gNr)
        {
            int kk;
            int o1, o2;
            objectClass class1, class2;


            // mode 0 is the selection, 1 a group, 2 a supergroup and 3 all objects. gNr is read
            // only in modes 1 and 2. Link slots are visited regardless of inUse, and links of
            // other classes are never changed.
            switch (mode)
            {
                case 0: // selected objects 
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        // A link is cleared when one OBJECT end is in scope and the other OBJECT
                        // end is not. The paired tests cover both orderings of the ends.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].selected == true &&
                            class2 == objectClass.OBJECT && Model.objM[o2].selected != true)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].selected == true &&
                            class1 == objectClass.OBJECT && Model.objM[o1].selected != true)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        // A link between an in-scope object and a fixpoint is cleared too, in
                        // either order, because the fixpoint is not moved in this path.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].selected == true &&
                            class2 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].selected == true &&
                            class1 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 1:  // object group
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        // For example, with gNr 3, a link from object 5 (group 3) to object 8
                        // (group 4) is cleared. A link from 5 to 6, both in group 3, is kept
                        // because both ends were scaled together.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr == gNr &&
                            class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr == gNr &&
                            class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr == gNr &&
                            class2 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr == gNr &&
                            class1 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 2:  // object supergroup
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr_S1 == gNr &&
                            class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr_S1 != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr_S1 == gNr &&
                            class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr_S1 != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr_S1 == gNr &&
                            class2 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr_S1 == gNr &&
                            class1 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 3:  // all objects
                    // Every object was resized, so object-to-object links stay. Only links between
                    // an object and a fixpoint are cleared.
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        if (class1 == objectClass.OBJECT && class2 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && class1 == objectClass.FIXPOINT)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
            }

            return true;
        }
        //---------------------------------------------------------------------------
        private bool removeLinks_2(int mode, int gNr)
        {
            double factor;
            factor = Double.Parse(fld_factor.Text);

            int kk;
            int o1, o2;
            objectClass class1, class2;


            // Uses the same scope tests as removeLinks_1 but has no fixpoint rules, so
            // object-to-fixpoint links survive for the fixpoint pass in btn_OK_Click.
            switch (mode)
            {
                case 0: // selected objects 
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        // A link is cleared only when its two OBJECT ends fall on different sides
                        // of the selection.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].selected == true &&
                            class2 == objectClass.OBJECT && Model.objM[o2].selected != true)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].selected == true &&
                            class1 == objectClass.OBJECT && Model.objM[o1].selected != true)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 1:  // object group
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        // Group scope: a link is cleared only when exactly one OBJECT end has
                        // objGroupNr equal to gNr.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr == gNr &&
                            class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr == gNr &&
                            class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 2:  // object supergroup
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                        // Supergroup scope: a link is cleared only when exactly one OBJECT end has
                        // objGroupNr_S1 equal to gNr.
                        if (class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr_S1 == gNr &&
                            class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr_S1 != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                        if (class2 == objectClass.OBJECT && Model.objM[o2].objGroupNr_S1 == gNr &&
                            class1 == objectClass.OBJECT && Model.objM[o1].objGroupNr_S1 != gNr)
                        {
                            Model.objK[kk].inUse = false;
                        }
                    }
                    break;
                case 3:  // all objects
                    // Mode 3 clears no link. Every object is scaled together, and fixpoint links
                    // are kept so that their fixpoints can be scaled.
                    for (kk = 1; kk <= Model.lastLink; ++kk)
                    {
                        class1 = Model.objK[kk].class1;
                        class2 = Model.objK[kk].class2;
                        o1 = Model.objK[kk].obj1;
                        o2 = Model.objK[kk].obj2;
                    }
                    break;
            }
            return true;
        }
        //---------------------------------------------------------------------------

    }
}
