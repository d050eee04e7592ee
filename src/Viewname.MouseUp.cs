using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// Ends what Viewname_MouseDown started and Viewname_MouseMove continued (status 3 of each
		/// gesture). The toolbar modes stay active until their button is clicked again; only the
		/// drag, rotate, sweep and stretch started on a handle go back to NO_OPERATION.
		/// </summary>
		public void Viewname_MouseUp(object sender, MouseEventArgs e)
		{
			Point point = e.Location;
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			switch (Model.activeOperation)
			{
			case activeEditOperation.SELECTION_RECT:
				Model.Select_selectionRect(theViewData.viewNr, Viewname.startMouse, point, Viewname.shiftKeyPressed);
				Model.status_activeOperation = 0;
				Model.UpdateAllViews();
				break;
			case activeEditOperation.SELECTION_RECT_LINK:
				Model.Select_selectionRect_Link(theViewData.viewNr, Viewname.startMouse, point, Viewname.shiftKeyPressed);
				Model.status_activeOperation = 0;
				Model.UpdateAllViews();
				break;
			case activeEditOperation.ZOOM2RECT_OPERATION:
				ZoomToRect(Viewname.startMouse, point);
				Model.status_activeOperation = 0;
				break;
			case activeEditOperation.PAN_OPERATION:
				Model.status_activeOperation = 3;
				DrawView_Pan(theViewData.viewNr, point, 0, Model.status_activeOperation);
				Model.status_activeOperation = 0;
				break;

			case activeEditOperation.NEW_OBJ_OPERATION_SPHERE:
			case activeEditOperation.NEW_OBJ_OPERATION_CYLINDER:
			case activeEditOperation.NEW_OBJ_OPERATION_CUBOID:
			case activeEditOperation.NEW_OBJ_OPERATION_CONE:
			case activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM:
			case activeEditOperation.NEW_OBJ_OPERATION_TUBE:
			case activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT:
			case activeEditOperation.NEW_OBJ_OPERATION_TORUS:
			case activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT:
				Model.status_activeOperation = 3;
				DrawView_Primitive(theViewData.viewNr, point, 0, Model.status_activeOperation, Model.activeOperation);
				Viewname.newMouse = point;
				// A new body as the dialogs add one; copies waiting for Paste are flushed first,
				// so the new body follows the last one in use.
				Model.FlushAllCopies();
				Model.objM.Add(new Microbe(++Model.microbeID));
				Model.lastMicrobe = Model.objM.Count - 1;
				Model.objM[Model.lastMicrobe].setupNew();
				if (Setup_BasicObjData(theViewData.viewNr, Model.lastMicrobe, Model.activeOperation))
				{
					Undo.NewEventLine(event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, Model.lastMicrobe, Model.lastMicrobe,
						Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt,
						Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT,
						0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD);
					if (ObjectTool.Active)
					{
						ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
					}
				}
				else
				{
					// A drag under 4 pixels makes no body: the record is handed back the way
					// FlushAllCopies drops records past lastMicrobe.
					Model.lastMicrobe--;
					Model.FlushAllCopies();
					Refresh();
				}
				Model.status_activeOperation = 0;
				break;

			case activeEditOperation.NEW_ELEM_OPERATION_POINT:
				if (Model.status_activeOperation == 2)
				{
					ext3D p = ViewToModel_FrontView(point);
					AddElement().setupNewPoint(p.x, p.y, 0.0);
					ElementAdded();
				}
				break;
			case activeEditOperation.NEW_ELEM_OPERATION_LINE:
				// A line needs a drag (status 2); a click alone draws nothing.
				if (Model.status_activeOperation == 2)
				{
					ext3D p1 = ViewToModel_FrontView(Viewname.startMouse);
					ext3D p2 = ViewToModel_FrontView(point);
					AddElement().setupNewLine(p1.x, p1.y, 0.0, p2.x, p2.y, 0.0);
					ElementAdded();
				}
				break;
			case activeEditOperation.NEW_ELEM_OPERATION_CIRCLE:
				if (Model.status_activeOperation == 2)
				{
					ext3D c = ViewToModel_FrontView(Viewname.startMouse);
					ext3D r = ViewToModel_FrontView(point);
					double radius = Math.Sqrt((r.x - c.x) * (r.x - c.x) + (r.y - c.y) * (r.y - c.y));
					AddElement().setupNewCircle(c.x, c.y, 0.0, 0.0, 0.0, 1.0, radius);
					ElementAdded();
				}
				break;
			case activeEditOperation.NEW_ELEM_OPERATION_ARC:
				// The first release fixes the radius and the start point (status 3, MouseMove then
				// previews the arc at status 4); the release of the next press (status 5) fixes
				// the end point, as DrawView_Arc previews it.
				if (Model.status_activeOperation == 2)
				{
					Model.status_activeOperation = 3;
					DrawView_Arc(theViewData.viewNr, point, 0, Model.status_activeOperation);
				}
				else if (Model.status_activeOperation == 5)
				{
					ext3D c = ViewToModel_FrontView(Viewname.startMouse);
					ext3D p1 = ViewToModel_FrontView(Viewname.startAngPt);
					ext3D p2 = ViewToModel_FrontView(point);
					AddElement().setupNewArc(c.x, c.y, 0.0, p1.x, p1.y, 0.0, p2.x, p2.y, 0.0, 1);
					ElementAdded();
				}
				break;

			case activeEditOperation.DRAG_OPERATION:
				Model.doTranslate(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 3);
				EndHandleOperation();
				break;
			case activeEditOperation.ROTATE_OPERATION:
				Model.doRotate(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 3);
				EndHandleOperation();
				break;
			case activeEditOperation.SWEEP_OPERATIOIN:
				Model.doSweep(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 3);
				EndHandleOperation();
				break;
			case activeEditOperation.STRETCH_OPERATION:
				Model.doStretch(theViewData.viewNr, Viewname.startMouse, Viewname.oldMouse, point, 3);
				EndHandleOperation();
				break;
			}
		}

		private static void EndHandleOperation()
		{
			Model.activeOperation = activeEditOperation.NO_OPERATION;
			Model.status_activeOperation = 0;
			Model.UpdateAllViews();
		}

		/// <summary>
		/// Appends a raw-data element record as CreatePoint and CreateElement do; the caller sets it
		/// up with one of the setupNew* calls.
		/// </summary>
		private static ElemData AddElement()
		{
			Model.objED.Add(new ElemData(++Model.elemDataID));
			Model.lastobjED = Model.objED.Count - 1;
			return Model.objED[Model.lastobjED];
		}

		private static void ElementAdded()
		{
			if (ObjectTool.Active)
			{
				ObjectTool.treeView1_AddElement(Model.objED[Model.lastobjED].elemType.ToString());
			}
			Model.status_activeOperation = 0;
			Model.UpdateAllViews();
		}

		/// <summary>
		/// Model point (z = 0) under a mouse point of the front view, the only view elements are
		/// drawn in. With drawing snap on, x and y are rounded to the snap distance as the
		/// stretch does (Pref_Drawing_SnapOnDistance in tenths of a model unit).
		/// </summary>
		private ext3D ViewToModel_FrontView(Point mouse)
		{
			double dist2Pixel = theViewData.scale * Model.ppi / Model.inch;
			ext3D pt = new ext3D((mouse.X - theViewData.x0) / dist2Pixel, (Bounds.Height - mouse.Y - theViewData.y0) / dist2Pixel, 0.0);
			if (Model.modelParam.snapGrid && Model.Pref_Drawing_SnapOnDistance > 0.0)
			{
				double snap = 10.0 / Model.Pref_Drawing_SnapOnDistance;
				pt.x = Math.Round(snap * pt.x) / snap;
				pt.y = Math.Round(snap * pt.y) / snap;
			}
			return pt;
		}

		/// <summary>
		/// Moves the middle of the dragged rectangle to the middle of the window (as the pan moves
		/// the origin) and raises the view's scale factor step by step along the zoom ladder of
		/// ScaleAndUnit.NextFactor (so Zoom In/Out go on from it) to the last step at which the
		/// rectangle still fits the window; SetParameters then sets the scale and marks and keeps
		/// the middle in place. A rectangle under 4 pixels on either axis changes nothing.
		/// </summary>
		private void ZoomToRect(Point p1, Point p2)
		{
			int width = Math.Abs(p2.X - p1.X);
			int height = Math.Abs(p2.Y - p1.Y);
			if (width < 4 || height < 4)
			{
				Refresh();
				return;
			}
			int dx = Bounds.Width / 2 - (p1.X + p2.X) / 2;
			int dy = Bounds.Height / 2 - (p1.Y + p2.Y) / 2;
			switch (theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
				theViewData.x0 += dx;
				theViewData.y0 -= dy;
				break;
			case viewDirection.SIDE_VIEW_LEFT:
				theViewData.z0 += dx;
				theViewData.y0 -= dy;
				break;
			case viewDirection.TOP_VIEW:
				theViewData.x0 += dx;
				theViewData.z0 += dy;
				break;
			}
			ScaleAndUnit scaleAndUnit = new ScaleAndUnit();
			double fit = theViewData.scaleFactor * Math.Min((double)ClientSize.Width / width, (double)ClientSize.Height / height);
			double next = scaleAndUnit.NextFactor(theViewData.scaleFactor, 1);
			while (next <= fit && next != theViewData.scaleFactor)
			{
				theViewData.scaleFactor = next;
				next = scaleAndUnit.NextFactor(theViewData.scaleFactor, 1);
			}
			scaleAndUnit.SetParameters(theViewData.viewNr, (int)Model.modelParam.unitScreen, (int)Model.modelParam.unitWorld,
				Model.modelParam.facScreen, Model.modelParam.facWorld, transitionMode.noTransition);
			Refresh();
		}

		/// <summary>
		/// Edit... of the fixpoint menu (contextMenu_Views, opened by a right-click on a fixpoint,
		/// see contextMenu2_Views_Opening): the fixpoint's dialog, as a double click on it in the
		/// Object Tool opens it. The dialog redraws the views itself.
		/// </summary>
		private void ContextMenu_Edit_Click(object sender, EventArgs e)
		{
			if (Model.zeiger[0].objClass == (int)objectClass.FIXPOINT && Model.zeiger[0].objNr > 0)
			{
				CreateFixpoint fp = new CreateFixpoint(Model.zeiger[0].objNr);
				fp.ShowDialog();
			}
		}

		/// <summary>
		/// Fix Object: the selected bodies become fixed objects (Microbe.fix). They are drawn red,
		/// and a link chain holding one turns about it when dragged instead of moving.
		/// </summary>
		private void ContextMenuViews_FixObject_Click(object sender, EventArgs e)
		{
			for (int i = 1; i <= Model.lastMicrobe; i++)
			{
				if (Model.objM[i].selected)
				{
					Model.objM[i].fix = true;
				}
			}
			Model.UpdateAllViews();
		}

		private void ContextMenuViews_UnfixAll_Click(object sender, EventArgs e)
		{
			for (int i = 1; i <= Model.lastMicrobe; i++)
			{
				Model.objM[i].fix = false;
			}
			Model.UpdateAllViews();
		}
	}
}
