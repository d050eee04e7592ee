/*
 * Finds what lies under the mouse by hit-testing the pixel position against drawing elements,
 * grids and fixpoints, and records each hit through pushZeiger. Scanner first calls FlushZeiger
 * and checks the handles of a selected object. It then runs the Scan_ methods in one of four
 * priority orders, stopping at the first one that returns true, and finally sets the cursor. The
 * element, grid and fixpoint scans here each walk Model.objED, Model.objGD or Model.objF from
 * index 1. They map model coordinates to pixels with the same zoom factor and y-flip, and compare
 * pixel distances with Model.modelParam.snapValue. All of them except Scan_Fixpoints give up at
 * once in the left side and top views.
 */
using System;
using System.Drawing;

namespace sonar
{
  public partial class Viewname
  {
    /// <summary>
    /// Static, so one counter is shared by every Viewname instance. Scanner advances it before use,
    /// so the first call runs order 1 and later calls cycle through 1, 2, 3, 0.
    /// </summary>
    private static int mode = 0;
    /// <summary>
    /// Hit-tests one mouse position in pixels. It returns nothing: the results are the entries
    /// pushed by the scans, the cursor shape, and the visibility of Model.autoContextTool. When no
    /// handle is hit, exactly one general scan chain runs, chosen by mode.
    /// </summary>
    public void Scanner(Point mouse)
    {
      bool test = false;
      // Set only when a handle of the selected object is hit, so the final block leaves the Hand
      // cursor in place instead of switching to Arrow.
      bool needCursor = false;

      // Runs before any scan, because each scan below records its hits through pushZeiger.
      FlushZeiger();
      // Worked cycle: mode 3 becomes 0, and mode 0 becomes 1. The value is always in the range 0
      // to 3, matching the four cases of the switch below.
      mode = (mode + 1) % 4;

      // testing for SELECTED object
      if (Model.selectedObj > 0)
      {
        // Selected-object handles are tried in a fixed order: rotation point, then vertex, then
        // sweep point. Each later test runs only if the earlier ones returned false, so the first
        // handle hit wins.
        test = Scan_SelectedMicrobeForRotationPoint(mouse);
        if (test == true)
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
          needCursor = true;
        }
        if (test == false)
        {
          test = Scan_SelectedMicrobeForVertex(mouse);
          if (test == true)
          {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
            needCursor = true;
          }
        }
        if (test == false)
        {
          test = Scan_SelectedMicrobeForSweepPoint(mouse);
          if (test == true)
          {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
            needCursor = true;
          }
        }
      }

      // General scanning is skipped entirely once a handle of the selected object has been hit.
      if (test == false)
      {
        // The four orders contain largely the same scans in different sequences. Each chain stops
        // at its first true result, so when candidates of different kinds overlap under the mouse,
        // which kind is reported changes from one call to the next as mode cycles.
        switch (mode)
        {
          case 0:
            // In order 0, endpoints are tested both before and after plain points. The second call
            // runs only if the first call and the point scan both returned false.
            if (test == false) { test = Scan_ElementsForEndPt(mouse); }
            if (test == false) { test = Scan_ElementsForPoints(mouse); }
            if (test == false) { test = Scan_ElementsForEndPt(mouse); }
            if (test == false) { test = Scan_ElementsForCenters(mouse); }
            if (test == false) { test = Scan_ElementsForMidPt(mouse); }
            if (test == false) { test = Scan_ElementsForCrossPt(mouse); }
            if (test == false) { test = Scan_Links(mouse); }
            if (test == false) { test = Scan_Fixpoints(mouse); }
            if (test == false) { test = Scan_MicrobesForLines(mouse, 0); }
            if (test == false) { test = Scan_MicrobesSPHForLines(mouse); }
            if (test == false) { test = Scan_ElementsForLines(mouse); }
            if (test == false) { test = Scan_ElementsForArcs(mouse); }
            if (test == false) { test = Scan_ElementsForCircles(mouse); }
            if (test == false) { test = Scan_ElementsForPolygons(mouse); }
            if (test == false) { test = Scan_GridsForLines(mouse); }
            if (test == false) { test = Scan_Actuators(mouse); }
            // Breaking here and then calling Scan_Dampers unconditionally behaves the same as one
            // more guarded step. The same pattern closes orders 1 and 2.
            if (test == true) { break; }
            test = Scan_Dampers(mouse);
            break;

          case 1:
            if (test == false) { test = Scan_ElementsForPoints(mouse); }
            if (test == false) { test = Scan_ElementsForEndPt(mouse); }
            if (test == false) { test = Scan_ElementsForCenters(mouse); }
            if (test == false) { test = Scan_ElementsForMidPt(mouse); }
            if (test == false) { test = Scan_ElementsForCrossPt(mouse); }
            if (test == false) { test = Scan_Fixpoints(mouse); }
            if (test == false) { test = Scan_Links(mouse); }
            if (test == false) { test = Scan_Dampers(mouse); }
            if (test == false) { test = Scan_Actuators(mouse); }
            if (test == false) { test = Scan_GridsForLines(mouse); }
            if (test == false) { test = Scan_ElementsForPolygons(mouse); }
            if (test == false) { test = Scan_ElementsForArcs(mouse); }
            if (test == false) { test = Scan_ElementsForCircles(mouse); }
            if (test == false) { test = Scan_ElementsForLines(mouse); }
            if (test == false) { test = Scan_MicrobesForLines(mouse, 0); }
            if (test == true) { break; }
            test = Scan_MicrobesSPHForLines(mouse);

            break;

          case 2:
            if (test == false) { test = Scan_ElementsForPoints(mouse); }
            if (test == false) { test = Scan_ElementsForEndPt(mouse); }
            if (test == false) { test = Scan_ElementsForCenters(mouse); }
            if (test == false) { test = Scan_ElementsForMidPt(mouse); }
            if (test == false) { test = Scan_ElementsForCrossPt(mouse); }
            if (test == false) { test = Scan_MicrobesForLines(mouse, 0); }
            if (test == false) { test = Scan_MicrobesSPHForLines(mouse); }
            if (test == false) { test = Scan_ElementsForLines(mouse); }
            if (test == false) { test = Scan_ElementsForArcs(mouse); }
            if (test == false) { test = Scan_ElementsForCircles(mouse); }
            if (test == false) { test = Scan_ElementsForPolygons(mouse); }
            if (test == false) { test = Scan_GridsForLines(mouse); }
            if (test == false) { test = Scan_Actuators(mouse); }
            if (test == false) { test = Scan_Dampers(mouse); }
            if (test == false) { test = Scan_Links(mouse); }
            if (test == true) { break; }
            test = Scan_Fixpoints(mouse);
            break;

          case 3:
            if (test == false) { test = Scan_ElementsForPoints(mouse); }
            if (test == false) { test = Scan_ElementsForEndPt(mouse); }
            if (test == false) { test = Scan_ElementsForCenters(mouse); }
            if (test == false) { test = Scan_ElementsForMidPt(mouse); }
            if (test == false) { test = Scan_ElementsForCrossPt(mouse); }
            if (test == false) { test = Scan_Dampers(mouse); }
            if (test == false) { test = Scan_Actuators(mouse); }
            if (test == false) { test = Scan_GridsForLines(mouse); }
            if (test == false) { test = Scan_ElementsForPolygons(mouse); }
            if (test == false) { test = Scan_ElementsForArcs(mouse); }
            if (test == false) { test = Scan_ElementsForCircles(mouse); }
            if (test == false) { test = Scan_ElementsForLines(mouse); }
            if (test == false) { test = Scan_MicrobesForLines(mouse, 0); }
            if (test == false) { test = Scan_MicrobesSPHForLines(mouse); }
            if (test == false) { test = Scan_Fixpoints(mouse); }
            if (test == false) { test = Scan_Links(mouse); }
            break;
        }
      }
      // now: cursor to normal if no handle of the selected object is hit
      if (needCursor == false)
      {
        // A general hit with no handle hit restores the arrow cursor. A handle hit keeps the Hand
        // cursor set above.
        if (test == true)
        {
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        }
        // When nothing at all is hit, the cursor is left as it was and only the tool is hidden. A
        // null autoContextTool is skipped.
        if (test == false)  // now hide orbiting sphere as well (for 3D objects)
        {
          if (Model.autoContextTool != null) { Model.autoContextTool.Visible = false; }
        }
      }
    }
    /// <summary>
    /// Returns true for the first POINT element, raw or contour, whose pixel position lies strictly
    /// within snapValue of the mouse. It pushes an entry carrying the element index.
    /// </summary>
    private bool Scan_ElementsForPoints(Point mouse)
    {
      int count, height, P;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zoomfactor = theViewData.scale * Model.ppi / Model.inch;

      height = this.Bounds.Height;
      double ptx, pty;
      // Starts above the snap radius, so a view type that computes no distance can never report a
      // hit.
      double test = Model.modelParam.snapValue + 1;

      // Index 0 of objED is never scanned. The loop stops at the first element within range, so
      // earlier indices win over later ones.
      for (count = 1; count < Model.objED.Count; count++)
      {
        P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
               (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.POINT:
                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    // Model to pixel mapping, truncated to int. For example, with x0 = 10, zoom 2
                    // and x = 5, ptx = 20. With height 400, y0 = 10 and y = 5, pty = 400 - 20 =
                    // 380, because screen y grows downward.
                    ptx = (int)(x0 + zoomfactor * Model.pData[P].x);
                    pty = height - ((int)(y0 + zoomfactor * Model.pData[P].y));
                    test = Math.Sqrt((mouse.X - ptx) * (mouse.X - ptx) + (mouse.Y - pty) * (mouse.Y - pty));
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    // Returning here ends the whole scan on the first POINT element, not just this
                    // element, so the left side and top views never report a hit.
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                if (Math.Abs(test) < Model.modelParam.snapValue)
                {
                  // Fixed codes 2 and 1 in the second and tenth positions, plus the element index
                  // count. The other element scans use their own codes in these slots.
                  pushZeiger(mouse, 2, 0, 0, count, 1, 0, 0, 0, 1, 0, 0);
                  return true;
                }
                break;
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Snaps to the midpoint of raw LINE elements only. Contour lines are excluded, unlike in
    /// Scan_ElementsForPoints and Scan_ElementsForLines.
    /// </summary>
    private bool Scan_ElementsForMidPt(Point mouse)
    {
      int count, height, P;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zoomfactor = theViewData.scale * Model.ppi / Model.inch;

      height = this.Bounds.Height;
      double ptx, pty;
      double test = Model.modelParam.snapValue + 1;

      for (count = 1; count < Model.objED.Count; count++)
      {
        P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if (Model.objED[count].elemUse == elementUse.RAWDATA)
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.LINE:
                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    // Midpoint of pData[P] and pData[P + 1], kept as double without truncation.
                    // For example, with points (0,0) and (10,4), zoom 2 and x0 = 0, ptx = 10.
                    ptx = (x0 + zoomfactor * 0.5 * (Model.pData[P].x + Model.pData[P + 1].x));
                    pty = height - ((y0 + zoomfactor * 0.5 * (Model.pData[P].y + Model.pData[P + 1].y)));
                    test = Math.Sqrt((mouse.X - ptx) * (mouse.X - ptx) + (mouse.Y - pty) * (mouse.Y - pty));
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                if (Math.Abs(test) < Model.modelParam.snapValue)
                {
                  // Second argument 12 is shared by the midpoint, endpoint and center scans. The
                  // eleventh argument tells them apart: 2 for midpoint, 1 for endpoint, 3 for
                  // center.
                  pushZeiger(mouse, 12, 0, 0, count, 1, 0, 0, 0, 2, 2, 0);
                  return true;
                }
                break;
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Returns true for the first raw or contour LINE whose segment passes near the mouse. Both a
    /// bounding-rectangle test and a distance test against snapValue must pass.
    /// </summary>
    private bool Scan_ElementsForLines(Point mouse)
    {
      int count;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      PointPair line = new PointPair();
      // The mouse position is wrapped as an ext3D with z = 0, so the calc2D and calc3D helpers
      // work directly in pixels.
      ext3D scanpunkt;
      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;
      double dist;

      for (count = 1; count < Model.objED.Count; count++)
      {
        int P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
              (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            if (Model.objED[count].elemType == elementType.LINE)
            {
              // determine the beginning and end of the line in the View
              switch (theViewData.viewType)
              {
                case viewDirection.FRONT_VIEW:
                  // A line uses two consecutive pData entries, P as its start and P + 1 as its
                  // end, each truncated to whole pixels.
                  line.pt1.x = (int)(x0 + zf * Model.pData[P].x);
                  line.pt1.y = height - (int)(y0 + zf * Model.pData[P].y);
                  line.pt2.x = (int)(x0 + zf * Model.pData[P + 1].x);
                  line.pt2.y = height - (int)(y0 + zf * Model.pData[P + 1].y);
                  break;

                case viewDirection.SIDE_VIEW_LEFT:
                  return false;
                case viewDirection.TOP_VIEW:
                  return false;
                case viewDirection.PERSPECTIVE_ISOMETRIC:
                  break;
              }

              // is scanpoint inside good neighborhood of rectangle
              if (Point_in_Rect_Scanner(scanpunkt, line))
              {
                dist = Model.calc2D.Distance_Point_Line_2D(scanpunkt, line);

                // if inside, is it close to the line ?
                if (Math.Abs(dist) < Model.modelParam.snapValue)
                {
                  // Raw lines and contour lines are recorded differently. Contour hits carry code
                  // 7 and the index of the owning contour.
                  switch (Model.objED[count].elemUse)
                  {
                    case elementUse.RAWDATA:
                      pushZeiger(mouse, 2, 0, 0, count, 1, 0, 0, 0, 2, 0, 0);
                      break;
                    case elementUse.CONTOURDATA:
                      // Maps the objED index to the index of the contour that contains it.
                      int contourIdx = Contour.elemIdxToContourIdx(count);
                      pushZeiger(mouse, 7, contourIdx, 0, count, 1, 0, 0, 0, 2, 0, 7);
                      break;
                  }
                  return true;
                }
              }
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Hit-tests POLYGON, POLYLINE and QUAD_STRIP elements segment by segment, using the same
    /// rectangle-then-distance test as Scan_ElementsForLines.
    /// </summary>
    private bool Scan_ElementsForPolygons(Point mouse)
    {
      int count, F, C, i;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      PointPair pLine = new PointPair();
      ext3D scanpunkt;

      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;
      double dist;

      for (count = 1; count < Model.objED.Count; count++)
      {
        C = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
              (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.POLYGON:
              case elementType.POLYLINE:
              case elementType.QUAD_STRIP:

                // Segment i joins pData[C + i] and pData[C + i + 1]. For elemLength 4, segments 0,
                // 1 and 2 are tested. No segment from the last point back to the first is tested,
                // and an elemLength below 2 tests nothing.
                for (F = Model.objED[count].elemLength, i = 0; i < (F - 1); i++)
                {
                  switch (theViewData.viewType)
                  {
                    case viewDirection.FRONT_VIEW:
                      pLine.pt1.x = (int)(x0 + zf * Model.pData[C + i].x);
                      pLine.pt1.y = height - (int)(y0 + zf * Model.pData[C + i].y);
                      pLine.pt2.x = (int)(x0 + zf * Model.pData[C + i + 1].x);
                      pLine.pt2.y = height - (int)(y0 + zf * Model.pData[C + i + 1].y);
                      break;

                    case viewDirection.SIDE_VIEW_LEFT:
                      return false;
                    case viewDirection.TOP_VIEW:
                      return false;
                    case viewDirection.PERSPECTIVE_ISOMETRIC:
                      break;
                  }

                  if (Point_in_Rect_Scanner(scanpunkt, pLine))
                  {
                    dist = Model.calc2D.Distance_Point_Line_2D(scanpunkt, pLine);
                    if (Math.Abs(dist) < Model.modelParam.snapValue)
                    {
                      // Unlike the other element scans, the fifth argument is the zero-based
                      // segment index i rather than 1. The tenth argument carries the element
                      // type.
                      pushZeiger(mouse, 2, 0, 0, count, i, 0, 0, 0,
                                         (int)Model.objED[count].elemType, 0, 0);
                      return true;
                    }
                  }
                }
                break;
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Hit-tests ARC and ARC2 elements. The mouse must lie on the ring of the arc's radius and
    /// within the angular sweep from the start point to the end point.
    /// </summary>
    private bool Scan_ElementsForArcs(Point mouse)
    {
      int count, P;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      PointPair line = new PointPair();
      ext3D scanpunkt;

      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;
      double lx, ly, rx, ry, cx, cy, lDist, maxDist;
      double testVec, beginVec, endVec;
      lx = ly = rx = ry = cx = cy = 0.0;
      lDist = maxDist = 0.0;

      for (count = 1; count < Model.objED.Count; count++)
      {
        P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
              (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.ARC:
              case elementType.ARC2:
                {
                  switch (theViewData.viewType)
                  {
                    case viewDirection.FRONT_VIEW:
                      // pData[P] is used as the center, P + 1 as the start point and P + 2 as the
                      // end point. So lx/ly hold the center and cx/cy hold the end, despite the
                      // letters.
                      lx = (int)(x0 + zf * Model.pData[P].x);
                      ly = height - (int)(y0 + zf * Model.pData[P].y);
                      rx = (int)(x0 + zf * Model.pData[P + 1].x);
                      ry = height - (int)(y0 + zf * Model.pData[P + 1].y);
                      cx = (int)(x0 + zf * Model.pData[P + 2].x);
                      cy = height - (int)(y0 + zf * Model.pData[P + 2].y);
                      break;

                    case viewDirection.SIDE_VIEW_LEFT:
                      return false;
                    case viewDirection.TOP_VIEW:
                      return false;
                    case viewDirection.PERSPECTIVE_ISOMETRIC:
                      break;
                  }
                  line.pt1.x = lx;
                  line.pt1.y = ly;
                  line.pt2.x = rx;
                  line.pt2.y = ry;
                  // The radius is taken from the center to the start point only. The end point's
                  // distance is used just for its angle.
                  maxDist = Model.calc3D.Distance_Point_Point(line.pt1, line.pt2);
                  lDist = Model.calc3D.Distance_Point_Point(line.pt1, scanpunkt);

                  // Ring test: the mouse's distance from the center must be within snapValue of
                  // the radius.
                  if (Math.Abs(maxDist - lDist) < Model.modelParam.snapValue)
                  {
                    // Atan2 is negated because screen y grows downward, so angles increase
                    // counterclockwise as seen on screen. The results lie in the range -π to π.
                    beginVec = -Math.Atan2(ry - ly, rx - lx);
                    endVec = -Math.Atan2(cy - ly, cx - lx);
                    testVec = -Math.Atan2(scanpunkt.y - ly, scanpunkt.x - lx);
                    // Unwraps the angles so the sweep runs from beginVec upward. For example,
                    // begin 2.967 and end -2.967 give end 3.316, and a mouse angle of 3.142 then
                    // falls inside.
                    if (endVec < beginVec) { endVec += 2.0 * Math.PI; }
                    if (testVec < beginVec) { testVec += 2.0 * Math.PI; }
                    // Inclusive bounds, so a mouse exactly on the start or end angle counts as on
                    // the arc.
                    if ((testVec >= beginVec) && (testVec <= endVec))
                    {
                      switch (Model.objED[count].elemUse)
                      {
                        case elementUse.RAWDATA:
                          pushZeiger(mouse, 2, 0, 0, count, 1, 0, 0, 0,
                                             (int)Model.objED[count].elemType, 0, 0);
                          break;
                        case elementUse.CONTOURDATA:
                          int contourIdx = Contour.elemIdxToContourIdx(count);
                          pushZeiger(mouse, 7, contourIdx, 0, count, 1, 0, 0, 0,
                                             (int)Model.objED[count].elemType, 0, 7);
                          break;
                      }
                      return true;
                    }
                  }
                  break;
                }
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Hit-tests CIRCLE elements by the distance of the mouse from the circle's outline, not by
    /// whether it lies inside the circle.
    /// </summary>
    private bool Scan_ElementsForCircles(Point mouse)
    {
      int count, P;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      PointPair line = new PointPair();
      ext3D scanpunkt;

      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;
      double lx, ly, test, maxDist;
      lx = ly = 0.0;

      for (count = 1; count < Model.objED.Count; count++)
      {
        P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
              (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.CIRCLE:

                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    lx = (int)(x0 + zf * Model.pData[P].x);
                    ly = height - (int)(y0 + zf * Model.pData[P].y);
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                line.pt1.x = lx;
                line.pt1.y = ly;
                // The radius is read from pData[P + 2].x and scaled by zoom only, with no offset,
                // since it is a length rather than a position.
                maxDist = zf * Model.pData[P + 2].x;
                test = Model.calc3D.Distance_Point_Point(line.pt1, scanpunkt);

                // Worked example: a radius of 10 at zoom 2 gives 20 pixels. A mouse 22 pixels from
                // the center with snapValue 5 gives |20 - 22| = 2, which is a hit.
                if (Math.Abs(maxDist - test) < Model.modelParam.snapValue)
                {
                  switch (Model.objED[count].elemUse)
                  {
                    case elementUse.RAWDATA:
                      pushZeiger(mouse, 2, 0, 0, count, 1, 0, 0, 0,
                                           (int)Model.objED[count].elemType, 0, 0);
                      break;
                    case elementUse.CONTOURDATA:
                      int contourIdx = Contour.elemIdxToContourIdx(count);
                      pushZeiger(mouse, 7, contourIdx, 0, count, 1, 0, 0, 0,
                                           (int)Model.objED[count].elemType, 0, 0);
                      break;
                  }
                  return true;
                }
                break;
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Snaps to the endpoints of raw LINE, ARC and ARC2 elements. It reports the first endpoint
    /// found within snapValue, by element index.
    /// </summary>
    private bool Scan_ElementsForEndPt(Point mouse)
    {
      int count;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      int mx = mouse.X;
      int my = mouse.Y;
      double d, d2, lx, ly, rx, ry;
      // Both distances start above the snap radius, so view types that compute nothing give no
      // hit.
      d = d2 = Model.modelParam.snapValue + 1;
      lx = ly = rx = ry = 0.0;

      for (count = 1; count < Model.objED.Count; count++)
      {
        int P = Model.objED[count].pDataIdx;
        if ((Model.objED[count].inUse == true) && (Model.objED[count].elemUse == elementUse.RAWDATA))
        {
          switch (Model.objED[count].elemType)
          {
            case elementType.LINE:
              {
                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    lx = (int)(x0 + zf * Model.pData[P].x);
                    ly = height - (int)(y0 + zf * Model.pData[P].y);
                    rx = (int)(x0 + zf * Model.pData[P + 1].x);
                    ry = height - (int)(y0 + zf * Model.pData[P + 1].y);
                    // d is checked before d2, so when both ends of a short line are within snap,
                    // the start point is reported.
                    d = Math.Sqrt((mx - lx) * (mx - lx) + (my - ly) * (my - ly));
                    d2 = Math.Sqrt((mx - rx) * (mx - rx) + (my - ry) * (my - ry));
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                if (Math.Abs(d) < Model.modelParam.snapValue)
                {
                  if (Model.objED[count].elemUse == elementUse.RAWDATA)
                  {
                    // The fifth argument is the point number: 1 or 2 for a line's ends, and 2 or 3
                    // for an arc's ends. This matches the pData offset plus one.
                    pushZeiger(mouse, 12, 0, 0, count, 1, 0, 0, 0, 2, 1, 0);
                  }
                  return true;
                }
                if (Math.Abs(d2) < Model.modelParam.snapValue)
                {
                  if (Model.objED[count].elemUse == elementUse.RAWDATA)
                  {
                    pushZeiger(mouse, 12, 0, 0, count, 2, 0, 0, 0, 2, 1, 0);
                  }
                  return true;
                }
              }
              break;
          }
          // A second, independent switch. A LINE element matches only the first, and an ARC or
          // ARC2 element only this one.
          switch (Model.objED[count].elemType)
          {
            case elementType.ARC:
            case elementType.ARC2:
              {
                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    // An arc's endpoints are pData[P + 1] and pData[P + 2]. Its center at pData[P]
                    // is handled by Scan_ElementsForCenters.
                    lx = (int)(x0 + zf * Model.pData[P + 1].x);
                    ly = height - (int)(y0 + zf * Model.pData[P + 1].y);
                    rx = (int)(x0 + zf * Model.pData[P + 2].x);
                    ry = height - (int)(y0 + zf * Model.pData[P + 2].y);
                    d = Math.Sqrt((mx - lx) * (mx - lx) + (my - ly) * (my - ly));
                    d2 = Math.Sqrt((mx - rx) * (mx - rx) + (my - ry) * (my - ry));
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                if (Math.Abs(d) < Model.modelParam.snapValue)
                {
                  if (Model.objED[count].elemUse == elementUse.RAWDATA)
                  {
                    pushZeiger(mouse, 12, 0, 0, count, 2, 0, 0, 0, 3, 1, 0);
                  }
                  return true;
                }
                if (Math.Abs(d2) < Model.modelParam.snapValue)
                {
                  if (Model.objED[count].elemUse == elementUse.RAWDATA)
                  {
                    pushZeiger(mouse, 12, 0, 0, count, 3, 0, 0, 0, 3, 1, 0);
                  }
                  return true;
                }
              }
              break;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Snaps to the center, pData[P], of raw ARC, ARC2 and CIRCLE elements, returning on the first
    /// center within snapValue.
    /// </summary>
    private bool Scan_ElementsForCenters(Point mouse)
    {
      int count;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      int mx = mouse.X;
      int my = mouse.Y;
      double d = Model.modelParam.snapValue + 1;
      double cx, cy;
      cx = cy = 0.0;
      for (count = 1; count < Model.objED.Count; count++)
      {
        int P = Model.objED[count].pDataIdx;
        if ((Model.objED[count].inUse == true) && (Model.objED[count].elemUse == elementUse.RAWDATA))
        {
          switch (Model.objED[count].elemType)
          {
            case elementType.ARC:
            case elementType.CIRCLE:
            case elementType.ARC2:
              {
                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    cx = (int)(x0 + zf * Model.pData[P].x);
                    cy = height - (int)(y0 + zf * Model.pData[P].y);
                    d = Math.Sqrt((mx - cx) * (mx - cx) + (my - cy) * (my - cy));
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                if (Math.Abs(d) < Model.modelParam.snapValue)
                {
                  if (Model.objED[count].elemUse == elementUse.RAWDATA)
                  {
                    // Passes the element type and code 3, so center hits are distinguishable from
                    // endpoint and midpoint hits that use the same code 12.
                    pushZeiger(mouse, 12, 0, 0, count, 1, 0, 0, 0,
                                       (int)Model.objED[count].elemType, 3, 0);
                  }
                  return true;
                }
              }
              break;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Looks for a point where the outlines of two or more raw circles meet near the mouse. It uses
    /// the same ring test as Scan_ElementsForCircles but keeps scanning after each hit.
    /// </summary>
    private bool Scan_ElementsForCrossPt(Point mouse)
    {
      int count, P;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      PointPair line = new PointPair();
      ext3D scanpunkt;

      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;
      double lx, ly, test, maxDist;
      lx = ly = 0.0;
      // Counts circles whose outline is within snapValue of the mouse. Every such circle is also
      // pushed.
      int count2 = 0;
      for (count = 1; count < Model.objED.Count; count++)
      {
        P = Model.objED[count].pDataIdx;
        if (Model.objED[count].inUse == true)
        {
          if ((Model.objED[count].elemUse == elementUse.RAWDATA) ||
              (Model.objED[count].elemUse == elementUse.CONTOURDATA))
          {
            switch (Model.objED[count].elemType)
            {
              case elementType.CIRCLE:

                switch (theViewData.viewType)
                {
                  case viewDirection.FRONT_VIEW:
                    lx = (int)(x0 + zf * Model.pData[P].x);
                    ly = height - (int)(y0 + zf * Model.pData[P].y);
                    break;

                  case viewDirection.SIDE_VIEW_LEFT:
                    return false;
                  case viewDirection.TOP_VIEW:
                    return false;
                  case viewDirection.PERSPECTIVE_ISOMETRIC:
                    break;
                }
                line.pt1.x = lx;
                line.pt1.y = ly;
                maxDist = zf * Model.pData[P + 2].x;
                test = Model.calc3D.Distance_Point_Point(line.pt1, scanpunkt);

                if (Math.Abs(maxDist - test) < Model.modelParam.snapValue)
                {
                  // Only RAW circles are pushed and counted. Contour circles pass the outer filter
                  // but match no case here.
                  switch (Model.objED[count].elemUse)
                  {
                    case elementUse.RAWDATA:
                      pushZeiger(mouse, 2, 0, 0, count, 1, 0, 0, 0,
                                           (int)Model.objED[count].elemType, 0, 0);
                      count2++;
                      break;
                  }

                }
                break;
            }
          }
        }
      }
      // Returns true only for two or more circles. With exactly one, its pushed entry remains and
      // false is returned, so Scanner goes on to the next scan in its order.
      if (count2 > 1) { return true; }
      return false;
    }
    /// <summary>
    /// Hit-tests the cell edges of raw quadrilateral grids in objGD. It returns on the first edge
    /// within snapValue of the mouse.
    /// </summary>
    private bool Scan_GridsForLines(Point mouse)
    {
      int count, I, J, C;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double zf = theViewData.scale * Model.ppi / Model.inch;
      int height = this.Bounds.Height;
      ext3D pt1, pt2;
      PointPair grdLine = new PointPair();
      ext3D scanpunkt;
      double dist, lx, ly, rx, ry;
      lx = ly = rx = ry = 0.0;

      scanpunkt.x = mouse.X;
      scanpunkt.y = mouse.Y;
      scanpunkt.z = 0.0;
      scanpunkt.inUse = true;

      height = this.Bounds.Height;

      for (count = 1; count < Model.objGD.Count; count++)
      {
        if ((Model.objGD[count].inUse == true) && (Model.objGD[count].gridUse == elementUse.RAWDATA))
        {
          if ((Model.objGD[count].grdType == gridType.QUADRILATERAL_GRID_TYPE1) ||
              (Model.objGD[count].grdType == gridType.QUADRILATERAL_GRID_TYPE2))
          {
            double x0g, y0g;
            x0g = theViewData.x0;
            y0g = theViewData.y0;
            int indx = count;

            {
              // Cells run over (ny - 1) by (nx - 1). For example, nx = 3 and ny = 2 give 2 cells
              // and 8 edge tests. Interior edges shared by two cells are tested twice.
              for (J = 0; J < (Model.objGD[indx].ny - 1); J++)
              {
                for (I = 0; I < (Model.objGD[indx].nx - 1); I++)
                {
                  for (C = 0; C < 4; C++)
                  {
                    // Walks the four edges around cell (J, I): (J,I) to (J+1,I) to (J+1,I+1) to
                    // (J,I+1) and back to (J,I).
                    switch (C)
                    {
                      case 0:
                        pt1 = Model.objGD[indx].pt[J + 0, I + 0];
                        pt2 = Model.objGD[indx].pt[J + 1, I + 0];
                        break;
                      case 1:
                        pt1 = Model.objGD[indx].pt[J + 1, I + 0];
                        pt2 = Model.objGD[indx].pt[J + 1, I + 1];
                        break;
                      case 2:
                        pt1 = Model.objGD[indx].pt[J + 1, I + 1];
                        pt2 = Model.objGD[indx].pt[J + 0, I + 1];
                        break;
                      default:
                        pt1 = Model.objGD[indx].pt[J + 0, I + 1];
                        pt2 = Model.objGD[indx].pt[J + 0, I + 0];
                        break;
                    }
                    switch (theViewData.viewType)
                    {
                      case viewDirection.FRONT_VIEW:
                        // Grid points are rounded through float rather than truncated to int as in
                        // the element scans.
                        lx = (float)(x0g + zf * pt1.x);
                        ly = (float)(height - (y0g + zf * pt1.y));
                        rx = (float)(x0g + zf * pt2.x);
                        ry = (float)(height - (y0g + zf * pt2.y));
                        break;

                      case viewDirection.SIDE_VIEW_LEFT:
                        return false;
                      case viewDirection.TOP_VIEW:
                        return false;
                      case viewDirection.PERSPECTIVE_ISOMETRIC:
                        break;
                    }

                    grdLine.pt1.x = lx;
                    grdLine.pt1.y = ly;
                    grdLine.pt2.x = rx;
                    grdLine.pt2.y = ry;

                    // is scanpoint inside good neighborhood of rectangle
                    if (Point_in_Rect_Scanner(scanpunkt, grdLine))
                    {
                      dist = Model.calc2D.Distance_Point_Line_2D(scanpunkt, grdLine);

                      // if inside, is it close to the line ?
                      if (Math.Abs(dist) < Model.modelParam.snapValue)
                      {
                        // Records the grid index and its grid type. Only the grid is identified,
                        // not which cell or edge was hit.
                        pushZeiger(mouse, 5, count, 0, 0, 0, (int)Model.objGD[count].grdType, 0, 0, 0, 0, 6);
                        return true;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Hit-tests FIXPOINT entries in objF against their base point bPt. Unlike the element scans,
    /// it also handles the left side and top views.
    /// </summary>
    private bool Scan_Fixpoints(Point mouse)
    {
      int count, height;
      double x0 = theViewData.x0;
      double y0 = theViewData.y0;
      double z0 = theViewData.z0;
      double zoomfactor = theViewData.scale * Model.ppi / Model.inch;

      height = this.Bounds.Height;
      double ptx, pty, ptz;
      double test = Model.modelParam.snapValue + 1;

      for (count = 1; count < Model.objF.Count; count++)
      {
        if (Model.objF[count].inUse == true)
        {
          if (Model.objF[count].fType == fixpointType.FIXPOINT)
          {
            // The side view puts z on the screen x axis. The top view puts z on the screen y axis
            // with no height flip, so larger z appears lower on screen.
            switch (theViewData.viewType)
            {
              case viewDirection.FRONT_VIEW:
                ptx = (int)(x0 + zoomfactor * Model.objF[count].bPt.x);
                pty = height - ((int)(y0 + zoomfactor * Model.objF[count].bPt.y));
                test = Math.Sqrt((mouse.X - ptx) * (mouse.X - ptx) + (mouse.Y - pty) * (mouse.Y - pty));
                break;
              case viewDirection.SIDE_VIEW_LEFT:
                ptz = (int)(z0 + zoomfactor * Model.objF[count].bPt.z);
                pty = height - ((int)(y0 + zoomfactor * Model.objF[count].bPt.y));
                test = Math.Sqrt((mouse.X - ptz) * (mouse.X - ptz) + (mouse.Y - pty) * (mouse.Y - pty));
                break;
              case viewDirection.TOP_VIEW:
                ptx = (int)(x0 + zoomfactor * Model.objF[count].bPt.x);
                ptz = (int)(z0 + zoomfactor * Model.objF[count].bPt.z);
                test = Math.Sqrt((mouse.X - ptx) * (mouse.X - ptx) + (mouse.Y - ptz) * (mouse.Y - ptz));
                break;
              // These views set no distance. The view type is fixed for the whole call and test
              // starts above snapValue, so they never report a hit.
              case viewDirection.BOTTOM_VIEW: break;
              case viewDirection.PERSPECTIVE_VIEWPOINT: break;
              case viewDirection.PERSPECTIVE_ISOMETRIC: break;
            }
            if (Math.Abs(test) < Model.modelParam.snapValue)
            {
              // Records the fixpoint index count, with code 3 in both the second and last
              // positions.
              pushZeiger(mouse, 3, count, 0, 0, 1, 0, 0, 0, 0, 0, 3);
              return true;
            }
          }
        }
      }
      return false;
    }
  }
}
