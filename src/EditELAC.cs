using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace sonar
{
	public class EditELAC : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox fld_textBox2;
		private System.Windows.Forms.Button btn_draw_PG;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btn_draw_LA;
		private System.Windows.Forms.Button btn_zoomPlus;
		private System.Windows.Forms.Button btn_zoomMinus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox fld_oNr;
		private System.Windows.Forms.TextBox fld_cNr;
		private System.Windows.Forms.TextBox fld_eNr;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox fld_eType;
		private System.Windows.Forms.TextBox fld_cx;
		private System.Windows.Forms.TextBox fld_cy;
		private System.Windows.Forms.TextBox fld_cy_new;
		private System.Windows.Forms.TextBox fld_cx_new;
		private System.Windows.Forms.Label txt_xn;
		private System.Windows.Forms.Label txt_xs;
		private System.Windows.Forms.Label txt_yn;
		private System.Windows.Forms.Label txt_ys;
		private System.Windows.Forms.Button btn_selectNextElem;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox fld_a1;
		private System.Windows.Forms.TextBox fld_a1_new;
		private System.Windows.Forms.Label txt_angs;
		private System.Windows.Forms.Label txt_angn;
		private System.Windows.Forms.TextBox fld_r_new;
		private System.Windows.Forms.TextBox fld_r;
		private System.Windows.Forms.TextBox fld_y1_new;
		private System.Windows.Forms.TextBox fld_x1_new;
		private System.Windows.Forms.TextBox fld_y1;
		private System.Windows.Forms.TextBox fld_x1;
		private System.Windows.Forms.TextBox fld_y2_new;
		private System.Windows.Forms.TextBox fld_x2_new;
		private System.Windows.Forms.TextBox fld_y2;
		private System.Windows.Forms.TextBox fld_x2;
		private System.Windows.Forms.TextBox fld_a2_new;
		private System.Windows.Forms.TextBox fld_a2;
		
		private System.Windows.Forms.TextBox fld_oName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btn_StoreNewValues;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btn_ResetValues;
		private CheckBox checkBox_update;
		private Label label6;
		private Label label7;
		private GroupBox groupBox4;
		private GroupBox groupBox5;
		private GroupBox groupBox6;
		private Label label12;
		private CheckBox checkBox_autoMass;
		private CheckBox checkBox_autoCOM;
		private CheckBox checkBox_autoMOI;
		private TextBox fld_Mass;
		private TextBox fld_COMy;
		private TextBox fld_COMx;
		private Label label19;
		private TextBox fld_MOIz;
		private Label label20;
		private Label label22;
		private Label label23;
		private RadioButton radio_COMselected;
		private RadioButton radio_COMorigin;
		private RadioButton radio_MOIselected;
		private RadioButton radio_MOIcenter;
		private Label txt_comY;
		private Label txt_comX;
		private Label txt_moi;
		private Label txt_mass;
		private Label label27;
		private Label label28;
		private ComboBox cbo_UnitSystem;
		private Label label29;
		
		/// <summary>
		/// Index in Model.objM of the object being edited. It is static, so every open instance of
		/// this dialog shares it.
		/// </summary>
		private static int microbeNr;
		/// <summary>
		/// Index in Model.objM of the working copy, set in Load to the last list entry right after
		/// copy(true). It is also static.
		/// </summary>
		private static int microbeCopyNr;
		/// <summary>
		/// Unit system shown in the dialog, equal to cbo_UnitSystem's index (0, 1 or 2). It is
		/// paired with Model.calcSystem in every SysFactor call.
		/// </summary>
		private int dlgUnitSystem;
		/// <summary>
		/// 1 draws the line/arc elements, 2 draws the polygon representation. doDraw, the mouse
		/// handlers and setupFields branch on it.
		/// </summary>
		private int mode;
		
		/// <summary>
		/// World-to-screen mapping: x0/y0 are pixel offsets and fac is pixels per world unit. fac
		/// == 0.0 means "not fitted yet", and the next doDraw computes all three.
		/// </summary>
		private double x0;
		private double y0;
		private double fac;
		/// <summary>
		/// x0/y0 and the mouse position captured on mouse down. A pan drag adds the mouse offset to
		/// these values, so the view does not drift between move events.
		/// </summary>
		private double x0Start;
		private double y0Start;
		private Point mouse;
		private Point mouseStart;
		
		/// <summary>
		/// Element under the mouse as found by Scanner: contour index, element index and which
		/// point of the element (0, 1 or 2). -1 means nothing is under the mouse.
		/// </summary>
		private int zeiger_cIdx;
		private int zeiger_eIdx;
		private int zeiger_pIdx;

		/// <summary>
		/// Hover result of the previous mouse move, so the view is redrawn only when the hovered
		/// element changes.
		/// </summary>
		private int last_zeiger_eIdx;
		
		/// <summary>
		/// Selected element of the copy. -1 means nothing has been selected yet; clicking empty
		/// space or ticking an auto box sets 0. DrawElementGroup2_2D and DrawElementInterfaces2
		/// draw this element in magenta.
		/// </summary>
		private int sel_cIdx;
		private int sel_eIdx;
		private int sel_pIdx;
		
		/// <summary>
		/// Element chosen as reference point for the center of mass and the moment of inertia. -1
		/// means the origin or the center of mass is the reference; the radio handlers show values
		/// relative to it.
		/// </summary>
		private int COM_cIdx, COM_eIdx, COM_pIdx;
		private int MOI_cIdx, MOI_eIdx, MOI_pIdx;

		/// <summary>
		/// Mirrors checkBox_update; when true, Store New Values rebuilds the text listing after
		/// each store.
		/// </summary>
		private bool alwaysUpdateList;
		/// <summary>
		/// True while setupFields runs; cbo_UnitSystem_SelectedIndexChanged checks it.
		/// </summary>
		private bool setupAllVar_active;

		/// <summary>
		/// Replaced in Load by Model.unitSystem_model_Text.
		/// </summary>
		private string[] unitsystem = new string[3];
		
		/// <summary>
		/// Starts with no hover, no selection and no reference point (all indices -1), line/arc
		/// drawing mode, and fac 0 so the first draw fits the object into the picture box.
		/// Model.activeOperation is reset because the mouse handlers read it.
		/// </summary>
		public EditELAC(int nr)
		{
			InitializeComponent();
			
			microbeNr = nr;
			fac = 0.0;
			Model.activeOperation = activeEditOperation.NO_OPERATION;
			mode = 1;
			
			zeiger_cIdx = -1;
			zeiger_eIdx = -1;
			zeiger_pIdx = -1;
			
			last_zeiger_eIdx = -1;
			
			sel_cIdx = -1;
			sel_eIdx = -1;
			sel_pIdx = -1;
			
			COM_cIdx = -1;
			COM_eIdx =  -1;
			COM_pIdx =  -1;
			
			MOI_cIdx = -1;
			MOI_eIdx =  -1;
			MOI_pIdx =  -1;
			
			dlgUnitSystem = 1;
			alwaysUpdateList = false;
		}
		
		// 03104
		
		void EditELAC_Load(object sender, EventArgs e)
		{
			// The combo index is taken from the user preference; changing SelectedIndex here
			// raises cbo_UnitSystem_SelectedIndexChanged if the index differs.
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			
			// 03105
			
			Model.objM[0].FlushCopy();
			
			// 03106
			
			Model.objM[microbeNr].copy(true);
			// copy(true) appends the copy at the end of objM, so Count-1 is its index. From here
			// on, geometry edits go to this index and microbeNr stays untouched until OK.
			microbeCopyNr = Model.objM.Count-1;
			
			// 03107
			
			checkBox_autoMass.Checked = true;
			// Ticking the auto boxes can raise their CheckedChanged handlers, which read
			// microbeCopyNr, so these lines must come after the copy. The boxes are then disabled,
			// so mass, center of mass and moment of inertia stay computed.
			checkBox_autoMOI.Checked = true;
			checkBox_autoCOM.Checked = true;
			
			checkBox_autoMass.Enabled = false;
			checkBox_autoMOI.Enabled  = false;
			checkBox_autoCOM.Enabled  = false;
	
			fld_COMx.Text = "";
			fld_COMy.Text = "";
			fld_MOIz.Text = "";
			fld_Mass.Text = "";
			
			fld_COMx.Enabled = true;
			fld_COMy.Enabled = true;
			fld_MOIz.Enabled = true;
			fld_Mass.Enabled = true;
			
			// The property fields are enabled but read-only, so they show values that cannot be
			// typed over.
			fld_COMx.ReadOnly = true;
			fld_COMy.ReadOnly = true;
			fld_MOIz.ReadOnly = true;
			fld_Mass.ReadOnly = true;
			
			// Checking radio_COMorigin raises radio_COMorigin_CheckedChanged; with COM_eIdx still
			// -1, that handler just keeps the origin option checked.
			radio_COMorigin.Checked = true;
			radio_COMselected.Checked = false;
			
			radio_MOIcenter.Checked = true;
			radio_MOIselected.Checked = false;
		}
		
		// 03108
		
		void EditELAC_Shown(object sender, EventArgs e)
		{
			// The form is repainted before doDraw because doDraw paints straight onto the picture
			// box through CreateGraphics. Drawing before the repaint would be wiped by the pending
			// paint.
			this.Invalidate(true);
			this.Update();
			doDraw(mode);          // 03120
			
			doList(microbeCopyNr); // 03121
			doCalcPhysicalProperties();
			
			// 031450
			fld_textBox2.Select( 0, 0);
			// Puts the caret at the start so the listing shows its first lines.
			fld_textBox2.ScrollToCaret();
		}
		
		// 03105
		
		void btn_draw_LA_Click(object sender,EventArgs e)
		{
			// Switches to line/arc drawing and redraws at once with the current pan and zoom.
			mode = 1;
			this.Invalidate(true);
			this.Update();
			doDraw(mode);          // 03120
			
		}
		
		// 03106
		
		void btn_draw_PG_Click(object sender,EventArgs e)
		{
			// Switches to polygon drawing; doDraw then draws the polygon outline and points of
			// each contour that has polygon data.
			mode = 2;
			this.Invalidate(true);
			this.Update();
			doDraw(mode);          // 03120
		}
		
		// 03120
		
		void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// Redraws through doDraw, which draws with its own Graphics from CreateGraphics
			// instead of e.Graphics.
			doDraw(mode);
		}
		
		// 03121
		void doList(int oNr)
		{
		
			int idx, eIdx, cIdx;
			int p0, p1;
			ext3D pt0, pt1, pt2;
			bool done;
			string s;
			
			// The listing is rebuilt from scratch on each call.
			fld_textBox2.Text = "";
			
			// Only the first contour of object oNr is listed: the loop follows its element chain
			// until index 0 or an element whose type is not LINE, ARC or ARC2.
			cIdx = Model.objM[oNr].primData.contourDataIdx;
			eIdx = Model.objCD[cIdx].elemDataIdx;
			idx = eIdx;
			
			// 03122
			
			done = false;
			while (idx > 0 && !done)
			{
				switch(Model.objED[idx].elemType)
				{
					case elementType.LINE:
						{
							p0 = Model.objED[idx].pDataIdx;
							p1 = p0+1;
							pt0 = Model.pData[p0];
							pt1 = Model.pData[p1];
							
							fld_textBox2.AppendText("LINE\n");
							s = pt0.x.ToString();
							// Each coordinate is padded with ten spaces and cut to ten characters,
							// giving fixed-width columns: "1.5" becomes "1.5" plus seven spaces,
							// and "0.123456789012" becomes "0.12345678".
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s);
							fld_textBox2.AppendText(", ");
							s = pt0.y.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText("\n"+"");
							s = pt1.x.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText(", ");
							s = pt1.y.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s);
							fld_textBox2.AppendText("\n"+"");
						}
						break;
					case elementType.ARC:
					case elementType.ARC2:
						{
							// Arc elements hold three consecutive points: center, start point and
							// end point.
							p0 = Model.objED[idx].pDataIdx;
							p1 = p0+1;
							pt0 = Model.pData[p0];
							pt1 = Model.pData[p1];
							pt2 = Model.pData[p1+1];
							
							fld_textBox2.AppendText("ARC\n");
							
							s = pt0.x.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s);
							fld_textBox2.AppendText(", ");
							s = pt0.y.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText("\n"+"");
							
							s = pt1.x.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText(", ");
							s = pt1.y.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText("\n"+"");
							
							s = pt2.x.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s); 
							fld_textBox2.AppendText(", ");
							s = pt2.y.ToString();
							s += "          "; s = s.Substring(0,10); 
							fld_textBox2.AppendText(s);
							fld_textBox2.AppendText("\n");
						}
						break;
					default:
						// Any other element type stops the listing after idx has been advanced
						// once more.
						done = true;
						break;
				}
				
				idx = Model.objED[idx].nextElemIdx;
			}
		}
		
		// 03122
		
		void doDraw(int mode)
		{
			int q;
			int k, cd, pd, pgd;
			double dx, dy;
			int maxHeight, maxWidth;
			ext3D min, max;
			
			Graphics g;
			g = pictureBox1.CreateGraphics();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Two passes over the same mapping: q == 1 draws the base object with alpha 96, q == 2
			// draws the copy opaque, so edits show against the unchanged outline.
			for(q=1; q<=2; q++)
			{
				if(q==1)
					k = Model.objM[microbeNr].primData.contourDataIdx;
				else
					k = Model.objM[microbeCopyNr].primData.contourDataIdx;
				
				cd = Model.objCD[k].elemDataIdx;
				pgd = Model.objCD[k].polygonDataIdx;
				pd = Model.objED[pgd].pDataIdx; 
				
				Color gray, colorLines, colorPoints, colorPolyline;
				
				// 03123
				
				Rectangle clipRect = pictureBox1.Bounds;
				
				// Fit on first draw: fac is the smaller of width/dx and height/dy of the bounding
				// box. Example: a 10 by 5 box in the 347 by 320 picture box gives fac1 = 34.7 and
				// fac2 = 64, so fac = 34.7. The offsets put min.x at 10% of dx from the left edge
				// (34.7 px when min.x = 0) and max.y at 10% of dy below the top (17.35 px), since
				// screen y = -(y0 + fac*max.y) = fac*0.1*dy.
				if(fac==0.0)
				{
					Model.objED[cd].EnclosedRect_elemGroup(out min, out max);
					dx = 1.0*Math.Abs(max.x-min.x);
					dy = 1.0*Math.Abs(max.y-min.y);
					
					maxWidth  = pictureBox1.Size.Width;
					maxHeight = pictureBox1.Size.Height;
					
					double fac1, fac2;
					fac1 = maxWidth/dx;
					fac2 = maxHeight/dy;
					
					if(fac1<fac2)
						fac = fac1;
					else
						fac = fac2;
					
					fac = fac*1.0;
					
					x0 = -fac*(min.x)+fac*0.1*dx;
					y0 = -fac*(max.y)-fac*0.1*dy;
				}
				
				// 03125
				
				gray = Color.FromArgb(255, 200, 200, 200);
				// Axes are drawn on each pass before the contours.
				DrawAxis(g, clipRect, x0, y0, fac, gray);
				
				// 03124
				
				while(k > 0)
				{
					// Mode 2 draws each contour's polygon element in blue, first as lines and then
					// as point markers; pgd > 0 skips contours without polygon data.
					if(mode==2 && pgd > 0)
					{
						colorPolyline = Color.FromArgb(255, 0, 0, 255);
						DrawPolygonContour2(g, pgd, clipRect, x0, y0, fac, colorPolyline);
						
						colorPoints = Color.FromArgb(255, 0, 0, 255);
						DrawPolygonPoints2(g, pgd, clipRect, x0, y0, fac, colorPoints);
					}
					
					// 031252
					
					if(mode==1)
					{
						// The base object (q == 1) uses alpha 96 and the copy (q == 2) full alpha,
						// both in blue, with the selected element in magenta.
						if(q==1)
						{
							colorLines = Color.FromArgb( 96, 0, 0, 255);
							DrawElementGroup2_2D(g, k, clipRect, x0, y0, fac, colorLines);
							
							colorLines = Color.FromArgb( 96, 0, 0, 255);
							DrawElementInterfaces2(g, k, clipRect, x0, y0, fac, colorLines);
						}
						else if(q==2)
						{
							colorLines = Color.FromArgb( 255, 0, 0, 255);
							DrawElementGroup2_2D(g, k, clipRect, x0, y0, fac, colorLines);
							
							colorLines = Color.FromArgb( 255, 0, 0, 255);
							DrawElementInterfaces2(g, k, clipRect, x0, y0, fac, colorLines);
						}
					}
					
					// 03124
					
					k = Model.objCD[k].nextContour;
					// Two steps along nextContour: the partner contour of each pair is skipped,
					// and the loop ends when either step reaches 0.
					if(k!=0)
						k = Model.objCD[k].nextContour;
					
					// The polygon index follows the new contour; when k is 0 the loop ends and pgd
					// is not read again.
					if(k!=0)
						pgd = Model.objCD[k].polygonDataIdx;
				}
			}
			
			// Graphics from CreateGraphics is disposed here, after both passes.
			g.Dispose();
		}

		/// <summary>
		/// Draws dashed x and y axes through the world origin. Each axis runs from -(width/fac) to
		/// +(width/fac) world units, which maps to ±width pixels around x0/y0, so the axis crosses
		/// the whole box wherever the origin has been panned to inside it.
		/// </summary>
		void DrawAxis(Graphics g, Rectangle clipRect, double x0, double y0, double fac, Color color)
		{
			double x1, y1, x2, y2;
			Pen pen, gray;
			pen = new Pen(color);
			gray = new Pen(Color.FromArgb(255, 200, 200, 200));
			// Dash lengths in pen widths: 20 drawn, 3 gap, 3 drawn, 3 gap.
			float[] dashValues = { 20, 3, 3, 3};           // 03125
			pen.DashPattern = dashValues;
			x1 = -(clipRect.Right - clipRect.Left)/fac; 
			y1 = 0.0;
			x2 =  (clipRect.Right - clipRect.Left)/fac;
			y2 = 0.0;
			float ax1, ay1, ax2, ay2;
			ax1 = (float)(x0+fac*x1); ay1 = (float)(-(y0+fac*y1));
			ax2 = (float)(x0+fac*x2); ay2 = (float)(-(y0+fac*y2));
			g.DrawLine(pen, ax1, ay1, ax2, ay2);
			g.DrawLine(pen, ax1, ay1, ax2, ay2);
			
			x1 = 0.0; 
			// The y axis uses the box height in the same way.
			y1 = -(clipRect.Bottom - clipRect.Top)/fac;
			x2 = 0.0;
			y2 =  (clipRect.Bottom - clipRect.Top)/fac;
			ax1 = (float)(x0+fac*x1); ay1 = (float)(-(y0+fac*y1));
			ax2 = (float)(x0+fac*x2); ay2 = (float)(-(y0+fac*y2));
			g.DrawLine(pen, ax1, ay1, ax2, ay2);
			g.DrawLine(pen, ax1, ay1, ax2, ay2);
			
			// 03125
			
			pen.Dispose();
		}
		// 03126
		
		public void DrawPolygonContour2(Graphics g, int eNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
		{
			// Draws the POLYGON and POLYLINE elements of the chain starting at eNr as open
			// polylines of elemLength points. Other element types are skipped. Coordinates are
			// truncated to whole pixels, and DrawLines does not close the shape unless the last
			// point repeats the first.
			int i, ped, pb;
			double px, py;
			Pen pen = new Pen(color);
			
			// Follows nextElemIdx until 0; `continue` in the switch still runs this loop's
			// increment, so skipped elements advance the walk too.
			for(ped = eNr; ped > 0; ped = Model.objED[ped].nextElemIdx)
			{
				pb = Model.objED[ped].pDataIdx;
				switch(Model.objED[ped].elemType)
				{
				   case elementType.POLYGON:
				   	break;
				   case elementType.POLYLINE:
				   	break;
				   default:
				    	continue;
				}
				int maxeIdx = Model.objED[ped].elemLength;
				Point[] points = new Point[maxeIdx];
				for(i=0; i<maxeIdx; i++)
				{
					px = Model.pData[pb+i].x;
					py = Model.pData[pb+i].y;
					points[i].X = (int)(x0+fac*px); points[i].Y = (int)(-(y0+fac*py));
				}
				g.DrawLines(pen, points);
			}
			
		}
		// 03127
		
		public void DrawElementGroup2_2D(Graphics g, int cNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
		{
			int ped, pd;
			double x1, y1, x2, y2;
			Pen pen = new Pen(color);
			Pen blue = new Pen(Color.Magenta);
			ext3D C, P0, P1;
						
			Pen basePen = pen;
			
			// Walks every element of contour cNr and draws it with the selection pen or the base
			// pen.
			ped = Model.objCD[cNr].elemDataIdx;
			while(ped > 0)
			{
				pd = Model.objED[ped].pDataIdx;
				
				// The selected element is drawn magenta; pen is reset on each pass so only that
				// element changes colour.
				if(ped==sel_eIdx)
					pen = blue;
				else
					pen = basePen;
				
				switch(Model.objED[ped].elemType)
				{
					case elementType.LINE:
					   {
							// A line has start and end at pd and pd+1.
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							x2 = Model.pData[pd+1].x;
							y2 = Model.pData[pd+1].y;
							float ax1, ay1, ax2, ay2;
							ax1 = (float)(x0+fac*x1); ay1 = (float)(-(y0+fac*y1));
							ax2 = (float)(x0+fac*x2); ay2 = (float)(-(y0+fac*y2));
							g.DrawLine(pen, ax1, ay1, ax2, ay2);
							g.DrawLine(pen, ax1, ay1, ax2, ay2);
						   }
			    	    break;
					case elementType.ARC:
					case elementType.ARC2:
						{
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							x2 = Model.pData[pd+1].x;
							y2 = Model.pData[pd+1].y;
							double x3, y3;
							x3 = Model.pData[pd+2].x;
							y3 = Model.pData[pd+2].y;
							// An arc whose start and end coincide on a line with the centre (same
							// x, or same y) is skipped. This degenerate case would give a zero
							// sweep.
							if(x1 == x2 && x1 == x3 && y2 == y3)
								break;
							if(y1 == y2 && y1 == y3 && x2 == x3)
								break;
							
							C.x = x1;
							C.y = y1;
							C.z = 0.0;
							C.inUse = true;
							P0.x = x2;
							P0.y = y2;
							P0.z = 0.0;
							P0.inUse = true;
							P1.x = x3;
							P1.y = y3;
							P1.z = 0.0;
							P1.inUse = true;
							double r;
							// The radius is the distance from the center to the start point; the
							// end point only sets the end angle.
							r = Model.calc3D.Distance_Point_Point(C, P0);
							if(r<=0.0)
								break;
							double px0, py0, w0, h0;
							// The arc's bounding square in screen coordinates: its top-left corner
							// is world (cx-r, cy+r), because screen y grows downward.
							px0 = (float)(x0+fac*(x1-r));
							py0 = (float)(-(y0+fac*(y1+r)));
							w0 = (float)(2.0*fac*r);
							h0 = (float)(2.0*fac*r);
							RectangleF rect;
							rect = new RectangleF((float)px0, (float)py0, (float)w0, (float)h0);
							float a1, a2, da;
							// y is negated because screen y points down; GDI+ angles run clockwise
							// from the x axis in degrees.
							a1 = (float)(180.0*Math.Atan2(-(P0.y-C.y), (P0.x-C.x))/(Math.PI));
							a2 = (float)(180.0*Math.Atan2(-(P1.y-C.y), (P1.x-C.x))/(Math.PI));
							da = a2-a1;
							// Both branches draw the counterclockwise arc from start to end in
							// world terms. Example: start at a1 = 90, end at a2 = 0 gives da =
							// -90, a negative sweep back to 0. Start at a1 = -90, end at a2 = 0:
							// a2 > a1, so they swap to a1 = 0, a2 = -90 and da = 360 - 0 - 90 =
							// 270, a clockwise sweep from the end round to the start.
							if(a2>a1)
							{
								da = a1; a1 = a2; a2 = da;
								da = (float)((360.0 - a1) + a2);
							}
							g.DrawArc(pen, rect, a1, da);
						}
						break;
					case elementType.CIRCLE:
						{
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							double r;
							// A circle stores its center at pd and its radius in the x of the
							// third point, pd+2.
							r = Model.pData[pd+2].x;
							float px0, py0, w0;
							px0 = (float)(x0+fac*(x1-r));
							py0 = (float)(-(y0+fac*(y1+r)));
							w0 = (float)(2.0*fac*r);
							g.DrawEllipse(pen, px0, py0, w0, w0);
						}
						break;
					default:
						break;
					}
				ped = Model.objED[ped].nextElemIdx;
			}
			
		}

		// 03128
		public void DrawPolygonPoints2(Graphics g, int pgNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
		{
			int i, pd, maxeIdx;
			double x1, y1;
			float px, py;
			
			Color blue;
			blue = Color.FromArgb(128, 0, 0, 255);
			Pen bluePen = new Pen(blue);
			
			Color magenta;
			magenta = Color.FromArgb(128, 255, 0, 255);
			
			// Marks each of the polygon's elemLength points with a 6-pixel circle centred on the
			// point.
			pd = Model.objED[pgNr].pDataIdx;
			
			maxeIdx = Model.objED[pgNr].elemLength;
			for(i=0; i<maxeIdx; i++)
			{
				x1 = Model.pData[pd+i].x;
				y1 = Model.pData[pd+i].y;
				px = (float)(x0+fac*x1); py = (float)(-(y0+fac*y1));
				g.DrawEllipse(bluePen, (float)(px-3.0), (float)(py-3.0), 6.0f, 6.0f);
			}
		}
		// 03129
		
		public void DrawElementInterfaces2(Graphics g, int cNr, Rectangle clipRect, double x0, double y0, double fac, Color color)
		{
			int ped, pd;
			double x1, y1, x2, y2;
			
			Color blue;
			blue = Color.FromArgb(128, 0, 0, 255);
			Pen bluePen = new Pen(blue);
			
			Color magenta;
			magenta = Color.FromArgb(128, 255, 0, 255);
			
			
			// Marks element points with 6-pixel circles, using magenta for the selected element
			// and translucent blue for the rest.
			Pen pen = bluePen;
			Pen col1 = new Pen(Color.Magenta);
			
			ped = Model.objCD[cNr].elemDataIdx;
			while(ped > 0)
			{
				if(ped==sel_eIdx)
					pen = col1;
				else
					pen = bluePen;
					
				pd = Model.objED[ped].pDataIdx;
				switch(Model.objED[ped].elemType)
				{
					// ARC elements get no markers here.
					case elementType.ARC:
						break;
					case elementType.LINE:
						{
							// A line gets markers at both end points.
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							x2 = Model.pData[pd+1].x;
							y2 = Model.pData[pd+1].y;
							float dx, dy;
							dx = (float)(x0+fac*x1); dy = (float)(-(y0+fac*y1));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
							dx = (float)(x0+fac*x2); dy = (float)(-(y0+fac*y2));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
						}
					   	break;
					case elementType.ARC2:
						{
							// For ARC2 only the center marker uses the selection colour; pen is
							// set back to blue for the start and end markers.
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							x2 = Model.pData[pd+1].x;
							y2 = Model.pData[pd+1].y;
							double x3, y3;
							x3 = Model.pData[pd+2].x;
							y3 = Model.pData[pd+2].y;
							float dx, dy;
							dx = (float)(x0+fac*x1); dy = (float)(-(y0+fac*y1));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
							
							pen = bluePen;
							dx = (float)(x0+fac*x2); dy = (float)(-(y0+fac*y2));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
							dx = (float)(x0+fac*x3); dy = (float)(-(y0+fac*y3));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
						}
						break;
					case elementType.CIRCLE:
						{
							// A circle gets a marker at its center only.
							x1 = Model.pData[pd+0].x;
							y1 = Model.pData[pd+0].y;
							float dx, dy;
							dx = (float)(x0+fac*x1); dy = (float)(-(y0+fac*y1));
							g.DrawEllipse(pen, (float)(dx-3.0), (float)(dy-3.0), 6.0f, 6.0f);
							
						}
					   	break;
					   	
					default:
					    break;
				}
				
				ped = Model.objED[ped].nextElemIdx;
			}
		}
		
		/// <summary>
		/// For the hovered arc in zeiger_eIdx, draws the two radius lines from its center to its
		/// start and end points. Other element types draw nothing.
		/// </summary>
		void DrawArcRadius(int eNr)
		{
			int pd;
			double cx, cy, x1, y1, x2, y2;
			Graphics g;
			g = pictureBox1.CreateGraphics();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			
			Color blue;
			blue = Color.FromArgb(128, 0, 0, 255);
			Pen bluePen = new Pen(blue);
			// 03130
	
			elementType et = Model.objED[zeiger_eIdx].elemType;
			switch(et)
			{
				case elementType.ARC:
				case elementType.ARC2:
					{
						pd = Model.objED[zeiger_eIdx].pDataIdx;
						
						cx = Model.pData[pd].x;
						cy = Model.pData[pd].y;
						x1 = Model.pData[pd+1].x;
						y1 = Model.pData[pd+1].y;
						x2 = Model.pData[pd+2].x;
						y2 = Model.pData[pd+2].y;
						
						float dx1, dy1, dx2, dy2, dx0, dy0;
						dx1 = (float)(x0+fac*x1); dy1 = (float)(-(y0+fac*y1));
						dx2 = (float)(x0+fac*x2); dy2 = (float)(-(y0+fac*y2));
						dx0 = (float)(x0+fac*cx); dy0 = (float)(-(y0+fac*cy));
						g.DrawLine(bluePen, dx0, dy0, dx1, dy1);
						g.DrawLine(bluePen, dx0, dy0, dx2, dy2);
					}	
				  	break;
				  	
				default:
				    break;
			}
			
			g.Dispose();
		}

		// 03131 - 03138
		
		void btn_selectNextElem_Click(object sender,EventArgs e)
		{
			mode = 1;
			
			// The first press selects the first element of the copy's first contour.
			if(sel_eIdx < 0)
			{
				sel_cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
				sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
				sel_pIdx = 0;
			}
			else
			{
				// Inside a contour, moves to the next element; past the last element, jumps two
				// contours ahead (skipping the partner) if that contour exists, otherwise wraps to
				// the first contour.
				if(Model.objED[sel_eIdx].nextElemIdx > 0)
				{
					sel_eIdx = Model.objED[sel_eIdx].nextElemIdx;
					sel_pIdx = 0;
				}
				else
				{
					int sel_pIdx_next;
					sel_pIdx_next = Model.objCD[sel_cIdx].nextContour;
					
					if(Model.objCD[sel_pIdx_next].nextContour > 0)
					{
						sel_cIdx = Model.objCD[sel_cIdx].nextContour;
						sel_cIdx = Model.objCD[sel_cIdx].nextContour;
						
						sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
						sel_pIdx = 0;
					}
					else		
					{
						sel_cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
						sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
						sel_pIdx = 0;
					}
				}
			}
			
			// 0314
			
			this.Invalidate(true);
			// Repaints, redraws so the new selection shows in magenta, then fills the value fields
			// and recomputes the properties.
			this.Update();
			doDraw(mode);
			
			setupFields();
			doCalcPhysicalProperties();

			
		}
		
		void btn_selectPrevElem_Click(object sender,EventArgs e)
		{
			mode = 1;
			
			// Mirror of the next button using prevElemIdx and prevContour. A jump back to an
			// earlier contour lands on its first element, and with no earlier contour the
			// selection wraps to the copy's first element.
			if(sel_eIdx < 0)
			{
				sel_cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
				sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
				sel_pIdx = 0;
			}
			else
			{
				if(Model.objED[sel_eIdx].prevElemIdx > 0)
				{
					sel_eIdx = Model.objED[sel_eIdx].prevElemIdx;
					sel_pIdx = 0;
				}
				else
				{
					int sel_pIdx_prev;
					sel_pIdx_prev = Model.objCD[sel_cIdx].prevContour;
					
					if(Model.objCD[sel_pIdx_prev].prevContour > 0)
					{
						sel_cIdx = Model.objCD[sel_cIdx].prevContour;
						sel_cIdx = Model.objCD[sel_cIdx].prevContour;
						
						sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
						sel_pIdx = 0;
					}
					else		
					{
						sel_cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
						sel_eIdx = Model.objCD[sel_cIdx].elemDataIdx;
						sel_pIdx = 0;
					}
				}
			}
			
			// 0314
			
			this.Invalidate(true);
			this.Update();
			doDraw(mode);
			
			setupFields();
			doCalcPhysicalProperties();
		}
		
		void btn_Execute_Click(object sender,EventArgs e)
		{
			bool validNewValue;
			double w;
			validNewValue = true;
			if(!(double.TryParse(fld_cx_new.Text, out w))) validNewValue = false;
			if(!(double.TryParse(fld_cy_new.Text, out w))) validNewValue = false;
		}
		
		void btn_Cancel_Click(object sender,EventArgs e)
		{
			// Closes without copying the edited points back to the base object.
			this.Close();
		}
		
		// 031360
		// 031380 
		
		void btn_ok_Click(object sender,EventArgs e)
		{
			int microbeBaseNr = microbeNr;
			int i, j, s, pIdx0, pIdx1, eLength;
			int cIdx, eIdx, baseIdx, pairIdx;
			int pgeIdx, pgIdx, pIdx, pIdx_L, pIdx_R;
			int contourCount, kLast;
			double r0, r1, dRo, tmp, ma;
			double m, radius, da;
			// Circular holes are rebuilt as segments + 1 = 33 polygon points, with the first and
			// last at the same angle.
			int segments = 32;
			ext3D center, pnt;
			// 031365
					
			m = Model.objM[microbeBaseNr].primData.size.z;
			
			// 031366
			
			cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
			eIdx = Model.objCD[cIdx].elemDataIdx;
			// The value returned for the copy's first element is passed to setupNewPolygon for
			// both new polygon elements below.
			i = Model.objED[eIdx].transformToPolygon();
			
			// A new polygon element with a fresh ID is appended at the end of objED and becomes
			// the polygon of the base object's first contour; the old polygon element is marked
			// unused.
			Model.objED.Add(new ElemData(++Model.elemDataID));
			pIdx_L = Model.lastobjED = Model.objED.Count - 1;
			Model.objED[pIdx_L].setupNewPolygon(i);
			Model.objED[pIdx_L].elemUse = elementUse.POLYGONDATA;
			
			cIdx = Model.objM[microbeNr].primData.contourDataIdx;
			pgeIdx = Model.objCD[cIdx].polygonDataIdx;
			Model.objCD[cIdx].polygonDataIdx = pIdx_L;
			Model.objED[pgeIdx].setToUnused();
			
			// 031366
			
			Model.objED.Add(new ElemData(++Model.elemDataID));
			// A second polygon element, reversed with ChangeOrientation, replaces the polygon of
			// the first contour's partner.
			pIdx_L = Model.lastobjED = Model.objED.Count - 1;
			Model.objED[pIdx_L].setupNewPolygon(i);
			Model.objED[pIdx_L].elemUse = elementUse.POLYGONDATA;
			Model.objED[pIdx_L].ChangeOrientation();
			
			cIdx = Model.objCD[cIdx].nextContour;
			pgeIdx = Model.objCD[cIdx].polygonDataIdx;
			Model.objCD[cIdx].polygonDataIdx = pIdx_L;
			Model.objED[pgeIdx].setToUnused();
			
			// 031367 - element points of the first contour
			
			cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
			// Copies element points of the copy's first contour into the base's first contour by
			// walking both element chains in step. Each element copies elemLength points, so the
			// chains are assumed to match element by element.
			baseIdx = Model.objM[microbeNr].primData.contourDataIdx;
			i = Model.objCD[cIdx].elemDataIdx;
			j = Model.objCD[baseIdx].elemDataIdx;
			while(i > 0)
			{
				pIdx0 = Model.objED[i].pDataIdx;
				pIdx1 = Model.objED[j].pDataIdx;
				eLength = Model.objED[i].elemLength;
				for(s=0; s<eLength; s++)
					Model.pData[pIdx1+s] = Model.pData[pIdx0+s];
				
				i = Model.objED[i].nextElemIdx;
				j = Model.objED[j].nextElemIdx;
			}
			
			// 031368 - element points of the paired contour
			
			cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
			baseIdx = Model.objM[microbeNr].primData.contourDataIdx;
			// The partner contour is flipped before the step-by-step copy and flipped back
			// afterwards, so the points enter its elements in the copy's element order and the
			// partner then gets its own orientation back.
			pairIdx = Model.objCD[baseIdx].nextContour;
			Model.objCD[pairIdx].ChangeOrientation();
			i = Model.objCD[cIdx].elemDataIdx;
			j = Model.objCD[pairIdx].elemDataIdx;
			while(i > 0)
			{
				pIdx0 = Model.objED[i].pDataIdx;
				pIdx1 = Model.objED[j].pDataIdx;
				eLength = Model.objED[i].elemLength;
				for(s=0; s<eLength; s++)
					Model.pData[pIdx1+s] = Model.pData[pIdx0+s];
				
				i = Model.objED[i].nextElemIdx;
				j = Model.objED[j].nextElemIdx;
			}
			Model.objCD[pairIdx].ChangeOrientation();
			// The base contour and its partner are linked to each other again in both directions.
			Model.objCD[baseIdx].nextContour = pairIdx;
			Model.objCD[pairIdx].prevContour = baseIdx;
			
			// 031369 - holes: circle points and their polygons
			
			cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
			// Walks copy and base contours one step at a time, so contourCount is odd for the
			// first contour of a pair (the outer contour is 1). A contour whose first element is a
			// circle gets its circle points copied and its polygon rebuilt around the circle; the
			// partner reuses the center and radius of the odd contour and then has its polygon
			// reversed.
			baseIdx = Model.objM[microbeNr].primData.contourDataIdx;
			contourCount = 0;
			center.x = 0.0;
			center.y = 0.0;
			center.z = 0.0;
			center.inUse = true;
			radius = 0.0;
			da = 0.0;
			while(cIdx > 0)
			{
				contourCount++;
				i = Model.objCD[cIdx].elemDataIdx;
				j = Model.objCD[baseIdx].elemDataIdx;
				if(Model.objED[i].elemType == elementType.CIRCLE)
				{
					pIdx0 = Model.objED[i].pDataIdx;
					pIdx1 = Model.objED[j].pDataIdx;
					eLength = Model.objED[i].elemLength;
					for(s=0; s<eLength; s++)
						Model.pData[pIdx1+s] = Model.pData[pIdx0+s];
					
					if(contourCount % 2 == 1)
					{
						center = Model.pData[pIdx1];
						radius = Model.pData[pIdx1+2].x;
						da = 2.0*Math.PI/segments;
					}
					
					pgIdx = Model.objCD[baseIdx].polygonDataIdx;
					pIdx1 = Model.objED[pgIdx].pDataIdx;
					for(s=0; s<=segments; s++)
					{
						pIdx = pIdx1+s;
						// Points lie on the circle starting at angle 0 with z kept. Example:
						// center (5,0), radius 2, s = 8 gives angle π/2 and point (5,2).
						pnt.x = center.x + radius*Math.Cos(s*da);
						pnt.y = center.y + radius*Math.Sin(s*da);
						pnt.z = Model.pData[pIdx].z;
						pnt.inUse = true;
						Model.pData[pIdx] = pnt;
					}
					if(contourCount % 2 == 0)
						Model.objED[pgIdx].ChangeOrientation();
				}
				
				cIdx = Model.objCD[cIdx].nextContour;
				baseIdx = Model.objCD[baseIdx].nextContour;
			}
			
			// 03139 A
			
			Model.objM[0].setThickness(microbeNr, m);
			
			// 03139 B
			
			int cp = Model.objM[microbeNr].primData.contourDataIdx;               // 03136 A
			int cp_p = Model.objCD[cp].polygonDataIdx;
			elementType et = Model.objED[cp_p].elemType;
			int cp_p_First = Model.objED[cp_p].pDataIdx;
			int cp_p_Last = Model.objED[cp_p].elemLength;
			
			dRo = 0.0;
			// Shoelace sum over consecutive polygon points: x_i*y_{i+1} - x_{i+1}*y_i, halved
			// below. There is no closing term from last point to first, so the result is the full
			// area when the polygon repeats its first point at the end. Example:
			// (0,0),(1,0),(1,1),(0,1),(0,0) gives terms 0,1,1,0, sum 2, area 1.
			for(int qq=0; qq<cp_p_Last-1; qq++)
			{
				r0 = Model.pData[cp_p_First+qq].x;
				r1 = Model.pData[cp_p_First+qq].y;
				tmp = Model.pData[cp_p_First+qq+1].x;
				dRo = dRo + Model.pData[cp_p_First+qq].x*Model.pData[cp_p_First+qq+1].y-tmp*Model.pData[cp_p_First+qq].y;               
			}
			dRo = 0.5*dRo;
			
            // Holes start two contours after the outer contour and repeat every second contour.
            // Each one subtracts π r² when its first element is a circle; any other type shows a
            // message and stops subtracting.
            cp = Model.objM[microbeNr].primData.contourDataIdx;
            cp = Model.objCD[cp].nextContour;
            cp = Model.objCD[cp].nextContour;
            
            while(cp > 0)
            {
            	cp_p = Model.objCD[cp].elemDataIdx;
            	et = Model.objED[cp_p].elemType;
            	if(et == elementType.CIRCLE)
            	{
            		pIdx_R = Model.objED[cp_p].pDataIdx;
            		ma = Model.pData[pIdx_R+2].x;
            		dRo = dRo-ma*ma*Math.PI;
            	}
            	else
            	{
            		System.Windows.Forms.MessageBox.Show("error: unexpected element type in function EditELAC()?\n>>> mass calculation couldn't consider holes.", "sonar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            		break;
            	}
        	
        		cp = Model.objCD[cp].nextContour;
        		// 03141     
    			cp = Model.objCD[cp].nextContour;
    		}
            
            // Volume is thickness times the absolute area, so the contour orientation does not
            // change the sign.
            Model.objM[microbeNr].V = Model.objM[microbeNr].primData.size.z*Math.Abs(dRo);
            
            // 031427
            
            if(checkBox_autoMass.Checked)
				Model.objM[microbeNr].M = Model.objM[microbeNr].V*Model.objM[microbeNr].ro;
            // With auto mass, M = V * ro and ro stays the same (V = 10, ro = 2.7 gives M = 27 and
            // ro = 27 / 10 = 2.7). Without it, the stored M is kept and ro is derived from it.
            Model.objM[microbeNr].ro = Model.objM[microbeNr].M/Model.objM[microbeNr].V;
            
            // 031428
            
            Model.objM[microbeNr].setCenterOfMass();
            // The center of mass is found, the object is moved so it sits at the origin, and the
            // center is found again before the moment of inertia is computed on the moved
            // geometry.
            Model.objM[microbeNr].translateToOrigin();
            Model.objM[microbeNr].setCenterOfMass();
			Model.objM[microbeNr].setMomentOfInertia();
			
			// 031429
            
            int next;
            // Marks each contour of the copy unused. The next index is read before setToUnused is
            // called on the current contour.
            next = 0;
            cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
            while(cIdx > 0)
            {
           		next = cIdx;
           		cIdx = Model.objCD[cIdx].nextContour;
            	Model.objCD[next].setToUnused();
            }
            if(next > 0)
            	Model.objCD[next].setToUnused();
            
            // 0313A
            Close();
			
            // After closing, every view window is invalidated so the edited object is redrawn
            // there.
            kLast = Model.viewWindow.Count;            
            for(s=0; s<kLast; s++)
            {
				Model.viewWindow[s].Invalidate();
            }      
		}
		
		void btn_zoomPlus_Click(object sender,EventArgs e)
		{
			// Scales pixels per unit by 1.5 without touching x0/y0, so the world origin stays at
			// the same screen point while everything else spreads out from it.
			fac = fac*1.5;
			this.Invalidate(true);
			this.Update();
			doDraw(mode);          // 03120
		}
		
		// 03103
		
		void btn_zoomMinus_Click(object sender,EventArgs e)
		{
			// Inverse of zoom plus: divides fac by 1.5 around the same fixed origin.
			fac = fac/1.5;
			this.Invalidate(true);
			this.Update();
			doDraw(mode);          // 03120
		}
		
		// 03150
		
		void btn_StoreNewValues_Click(object sender,EventArgs e)
		{
			int eIdx, pIdx;
			
			double eln;
			double x0_sl, y0_sl, x1_sl, y1_sl, x2_sl, y2_sl;
			double rn, rs, w;
			
			double factorLength;
			// Converts typed values from the dialog's unit system to the calculation system
			// (arguments in the reverse order of setupFields). Example: with a factor of 0.01, a
			// typed 5 is stored as 0.05.
			factorLength = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			
			ext3D C, P0, P1;
			bool result;
			
			result = true;
			x0_sl = y0_sl = x1_sl = y1_sl = x2_sl = y2_sl = 0.0;
			rn = rs = 0.0;
			
			eIdx = sel_eIdx;
			// With no selection at all, the press only beeps.
			if(eIdx < 0)
			{
				Model.Beep();
				return;
			}
			pIdx = Model.objED[eIdx].pDataIdx;
			
			switch(Model.objED[eIdx].elemType)
			{
				// line
				case elementType.LINE:
					// Each field goes through double.TryParse with the current culture; any
					// failure clears result, and then nothing is written and the press beeps.
					if(double.TryParse(fld_x1_new.Text, out w))
						x1_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_y1_new.Text, out w))
						y1_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_x2_new.Text, out w))
						x2_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_y2_new.Text, out w))
						y2_sl = factorLength*w;
					else
						result = false;
					if(result)
					{
						P0.x = x1_sl;
						P0.y = y1_sl;
						P0.z = Model.pData[pIdx].z;
						P0.inUse = true;
						// New end points keep the z of the points they replace.
						Model.pData[pIdx] = P0;
						P1.x = x2_sl;
						P1.y = y2_sl;
						P1.z = Model.pData[pIdx+1].z;
						P1.inUse = true;
						Model.pData[pIdx+1] = P1;
						
						// Moving an end point pulls the nearest end point of each neighbouring
						// element onto it, so the contour stays joined.
						result = AdjustNeighbElement(eIdx, pIdx, pIdx+1);
						
						this.setupFields();
						this.Invalidate(true);
						this.Update();
						doDraw(mode);
					}
					else
						Model.Beep();
					break;
				
				// arc
				case elementType.ARC2:
					// Only ARC2 is handled here; ARC elements fall to default and stay unchanged.
					if(double.TryParse(fld_cx_new.Text, out w))
						x0_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_cy_new.Text, out w))
						y0_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_x1_new.Text, out w))
						x1_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_y1_new.Text, out w))
						y1_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_x2_new.Text, out w))
						x2_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_y2_new.Text, out w))
						y2_sl = factorLength*w;
					else
						result = false;
					// The angle fields must parse, but their values are not stored.
					if(!(double.TryParse(fld_a1_new.Text, out w)))
						result = false;
					if(!(double.TryParse(fld_a2_new.Text, out w)))
						result = false;
					if(double.TryParse(fld_r_new.Text, out w))
						rn = factorLength*w;
					else
						result = false;
					
					
					if(result)
					{
						C.x = x0_sl;
						C.y = y0_sl;
						C.z = Model.pData[pIdx].z;
						C.inUse = true;
						Model.pData[pIdx] = C;
						P0.x = x1_sl;
						P0.y = y1_sl;
						P0.z = Model.pData[pIdx].z;
						P0.inUse = true;
						Model.pData[pIdx+1] = P0;
						P1.x = x2_sl;
						P1.y = y2_sl;
						P1.z = Model.pData[pIdx+1].z;
						P1.inUse = true;
						Model.pData[pIdx+2] = P1;
						
						eln = rn;
						// The typed center is stored first, then replaced by the point at distance
						// rn from both end points that lies nearest to it. If no such point
						// exists, the typed center stays.
						result = verifyArcCenter(eln, P0, P1, ref C);
						if(result)
						{
							x0_sl = C.x;
							y0_sl = C.y;
							Model.pData[pIdx] = C;
						}
						
						
						// The neighbours are adjusted against the arc's start and end points, not
						// its center.
						result = AdjustNeighbElement(eIdx, pIdx+1, pIdx+2);
						
						this.setupFields();
						this.Invalidate(true);
						this.Update();
						doDraw(mode);
					}
					else
						Model.Beep();
					break;
				
				// circle        
				case elementType.CIRCLE:
					if(double.TryParse(fld_cx_new.Text, out w))
						x0_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_cy_new.Text, out w))
						y0_sl = factorLength*w;
					else
						result = false;
					if(double.TryParse(fld_r_new.Text, out w))
						rn = factorLength*w;
					else
						result = false;
					
					if(result)
					{
						P0.x = x0_sl;
						P0.y = y0_sl;
						P0.z = Model.pData[pIdx].z;
						P0.inUse = true;
						Model.pData[pIdx] = P0;
						eln = rn;
						// The radius goes into the x of the third point; that point's y and z are
						// kept.
						C.x = eln;
						C.y = Model.pData[pIdx+2].y;
						C.z = Model.pData[pIdx+2].z;
						C.inUse = true;
						Model.pData[pIdx+2] = C;
						
						this.setupFields();
						this.Invalidate(true);
						this.Update();
						doDraw(mode);
					}
					else
						Model.Beep();
					break;
				
				default:
					break;
			}
			
			// With the option off, the text listing keeps its old values after a store.
			if(alwaysUpdateList)
				doList(microbeCopyNr);
		}
		
		void btn_ResetValues_Click(object sender, EventArgs e)
		{
			int i1;
			int cBaseIdx, cdBaseIdx, pdBaseIdx;
			int cIdx, cdIdx, pdIdx;
			int nrOfPoints;
			
			// base
			cBaseIdx = Model.objM[microbeNr].primData.contourDataIdx;
			
			// copy
			cIdx = Model.objM[microbeCopyNr].primData.contourDataIdx;
		
			// Copies all points of the base object back into the copy by walking both objects'
			// contours two at a time and their element chains in step, undoing every geometry edit
			// made since Load.
			while(cBaseIdx > 0)
			{
				cdBaseIdx = Model.objCD[cBaseIdx].elemDataIdx;
				cdIdx = Model.objCD[cIdx].elemDataIdx;
				while(cdBaseIdx > 0)
				{
					pdBaseIdx = Model.objED[cdBaseIdx].pDataIdx;
					pdIdx = Model.objED[cdIdx].pDataIdx;
					{
						nrOfPoints = Model.objED[cdBaseIdx].elemLength;
						for(i1=0; i1<nrOfPoints; i1++)
						{
							Model.pData[pdIdx+i1] = Model.pData[pdBaseIdx+i1];
						}
						
						// 03150, 03160
	            	}
	            	
	            	cdBaseIdx = Model.objED[cdBaseIdx].nextElemIdx;
	            	cdIdx = Model.objED[cdIdx].nextElemIdx;
	            	
				}

				cBaseIdx = Model.objCD[cBaseIdx].nextContour;
				if(cBaseIdx>0)
					cBaseIdx = Model.objCD[cBaseIdx].nextContour;
				
				cIdx = Model.objCD[cIdx].nextContour;
				if(cIdx > 0)
					cIdx = Model.objCD[cIdx].nextContour;
			}			
			
			// The selection is kept, so the fields now show the restored values of the same
			// element.
			setupFields();
			doCalcPhysicalProperties();
			
			this.Invalidate(true);
			this.Update();
			doDraw(mode);
			
			doList(microbeCopyNr);
			fld_textBox2.Select( 0, 0);
			fld_textBox2.ScrollToCaret();
		}
		
		/// <summary>
		/// Finds arc centers as the intersections of two circles of radius r0 around p1 and p2,
		/// which are the points at distance r0 from both. Example: p1 = (0,0), p2 = (2,0), r0 = √2
		/// give (1,1) and (1,-1); with p0 = (1,0.9) the result is (1,1). With no intersection it
		/// returns false and p0 is left unchanged; z is kept in every case.
		/// </summary>
		bool verifyArcCenter(double r0, ext3D p1, ext3D p2, ref ext3D p0)
		{
			// two cross points: the one closest to p0 is taken; one cross point: p0 is set to it
			int result;
			double dr0, dr1;
			ext2D res1, res2;
			result = Model.calc2D.Circle_d_Circle_2D(p1.x, p1.y, r0, p2.x, p2.y, r0, out res1, out res2);
			ext3D d0, d1;
			d0.x = res1.x;
			d0.y = res1.y;
			d0.z = p0.z;
			d0.inUse = true;
			d1.x = res2.x;
			d1.y = res2.y;
			d1.z = p0.z;
			d1.inUse = true;
			
			if(result==2)
			{
				dr0 = Model.calc3D.Distance_Point_Point(p0, d0);
				dr1 = Model.calc3D.Distance_Point_Point(p0, d1);
				if(dr0 < dr1)
				{ 
					p0 = d0;
					return true;
				}
				else
				{
					p0 = d1;
					return true;
				}
			}
			else
			{
				if(result==1)
				{ 
					// For a single touching point, the midpoint of the two returned results is
					// used.
					p0.x = 0.5*(d0.x+d1.x);
					p0.y = 0.5*(d0.y+d1.y);
					return true;
				}
			}
			return false;
		}
		
		// 03155 
		
		void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			// The press position and offsets are stored so a drag can pan from them.
			mouse = e.Location;
			mouseStart = mouse;
			x0Start = x0;
			y0Start = y0;
			
			Cursor.Current = Cursors.Arrow;
			switch(e.Button)
			{
				case MouseButtons.Left:
					switch(Model.activeOperation)
					{
						case activeEditOperation.NO_OPERATION:{
							// A press over a hovered element selects it in mode 1 and fills the
							// value fields. In mode 2 it shows the contour's polygon index but
							// leaves the selection unchanged.
							if(zeiger_eIdx >= 0)
							{
								if(mode==1)
								{
									fld_oNr.Text = microbeCopyNr.ToString();
									fld_cNr.Text = zeiger_cIdx.ToString();
									fld_eNr.Text = zeiger_eIdx.ToString();
									fld_eType.Text = Model.objED[zeiger_eIdx].elemType.ToString(); 
									sel_cIdx = zeiger_cIdx;
									sel_eIdx = zeiger_eIdx;
									sel_pIdx = zeiger_pIdx;
									Cursor.Current = Cursors.Hand;
									
									setupFields();
								}
								else if(mode==2)
								{
									fld_oNr.Text = microbeCopyNr.ToString();
									fld_cNr.Text = zeiger_cIdx.ToString();
									fld_eNr.Text = Model.objCD[zeiger_cIdx].polygonDataIdx.ToString();
									fld_eType.Text = "POLYGON";
								}
							}
							else
							{
								// A press on empty space starts panning and sets the selection to
								// 0.
								Model.activeOperation = activeEditOperation.PAN_OPERATION;
								Cursor.Current = Cursors.Hand;
								fld_oNr.Text = microbeCopyNr.ToString();
								fld_cNr.Text = "";
								fld_eNr.Text = "";
								fld_eType.Text = "";
								sel_cIdx = 0;
								sel_eIdx = 0;
								sel_pIdx = 0;
							}
							
							this.Invalidate(true);
							this.Update();
							doDraw(mode);          // 03120
							
							break;
							}
					}
					break;
			}
			
			// COM, moi
			
			radio_COMorigin.Checked = true;
			radio_MOIcenter.PerformClick();
			
			COM_cIdx = sel_cIdx;
			COM_eIdx = sel_eIdx;
			COM_pIdx = sel_pIdx;
			
			MOI_cIdx = sel_cIdx;
			MOI_eIdx = sel_eIdx;
			MOI_pIdx = sel_pIdx;
			
		}
		// 03156          

		// Method for PictureBox1
		void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			mouse = e.Location;
			// Releasing any button ends a pan.
			Model.activeOperation = activeEditOperation.NO_OPERATION;
		}

		// Method for PictureBox1
		void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			mouse = e.Location;
			
			switch(e.Button)
			{
				case MouseButtons.Left:
					switch(Model.activeOperation)
					{
						case activeEditOperation.PAN_OPERATION:{
							// Panning adds the drag in pixels to the start offsets; y is
							// subtracted because screen y = -(y0 + ...). Example: dragging 10 px
							// right and 5 px down adds 10 to x0 and subtracts 5 from y0, which
							// moves the drawing 5 px down.
							x0 = x0Start+(mouse.X-mouseStart.X);
							y0 = y0Start-(mouse.Y-mouseStart.Y);
							this.Invalidate(true);
							this.Update();
							doDraw(mode);          // 03120
							break;
							}
					}
					break;
				default:
					// Without a pressed button, the hover scan runs and the view is redrawn only
					// when the hovered element changes. A hovered arc also gets its radius lines.
					Scanner(mouse);
					if(zeiger_eIdx != last_zeiger_eIdx)
					{
						this.Invalidate(true);
						this.Update();
						doDraw(mode);          // 03120
						if(zeiger_eIdx >= 0) 
							DrawArcRadius(zeiger_eIdx);
					}
					last_zeiger_eIdx = zeiger_eIdx;
					break;
			}
		}

		// 03156A
		void Scanner(Point mouse)
		{
			// Clears the previous hover before scanning, so a miss leaves all three indices at -1.
			zeiger_cIdx = -1;
			zeiger_eIdx = -1;
			zeiger_pIdx = -1;
			Scan_ElementsForPoints(mouse);
		}
		
		// 03156B

		bool Scan_ElementsForPoints(Point mouse)
		{
			int i;
			double x1, y1, x2, y2, x3, y3;
			double deltaX;
			double distance;  
			
			int cNr = microbeCopyNr;
			
			double snap_Windowsize_Pixel;
			
			// The snap distance is squared and compared with squared pixel distances, which avoids
			// a square root. Example: snapValue 5 gives 25, and a point 3 px across and 4 px down
			// gives 25, which is not below 25, so it does not snap.
			snap_Windowsize_Pixel = Model.modelParam.snapValue*Model.modelParam.snapValue;
						
			i = Model.objM[cNr].primData.contourDataIdx;
			while(i > 0)
			{
				int j = Model.objCD[i].elemDataIdx;
				while(j > 0)
				{
					int eIdx = Model.objED[j].pDataIdx;
					float cx, cy, cxx, cyy, cx3, cy3;
					// The first point within range wins, in contour and element chain order. Lines
					// test both end points, ARC2 tests center, start and end (zeiger_pIdx 0, 1,
					// 2), circles test their center, and ARC is skipped.
					switch(Model.objED[j].elemType)
					{
						case elementType.ARC:
							break;
						
			   			case elementType.LINE:
							x1 = Model.pData[eIdx+0].x;
							y1 = Model.pData[eIdx+0].y;
							x2 = Model.pData[eIdx+1].x;
							y2 = Model.pData[eIdx+1].y;
							cx = (float)(x0+fac*x1); cy = (float)(-(y0+fac*y1));
							cxx = (float)(x0+fac*x2); cyy = (float)(-(y0+fac*y2));
							
							deltaX = (mouse.X-cx)*(mouse.X-cx)+(mouse.Y-cy)*(mouse.Y-cy);
							distance = (deltaX);
							if(distance < snap_Windowsize_Pixel)
							{
								zeiger_cIdx = i;
								zeiger_eIdx = j;
								zeiger_pIdx = 0;
								Cursor.Current = Cursors.Hand;
								return true;
							}
							
							deltaX = (mouse.X-cxx)*(mouse.X-cxx)+(mouse.Y-cyy)*(mouse.Y-cyy);
							distance = (deltaX);
							if(distance < snap_Windowsize_Pixel)
							{
								zeiger_cIdx = i;
								zeiger_eIdx = j;
								zeiger_pIdx = 1;
								Cursor.Current = Cursors.Hand;
								return true;
							}
							
							break;
			   		
			   		case elementType.ARC2:
						{
							x1 = Model.pData[eIdx+0].x;
							y1 = Model.pData[eIdx+0].y;
							x2 = Model.pData[eIdx+1].x;
							y2 = Model.pData[eIdx+1].y;
							x3 = Model.pData[eIdx+2].x;
							y3 = Model.pData[eIdx+2].y;
							cx = (float)(x0+fac*x1); cy = (float)(-(y0+fac*y1));
							cxx = (float)(x0+fac*x2); cyy = (float)(-(y0+fac*y2));
							cx3 = (float)(x0+fac*x3); cy3 = (float)(-(y0+fac*y3));
							
							deltaX = (mouse.X-cx)*(mouse.X-cx)+(mouse.Y-cy)*(mouse.Y-cy);
							distance = (deltaX);
							if(distance < snap_Windowsize_Pixel)
							{
								zeiger_cIdx = i;
								zeiger_eIdx = j;
								zeiger_pIdx = 0;
								Cursor.Current = Cursors.Hand;
								return true;
							}
							
							deltaX = (mouse.X-cxx)*(mouse.X-cxx)+(mouse.Y-cyy)*(mouse.Y-cyy);
							distance = (deltaX);
							if(distance < snap_Windowsize_Pixel)
							{
								zeiger_cIdx = i;
								zeiger_eIdx = j;
								zeiger_pIdx = 1;
								Cursor.Current = Cursors.Hand;
								return true;
							}
							
							deltaX = (mouse.X-cx3)*(mouse.X-cx3)+(mouse.Y-cy3)*(mouse.Y-cy3);
							distance = (deltaX);
							if(distance < snap_Windowsize_Pixel)
							{
								zeiger_cIdx = i;
								zeiger_eIdx = j;
								zeiger_pIdx = 2;
								Cursor.Current = Cursors.Hand;
								return true;
							}
						}
						
						break;
					
					
			   		// 03156B
			   		// 03156B4
			   		// 03156B41
			   		
			   		case elementType.CIRCLE:
						x1 = Model.pData[eIdx+0].x;
						y1 = Model.pData[eIdx+0].y;
						
						cx = (float)(x0+fac*x1); cy = (float)(-(y0+fac*y1));
						
						deltaX = (mouse.X-cx)*(mouse.X-cx)+(mouse.Y-cy)*(mouse.Y-cy);
						distance = (deltaX);
						if(distance < snap_Windowsize_Pixel)
						{
							zeiger_cIdx = i;
							zeiger_eIdx = j;
							zeiger_pIdx = 0;
							Cursor.Current = Cursors.Hand;
							return true;
						}
						break;
			   		}   
			   		
			   		j = Model.objED[j].nextElemIdx;
				}
				
				i = Model.objCD[i].nextContour;
				// Two steps skip the partner contour, as in doDraw.
				i = Model.objCD[i].nextContour;
			}
			
			return true;
		}
		
		// 03150
		
		void setupFields()
		{
			setupAllVar_active = true;
			
			double w;
			int i, pIdx;
			string outputText, outputTextY;
			
			double factorLength;
			// Converts from the calculation system to the dialog's unit system for display.
			factorLength = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			
			// 031700
			
			fld_cx.Text = "";
			fld_cy.Text = "";
			fld_x1.Text = "";
			fld_y1.Text = "";
			fld_x2.Text = "";
			fld_y2.Text = "";
			fld_r.Text = "";
			fld_a1.Text = "";
			fld_a2.Text = "";
			fld_cx_new.Text = "";
			fld_cy_new.Text = "";
			fld_x1_new.Text = "";
			fld_y1_new.Text = "";
			fld_x2_new.Text = "";
			fld_y2_new.Text = "";
			fld_r_new.Text = "";
			fld_a1_new.Text = "";
			fld_a2_new.Text = "";			
			
			// 03151
			
			ext3D C, P0, P1;
			C.x = C.y = C.z = 0.0;
			P0.x = P0.y = P0.z = 0.0;
			P1.x = P1.y = P1.z = 0.0;
			C.inUse = P0.inUse = P1.inUse = true;
	
			// Both -1 and 0 leave every field blank.
			if(sel_eIdx>0)	
			{
				switch(Model.objED[sel_eIdx].elemType)
				{
				// line
				case elementType.LINE:
					pIdx = Model.objED[sel_eIdx].pDataIdx;
					for(i=0; i<2; i++)
					{
						// Each coordinate is scaled, rounded to 10 decimals, padded and cut to 12
						// characters; the "actual" and "new" fields get the same text.
						w = (float)(Model.pData[pIdx+i].x*factorLength);         
						w = Math.Round(w, 10);
						outputText = w.ToString();
						outputText += "             ";
						w = (float)(Model.pData[pIdx+i].y*factorLength);
						w = Math.Round(w, 10);
						outputTextY = w.ToString();
						outputTextY += "             ";

						switch(i)
						{
							case 0:
								fld_x1.Text = outputText.Substring(0, 12); 
								fld_y1.Text = outputTextY.Substring(0, 12);
								fld_x1_new.Text = outputText.Substring(0, 12); 
								fld_y1_new.Text = outputTextY.Substring(0, 12);
								break;
							case 1:
							    fld_x2.Text = outputText.Substring(0, 12); 
							    fld_y2.Text = outputTextY.Substring(0, 12);
							    fld_x2_new.Text = outputText.Substring(0, 12); 
							    fld_y2_new.Text = outputTextY.Substring(0, 12);
								break;
						   	default:
								break;
						}
					}  
					
					fld_x1_new.Enabled = true;
					fld_y1_new.Enabled = true;
					fld_x2_new.Enabled = true;
					fld_y2_new.Enabled = true;
					
					fld_cx_new.Enabled = false;
					fld_cy_new.Enabled = false;
					fld_a1_new.Enabled = false;
					fld_a2_new.Enabled = false;
					fld_r_new.Enabled = false;
					break;
				// 
				// arc
				case elementType.ARC:
				case elementType.ARC2:
					pIdx = Model.objED[sel_eIdx].pDataIdx;
					for(i=0; i<3; i++)
					{
						w = (float)(Model.pData[pIdx+i].x*factorLength);         
						w = Math.Round(w, 10);
						outputText = w.ToString();
						outputText += "             ";
						w = (float)(Model.pData[pIdx+i].y*factorLength);        
						w = Math.Round(w, 10);
						outputTextY = w.ToString();
						outputTextY += "             ";

						switch(i)
						{
							case 0:
								fld_cx.Text = outputText.Substring(0, 12); 
								fld_cy.Text = outputTextY.Substring(0, 12); 
								fld_cx_new.Text = outputText.Substring(0, 12); 
								fld_cy_new.Text = outputTextY.Substring(0, 12); 
								C = Model.pData[pIdx+i];
								break;
							case 1:
							    fld_x1.Text = outputText.Substring(0, 12); 
							    fld_y1.Text = outputTextY.Substring(0, 12); 
							    fld_x1_new.Text = outputText.Substring(0, 12); 
							    fld_y1_new.Text = outputTextY.Substring(0, 12); 
								P0 = Model.pData[pIdx+i];
								break;
							case 2:
							    fld_x2.Text = outputText.Substring(0, 12); 
							    fld_y2.Text = outputTextY.Substring(0, 12); 
							    fld_x2_new.Text = outputText.Substring(0, 12); 
							    fld_y2_new.Text = outputTextY.Substring(0, 12);
								P1 = Model.pData[pIdx+i];
								break;
						   	default:
								break;
						}
						
					}  
					
					// The radius is the center-to-start distance in dialog units. Angles are in
					// degrees from Math.Atan2 in world orientation, without the y negation used
					// for drawing: center (0,0) and start (0,1) give 90.
					double dr, q, tmp;
					dr = Model.calc3D.Distance_Point_Point(C, P0);
					dr = (float)(dr*factorLength);  
					tmp = dr;
					
					outputText = tmp.ToString();
					outputText += "            ";
					
					fld_r.Text = outputText.Substring(0, 12);
					fld_r_new.Text = outputText.Substring(0, 12);
					
					q = 180.0*Math.Atan2(P0.y-C.y, P0.x-C.x)/(Math.PI);
					
					outputText = (q.ToString());
					outputText += "            ";
					
					fld_a1.Text = outputText.Substring(0, 12);
					fld_a1_new.Text = outputText.Substring(0, 12);
					
					q = 180.0*Math.Atan2(P1.y-C.y, P1.x-C.x)/(Math.PI);
					
					outputText = (q.ToString());
					outputText += "            ";
					
					fld_a2.Text = outputText.Substring(0, 12);
					fld_a2_new.Text = outputText.Substring(0, 12);
					
					fld_x1_new.Enabled = true;
					fld_y1_new.Enabled = true;
					fld_x2_new.Enabled = true;
					fld_y2_new.Enabled = true;
					
					fld_a1_new.Enabled = false;
					fld_a2_new.Enabled = false;
					// For arcs the end points and the radius can be edited; the angle fields stay
					// disabled.
					fld_r_new.Enabled = true;
					
					break;
				
				// 031552
				
				case elementType.CIRCLE:
					
					pIdx = Model.objED[sel_eIdx].pDataIdx;
					// Of the three circle points, the center (i = 0) fills the center fields and
					// the x of the third (i = 2) fills the radius fields; i = 1 is skipped.
					for(i=0; i<3; i++)
					{
						w = (float)(Model.pData[pIdx+i].x*factorLength);
						w = Math.Round(w, 10);
						
						outputText = w.ToString();
						outputText += "             ";
						
						w = (float)(Model.pData[pIdx+i].y*factorLength);
						w = Math.Round(w, 10);
						
						outputTextY = w.ToString();
						outputTextY += "             ";
						
						switch(i)
						{
							case 0:
								fld_cx.Text = outputText.Substring(0, 12); 
								fld_cy.Text = outputTextY.Substring(0, 12); 
								fld_cx_new.Text = outputText.Substring(0, 12); 
								fld_cy_new.Text = outputTextY.Substring(0, 12); 
								break;
							case 2:
								fld_r.Text = outputText.Substring(0, 12);
								fld_r_new.Text = outputText.Substring(0, 12);
								break;
						   	default:
								break;
						}
					}  
					
					fld_x1_new.Enabled = false;
					fld_y1_new.Enabled = false;
					fld_x2_new.Enabled = false;
					fld_y2_new.Enabled = false;
					
					fld_cx_new.Enabled = true;
					fld_cy_new.Enabled = true;
					fld_a1_new.Enabled = false;
					fld_a2_new.Enabled = false;
					fld_r_new.Enabled = true;
					break;
				
				case elementType.NO_ELEMENT:
					break;
				case elementType.POINT:
				default:
				    // POINT and any unlisted type show a message box.
				    System.Windows.Forms.MessageBox.Show("error: unimplemented case in function 'EditELAC.cs/setupFields()"); 
					break;
				}
				
				
				// The selection panel is refreshed from the copy whenever an element is selected.
				fld_oNr.Text = microbeCopyNr.ToString();
				fld_oName.Text = Model.objM[microbeCopyNr].name;
				fld_cNr.Text = sel_cIdx.ToString();
				fld_eNr.Text = sel_eIdx.ToString();
				fld_eType.Text = Model.objED[sel_eIdx].elemType.ToString(); 
			}
			setupAllVar_active = false;
		}
		
		/// <summary>
		/// Snaps one neighbour on each side of element eIdx onto its moved points. dir 1 takes the
		/// previous element, or the chain's last element when eIdx is first; dir 2 takes the next
		/// one, wrapping to the first. Of the four distances between the neighbour's two end points
		/// and pData[pIdx1] / pData[pIdx2], the smallest picks which neighbour point takes which
		/// value; ties keep the earlier case. Example: neighbour line (0,0)-(1,0) and moved points
		/// (1.1,0) and (3,0) give 1.1, 0.1, 3, 2, so (1,0) becomes (1.1,0).
		/// </summary>
		bool AdjustNeighbElement(int eIdx, int pIdx1, int pIdx2)
		{
			// 031553
			for(int dir=1; dir<=2; dir++)
			{
				int el1Idx;
				
				if(dir==1)
				{
					el1Idx = Model.objED[eIdx].prevElemIdx;
					if(el1Idx == 0)
					{
						el1Idx = eIdx;
						while(Model.objED[el1Idx].nextElemIdx != 0)
							el1Idx = Model.objED[el1Idx].nextElemIdx;
					}
				}
				else
				{
					el1Idx = Model.objED[eIdx].nextElemIdx;
					if(el1Idx == 0)
					{
						el1Idx = eIdx;
						while(Model.objED[el1Idx].prevElemIdx != 0)
							el1Idx = Model.objED[el1Idx].prevElemIdx;
					}
				}
				
				
				if(el1Idx != 0)
				{
					int idx0, idx1, idx2, pos;
					double eln, a, b, c, d, baseDistance;
					ext3D C, P0, P1;
					switch(Model.objED[el1Idx].elemType)
					{
							// line
						case elementType.LINE:
							idx1 = Model.objED[el1Idx].pDataIdx;
							idx2 = Model.objED[el1Idx].pDataIdx+1;
							P0 = Model.pData[idx1];
							P1 = Model.pData[idx2];
							c = Model.calc3D.Distance_Point_Point(P0, Model.pData[pIdx1]);
							d = Model.calc3D.Distance_Point_Point(P1, Model.pData[pIdx1]);
							a = Model.calc3D.Distance_Point_Point(P0, Model.pData[pIdx2]);
							b = Model.calc3D.Distance_Point_Point(P1, Model.pData[pIdx2]);
							baseDistance = c;
							pos = 1;
							if(d<baseDistance)
							{
								baseDistance = d; pos = 2;
							}
							if(a<baseDistance)
							{
								baseDistance = a; pos = 3;
							}
							if(b<baseDistance)
							{
								baseDistance = b; pos = 4;
							}
							switch(pos)
							{
								case 1:
									Model.pData[idx1] = Model.pData[pIdx1];
									break;
								case 2:
									Model.pData[idx2] = Model.pData[pIdx1];
									break;
								case 3:
									Model.pData[idx1] = Model.pData[pIdx2];
									break;
								case 4:
									Model.pData[idx2] = Model.pData[pIdx2];
									break;
							}
							
							break;
							
							// arc
						case elementType.ARC2:
							// An ARC2 neighbour's end points are its second and third points.
							// After the snap, its center is recomputed with its old radius so both
							// end points stay on the arc.
							idx0 = Model.objED[el1Idx].pDataIdx;
							idx1 = Model.objED[el1Idx].pDataIdx+1;
							idx2 = Model.objED[el1Idx].pDataIdx+2;
							C = Model.pData[idx0];
							P0 = Model.pData[idx1];
							P1 = Model.pData[idx2];
							eln = Model.calc3D.Distance_Point_Point(C, P0);
							c = Model.calc3D.Distance_Point_Point(P0, Model.pData[pIdx1]);
							d = Model.calc3D.Distance_Point_Point(P1, Model.pData[pIdx1]);
							a = Model.calc3D.Distance_Point_Point(P0, Model.pData[pIdx2]);
							b = Model.calc3D.Distance_Point_Point(P1, Model.pData[pIdx2]);
							// 031554
							baseDistance = c;
							pos = 1;
							if(d<baseDistance)
							{
								baseDistance = d; pos = 2;
							}
							if(a<baseDistance)
							{
								baseDistance = a; pos = 3;
							}
							if(b<baseDistance)
							{
								baseDistance = b; pos = 4;
							}
							switch(pos)
							{
								case 1:
									Model.pData[idx1] = Model.pData[pIdx1];
									break;
								case 2:
									Model.pData[idx2] = Model.pData[pIdx1];
									break;
								case 3:
									Model.pData[idx1] = Model.pData[pIdx2];
									break;
								case 4:
									Model.pData[idx2] = Model.pData[pIdx2];
									break;
							}
							verifyArcCenter(eln, Model.pData[idx1], Model.pData[idx2], ref C);
							Model.pData[idx0] = C;
							break;
						default:
							break;
					}
				}
			}
			
			// Returns true in every case.
			return true;
		}

		// 03158
		
		void checkBox_update_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox_update.Checked)
				alwaysUpdateList = true;
			else
				alwaysUpdateList = false;
		}
		
		bool doCalcPhysicalProperties()
		{
			int i;
			int pIdx_R;
			int cIdx;
			int pgeIdx, pgIdx;
			
			// The area comes from the base object's outer polygon with the same shoelace sum and
			// circle-hole subtraction as btn_ok. Thickness, density and mass come from the copy.
			cIdx = Model.objM[microbeNr].primData.contourDataIdx;
			pgIdx = Model.objCD[cIdx].polygonDataIdx;
			elementType et = Model.objED[pgIdx].elemType;
			
			int cp_p_First, cp_p_Last;
			cp_p_First = Model.objED[pgIdx].pDataIdx;
			cp_p_Last = Model.objED[pgIdx].elemLength;
			
			double r0, r1, dRo, tmp;
			dRo = 0.0;
			for(i=0; i<(cp_p_Last-1); i++)
			{
				r0 = Model.pData[cp_p_First+i].x;
				r1 = Model.pData[cp_p_First+i].y;
				tmp = Model.pData[cp_p_First+i+1].x;
				dRo = dRo+Model.pData[cp_p_First+i].x*Model.pData[cp_p_First+i+1].y-tmp*Model.pData[cp_p_First+i].y;               
			}
			dRo = 0.5*dRo;
	
			cIdx = Model.objM[microbeNr].primData.contourDataIdx;
			cIdx = Model.objCD[cIdx].nextContour;
			cIdx = Model.objCD[cIdx].nextContour;
			while(cIdx > 0)
			{
				pgeIdx = Model.objCD[cIdx].elemDataIdx;
				et = Model.objED[pgeIdx].elemType;
				if(et == elementType.CIRCLE)
				{
					pIdx_R = Model.objED[pgeIdx].pDataIdx;
					tmp = Model.pData[pIdx_R+2].x;
					dRo = dRo-tmp*tmp*Math.PI;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("error: unexpected element type in function EditELAC()?\n>>> mass calculation couldn't consider holes.", "sonar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					break;
				}
				cIdx = Model.objCD[cIdx].nextContour;
				cIdx = Model.objCD[cIdx].nextContour;
			}
			
			double objV, objRo, objM, objMOI_z;
			double factorLength;
			
			// 031932 - volume
			
			objV = Model.objM[microbeCopyNr].primData.size.z*Math.Abs(dRo);
			// The volume is stored on the copy, so a later tick of auto mass uses it.
			Model.objM[microbeCopyNr].V = objV;
			
			// 031933 - mass
			if(checkBox_autoMass.Checked)
			{
				objRo = Model.objM[microbeCopyNr].ro;
				objM = objV*objRo;
			}
			else
				objM = Model.objM[microbeCopyNr].M;
			
			// 031934
			
			factorLength = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);
			// Mass is scaled into the dialog's unit system and shown in scientific format, e.g.
			// 1234.5 becomes "1.23450E+03", padded and cut to 12 characters.
			objM = factorLength*objM;
			
			string s;
			s = objM.ToString("0.00000E+00");
			s += "            ";
			fld_Mass.Text = s.Substring(0, 12);
			
			// 031935
			
			ext3D com;
			if(checkBox_autoCOM.Checked)
			{
				// With auto on, the copy's center of mass is recomputed before it is read from
				// sPt.
				Model.objM[microbeCopyNr].setCenterOfMass();
				com = Model.objM[microbeCopyNr].sPt;
			}
			else
			{
				com = Model.objM[microbeCopyNr].sPt;
			}
			factorLength = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			com.x = factorLength*com.x;
			com.y = factorLength*com.y;
			com.z = factorLength*com.z;
			
			s = com.x.ToString("0.00000E+00");
			s += "            ";
			fld_COMx.Text = s.Substring(0, 12);		
			
			s = com.y.ToString("0.00000E+00");
			s += "            ";
			fld_COMy.Text = s.Substring(0, 12);			
			
			// 031936
			
			if(checkBox_autoMOI.Checked)
				objMOI_z = Model.objM[microbeCopyNr].tta.z;
			else
				objMOI_z = Model.objM[microbeCopyNr].tta.z;
			// The z moment of inertia from tta.z is converted and shown like mass.
			factorLength = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);
			objMOI_z = factorLength*objMOI_z;
			s = objMOI_z.ToString("0.00000E+00");
			s += "            ";
			fld_MOIz.Text = s.Substring(0, 12);			
			
			return true;
		}
		
		void setupFields_physicalProperties()
		{
			// Each property box is disabled while its auto box computes the value.
			if(checkBox_autoMass.Checked)
				fld_Mass.Enabled = false;
			else
				fld_Mass.Enabled = true;
			
			if(checkBox_autoCOM.Checked)
			{
				fld_COMx.Enabled = false;
				fld_COMy.Enabled = false;
			}
			else
			{
				fld_COMx.Enabled = true;
				fld_COMy.Enabled = true;
			}
			if(checkBox_autoMOI.Checked)
				fld_MOIz.Enabled = false;
			else
				fld_MOIz.Enabled = true;
		}
		
		
		void checkBox_autoMass_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox_autoMass.Checked)
			{
				// Ticking auto mass resets the copy's mass to density times the last computed
				// volume.
				Model.objM[microbeCopyNr].M = Model.objM[microbeCopyNr].ro*Model.objM[microbeCopyNr].V; 
			}
			doCalcPhysicalProperties();
		}
		
		void checkBox_autoCOM_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox_autoCOM.Checked)
			{
				// Ticking auto center of mass drops the reference point and the selection,
				// switches to origin, and redraws so no element stays magenta.
				COM_cIdx = -1;
				COM_eIdx = -1;
				COM_pIdx = -1;
				sel_cIdx = 0;
				sel_eIdx = 0;
				sel_pIdx = 0;
				radio_COMselected.Checked = false;
				radio_COMorigin.Checked = true;
				doDraw(1);
			}
			doCalcPhysicalProperties();
		}
		
		void checkBox_autoMOI_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox_autoMOI.Checked)
			{
				// Same for the moment of inertia: the reference and the selection are cleared and
				// the center option is checked.
				MOI_cIdx = -1;
				MOI_eIdx =  -1;
				MOI_pIdx =  -1;
				sel_cIdx = 0;
				sel_eIdx = 0;
				sel_pIdx = 0;
				radio_MOIselected.Checked = false;
				radio_MOIcenter.Checked = true;
				doDraw(1);
			}
			doCalcPhysicalProperties();
		}
		
		void btn_COMset_Click(object sender, EventArgs e)
		{
			double w, vx, vy;
			vx = vy = 0.0;
			
			bool COMvalid = true;
			
			// The typed center of mass is written to the copy's sPt. With the reference-point
			// option, a circle must be selected, and sel_pIdx is replaced by that circle's
			// pDataIdx before it is stored as the reference.
			if(double.TryParse(fld_COMx.Text, out w))
				vx = w;
			else
				COMvalid = false;
			if(double.TryParse(fld_COMy.Text, out w))
				vy = w;
			else
				COMvalid = false;
			
			if(COMvalid)
			{
				if(radio_COMorigin.Checked)
				{
					Model.objM[microbeCopyNr].sPt.x = vx;
					Model.objM[microbeCopyNr].sPt.y = vy;
					COM_cIdx = -1;
					COM_eIdx =  -1;
					COM_pIdx =  -1;
				}
				else
				{
					if(radio_COMselected.Checked)
					{
						if(sel_eIdx <= 0)
						{
							System.Windows.Forms.MessageBox.Show("information: select the center of a circle (if any) prior calling this function");
							COMvalid = false;
						}
						if(sel_eIdx > 0)
						{
							if(Model.objED[sel_eIdx].elemType != elementType.CIRCLE)
							{
								System.Windows.Forms.MessageBox.Show("information: select the center of a circle (if any) prior calling this function");
								COMvalid = false;
							}
						}
						if(COMvalid)
						{
							sel_pIdx = Model.objED[sel_eIdx].pDataIdx;
							Model.objM[microbeCopyNr].sPt.x = vx;
							Model.objM[microbeCopyNr].sPt.y = vy;
							COM_cIdx = sel_cIdx;
							COM_eIdx =  sel_eIdx;
							COM_pIdx =  sel_pIdx;					
						}
					}
				}
			}
		}
		
		void btn_MOIset_Click(object sender, EventArgs e)
		{
			double w, vi;
			vi = 0.0;
			
			bool MOIvalid = true;
			
			// A typed moment of inertia is stored on the copy only with the reference-point option
			// and a selected circle.
			if(double.TryParse(fld_MOIz.Text, out w))
				vi = w;
			else
				MOIvalid = false;
			
			if(MOIvalid && radio_MOIselected.Checked)
			{
				if(sel_eIdx <= 0)
				{
					System.Windows.Forms.MessageBox.Show("information: select the center of a circle (if any) prior calling this function");
					MOIvalid = false;
				}
				if(sel_eIdx > 0)
				{
					if(Model.objED[sel_eIdx].elemType != elementType.CIRCLE)
					{
						System.Windows.Forms.MessageBox.Show("information: select the center of a circle (if any) prior calling this function");
						MOIvalid = false;
					}
				}
				if(MOIvalid)
				{
					sel_pIdx = Model.objED[sel_eIdx].pDataIdx;
					Model.objM[microbeCopyNr].tta.z = vi;
					MOI_cIdx = sel_cIdx;
					MOI_eIdx =  sel_eIdx;
					MOI_pIdx =  sel_pIdx;					
				}
			}
			
		}
		
		/// <summary>
		/// Wired to both center-of-mass radios, so it runs once for each radio on a switch. With a
		/// reference element, the shown center is sPt minus the reference point: the circle center,
		/// or point COM_pIdx of a line or arc. Example: sPt (3,4) and circle center (1,1) show
		/// (2,3). With no reference, the origin option is forced back on.
		/// </summary>
		void radio_COMorigin_CheckedChanged(object sender, EventArgs e)
		{
			double vx, vy;
			vx = vy = 0.0;
			
			if(COM_eIdx > 0)
			{
				if(radio_COMselected.Checked)
				{
					int p0idx, p1idx;
		
			        switch(Model.objED[COM_eIdx].elemType)
			        {
			        	case elementType.CIRCLE:
							p0idx = Model.objED[COM_eIdx].pDataIdx;   // element data
							vx = Model.objM[microbeCopyNr].sPt.x-Model.pData[p0idx].x;
							vy = Model.objM[microbeCopyNr].sPt.y-Model.pData[p0idx].y;
							break;
						case elementType.ARC:
						case elementType.ARC2:
							p0idx = Model.objED[COM_eIdx].pDataIdx;
							p1idx = p0idx+COM_pIdx;   // element data
							vx = Model.objM[microbeCopyNr].sPt.x-Model.pData[p1idx].x;
							vy = Model.objM[microbeCopyNr].sPt.y-Model.pData[p1idx].y;
							break;
						case elementType.LINE:
							p0idx = Model.objED[COM_eIdx].pDataIdx;
							p1idx = p0idx+COM_pIdx;   // element data
							vx = Model.objM[microbeCopyNr].sPt.x-Model.pData[p1idx].x;
							vy = Model.objM[microbeCopyNr].sPt.y-Model.pData[p1idx].y;
							break;
						default:
							break;
					}   
				}
				else if(radio_COMorigin.Checked)
				{
					vx = Model.objM[microbeCopyNr].sPt.x;
					vy = Model.objM[microbeCopyNr].sPt.y;
					if(vx<0.000001) vx = 0.0;
					if(vy<0.000001) vy = 0.0;
				}
	
	            string s;
				
				s = vx.ToString("0.00000E+00");
				s += "            ";
				fld_COMx.Text = s.Substring(0, 12);			
				
				s = vy.ToString("0.00000E+00");
				s += "            ";
				fld_COMy.Text = s.Substring(0, 12);			
				
			}
			else	
				radio_COMorigin.Checked = true;
		}
		
		/// <summary>
		/// Wired to both moment-of-inertia radios. With a circle as reference, it shows the
		/// parallel-axis value Iz + M*d², where d is the circle center's distance from the origin:
		/// Iz = 10, M = 2 and center (3,4) give 10 + 2*25 = 60. A line or arc reference shows a
		/// message and returns to the center option.
		/// </summary>
		void radio_MOIcenter_Click(object sender, EventArgs e)
		{
			double vi;
			vi = 0.0;
			
			int p0idx;
			
			if(MOI_eIdx > 0)
			{
				if(radio_MOIcenter.Checked)
				{
	            	vi = Model.objM[microbeCopyNr].tta.z;
				}
				else
				{
					if(radio_MOIselected.Checked)
					{
						switch(Model.objED[MOI_eIdx].elemType)
	        			{
	        				case elementType.CIRCLE:
								p0idx = Model.objED[MOI_eIdx].pDataIdx;   // element data
								double wx, wy;
								wx = Model.pData[p0idx].x;
								wy = Model.pData[p0idx].y;
								double w2, m;
								w2 = wx*wx+wy*wy;
								m = Model.objM[microbeCopyNr].M;
								vi = Model.objM[microbeCopyNr].tta.z+m*w2;   
								break;
							case elementType.LINE:
							case elementType.ARC:
							case elementType.ARC2:
								System.Windows.Forms.MessageBox.Show("please select the center of a circle (hole) in the graphic\nprior calling the moment of inertia to a reference point.", "sonar", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
								vi = Model.objM[microbeCopyNr].tta.z;   
								radio_MOIcenter.Checked = true;
								break;
							default:
								break;
						}   
					}
				}
			}
			else
			{
				vi = Model.objM[microbeCopyNr].tta.z;  
				radio_MOIcenter.Checked = true;
			}
			
			string s;
			s = vi.ToString("0.00000E+00");
			s += "            ";
			fld_MOIz.Text = s.Substring(0, 12);
		}
		void fld_Mass_Leave(object sender, EventArgs e)
		{
			double w;
			// A value that does not parse only beeps and leaves the mass unchanged.
			if(double.TryParse(fld_Mass.Text, out w))
			{
				Model.objM[microbeCopyNr].M = w;
			}
			else
			{
				Model.Beep();
			}
					
		}
		void fld_r_new_Leave(object sender, EventArgs e)
		{
			updt();
		}
		void fld_x1_new_Leave(object sender, EventArgs e)
		{
			updt();
		}
		void fld_y1_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_a1_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_x2_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_y2_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_a2_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_cx_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		void fld_cy_new_TextChanged(object sender, EventArgs e)
		{
			updt();
		}
		/// <summary>
		/// Edits in the new-value fields only switch the drawing mode back to line/arc; nothing is
		/// redrawn until the next draw call.
		/// </summary>
		void updt()
		{
			mode = 1;
		}
		
		void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The fields and property values are re-shown in the chosen unit system and the unit
			// labels are updated.
			dlgUnitSystem = (int)cbo_UnitSystem.SelectedIndex;
			
			if(!setupAllVar_active)
			{
				setupAllVariables();
			}
			setupFields();          
			doCalcPhysicalProperties();
			setupAllUnits();
		}
		
		void setupAllVariables()
		{
		}
		
		void setupAllUnits()
		{
			// Systems 1 and 2 share the same cm and g labels; system 0 uses m and kg.
			switch(dlgUnitSystem)
			{
				case 0:
					txt_mass.Text 	= "[kg]";
					txt_comX.Text 	= "[m]";
					txt_comY.Text 	= "[m]";
					txt_moi.Text 	= "[kg m2]";
					txt_xs.Text 	= "[m]";
					txt_ys.Text 	= "[m]";
					txt_angs.Text 	= "[°]";
					txt_xn.Text 	= "[m]";
					txt_yn.Text 	= "[m]";
					txt_angn.Text 	= "[°]";
					break;
				case 1:
					txt_mass.Text 	= "[g]";
					txt_comX.Text 	= "[cm]";
					txt_comY.Text 	= "[cm]";
					txt_moi.Text 	= "[g cm2]";
					txt_xs.Text 	= "[cm]";
					txt_ys.Text 	= "[cm]";
					txt_angs.Text 	= "[°]";
					txt_xn.Text 	= "[cm]";
					txt_yn.Text 	= "[cm]";
					txt_angn.Text 	= "[°]";
					break;
				case 2:
					txt_mass.Text 	= "[g]";
					txt_comX.Text 	= "[cm]";
					txt_comY.Text 	= "[cm]";
					txt_moi.Text 	= "[g cm2]";
					txt_xs.Text 	= "[cm]";
					txt_ys.Text 	= "[cm]";
					txt_angs.Text 	= "[°]";
					txt_xn.Text 	= "[cm]";
					txt_yn.Text 	= "[cm]";
					txt_angn.Text 	= "[°]";
					break;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and places the controls and wires their events. button1 is the previous-element
		/// button, both center-of-mass radios share radio_COMorigin_CheckedChanged, and both
		/// moment-of-inertia radios share radio_MOIcenter_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditELAC));
			this.fld_textBox2 = new System.Windows.Forms.TextBox();
			this.btn_draw_PG = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btn_draw_LA = new System.Windows.Forms.Button();
			this.btn_zoomPlus = new System.Windows.Forms.Button();
			this.btn_zoomMinus = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.fld_oNr = new System.Windows.Forms.TextBox();
			this.fld_cNr = new System.Windows.Forms.TextBox();
			this.fld_eNr = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.fld_eType = new System.Windows.Forms.TextBox();
			this.fld_cx = new System.Windows.Forms.TextBox();
			this.fld_cy = new System.Windows.Forms.TextBox();
			this.fld_cy_new = new System.Windows.Forms.TextBox();
			this.fld_cx_new = new System.Windows.Forms.TextBox();
			this.txt_xn = new System.Windows.Forms.Label();
			this.txt_xs = new System.Windows.Forms.Label();
			this.txt_yn = new System.Windows.Forms.Label();
			this.txt_ys = new System.Windows.Forms.Label();
			this.btn_selectNextElem = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.fld_a1 = new System.Windows.Forms.TextBox();
			this.fld_a1_new = new System.Windows.Forms.TextBox();
			this.txt_angs = new System.Windows.Forms.Label();
			this.txt_angn = new System.Windows.Forms.Label();
			this.fld_r_new = new System.Windows.Forms.TextBox();
			this.fld_r = new System.Windows.Forms.TextBox();
			this.fld_y1_new = new System.Windows.Forms.TextBox();
			this.fld_x1_new = new System.Windows.Forms.TextBox();
			this.fld_y1 = new System.Windows.Forms.TextBox();
			this.fld_x1 = new System.Windows.Forms.TextBox();
			this.fld_y2_new = new System.Windows.Forms.TextBox();
			this.fld_x2_new = new System.Windows.Forms.TextBox();
			this.fld_y2 = new System.Windows.Forms.TextBox();
			this.fld_x2 = new System.Windows.Forms.TextBox();
			this.fld_a2_new = new System.Windows.Forms.TextBox();
			this.fld_a2 = new System.Windows.Forms.TextBox();
			this.fld_oName = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btn_StoreNewValues = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.btn_ResetValues = new System.Windows.Forms.Button();
			this.checkBox_update = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txt_mass = new System.Windows.Forms.Label();
			this.fld_Mass = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.checkBox_autoMass = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txt_comY = new System.Windows.Forms.Label();
			this.txt_comX = new System.Windows.Forms.Label();
			this.radio_COMselected = new System.Windows.Forms.RadioButton();
			this.radio_COMorigin = new System.Windows.Forms.RadioButton();
			this.label22 = new System.Windows.Forms.Label();
			this.fld_COMy = new System.Windows.Forms.TextBox();
			this.fld_COMx = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.checkBox_autoCOM = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txt_moi = new System.Windows.Forms.Label();
			this.radio_MOIselected = new System.Windows.Forms.RadioButton();
			this.radio_MOIcenter = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.fld_MOIz = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.checkBox_autoMOI = new System.Windows.Forms.CheckBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// fld_textBox2
			// 
			this.fld_textBox2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.fld_textBox2.Location = new System.Drawing.Point(396, 27);
			this.fld_textBox2.Multiline = true;
			this.fld_textBox2.Name = "fld_textBox2";
			this.fld_textBox2.ReadOnly = true;
			this.fld_textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fld_textBox2.Size = new System.Drawing.Size(180, 320);
			this.fld_textBox2.TabIndex = 16;
			// 
			// btn_draw_PG
			// 
			this.btn_draw_PG.Location = new System.Drawing.Point(215, 384);
			this.btn_draw_PG.Name = "btn_draw_PG";
			this.btn_draw_PG.Size = new System.Drawing.Size(166, 24);
			this.btn_draw_PG.TabIndex = 15;
			this.btn_draw_PG.Text = "draw Polygon-representation";
			this.btn_draw_PG.UseVisualStyleBackColor = true;
			this.btn_draw_PG.Click += new System.EventHandler(this.btn_draw_PG_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(677, 741);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(84, 24);
			this.btn_Cancel.TabIndex = 13;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(764, 741);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(84, 24);
			this.btn_ok.TabIndex = 12;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(34, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(347, 320);
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// btn_draw_LA
			// 
			this.btn_draw_LA.Location = new System.Drawing.Point(215, 354);
			this.btn_draw_LA.Name = "btn_draw_LA";
			this.btn_draw_LA.Size = new System.Drawing.Size(166, 24);
			this.btn_draw_LA.TabIndex = 20;
			this.btn_draw_LA.Text = "draw Line-Arc-representation";
			this.btn_draw_LA.UseVisualStyleBackColor = true;
			this.btn_draw_LA.Click += new System.EventHandler(this.btn_draw_LA_Click);
			// 
			// btn_zoomPlus
			// 
			this.btn_zoomPlus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_zoomPlus.Location = new System.Drawing.Point(34, 354);
			this.btn_zoomPlus.Name = "btn_zoomPlus";
			this.btn_zoomPlus.Size = new System.Drawing.Size(34, 34);
			this.btn_zoomPlus.TabIndex = 21;
			this.btn_zoomPlus.Text = "+";
			this.btn_zoomPlus.UseVisualStyleBackColor = true;
			this.btn_zoomPlus.Click += new System.EventHandler(this.btn_zoomPlus_Click);
			// 
			// btn_zoomMinus
			// 
			this.btn_zoomMinus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_zoomMinus.Location = new System.Drawing.Point(74, 354);
			this.btn_zoomMinus.Name = "btn_zoomMinus";
			this.btn_zoomMinus.Size = new System.Drawing.Size(34, 34);
			this.btn_zoomMinus.TabIndex = 22;
			this.btn_zoomMinus.Text = "−";
			this.btn_zoomMinus.UseVisualStyleBackColor = true;
			this.btn_zoomMinus.Click += new System.EventHandler(this.btn_zoomMinus_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 391);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 13);
			this.label1.TabIndex = 23;
			this.label1.Text = "Zoom Drawing";
			// 
			// fld_oNr
			// 
			this.fld_oNr.Location = new System.Drawing.Point(6, 27);
			this.fld_oNr.Name = "fld_oNr";
			this.fld_oNr.ReadOnly = true;
			this.fld_oNr.Size = new System.Drawing.Size(51, 20);
			this.fld_oNr.TabIndex = 24;
			// 
			// fld_cNr
			// 
			this.fld_cNr.Location = new System.Drawing.Point(6, 51);
			this.fld_cNr.Name = "fld_cNr";
			this.fld_cNr.ReadOnly = true;
			this.fld_cNr.Size = new System.Drawing.Size(51, 20);
			this.fld_cNr.TabIndex = 25;
			// 
			// fld_eNr
			// 
			this.fld_eNr.Location = new System.Drawing.Point(6, 75);
			this.fld_eNr.Name = "fld_eNr";
			this.fld_eNr.ReadOnly = true;
			this.fld_eNr.Size = new System.Drawing.Size(51, 20);
			this.fld_eNr.TabIndex = 26;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(34, 461);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 28;
			this.label2.Text = "Object Nr.";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(34, 485);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 29;
			this.label3.Text = "Contour Nr.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(34, 509);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 30;
			this.label4.Text = "Element";
			// 
			// fld_eType
			// 
			this.fld_eType.Location = new System.Drawing.Point(63, 75);
			this.fld_eType.Name = "fld_eType";
			this.fld_eType.ReadOnly = true;
			this.fld_eType.Size = new System.Drawing.Size(65, 20);
			this.fld_eType.TabIndex = 32;
			// 
			// fld_cx
			// 
			this.fld_cx.Location = new System.Drawing.Point(9, 86);
			this.fld_cx.Name = "fld_cx";
			this.fld_cx.ReadOnly = true;
			this.fld_cx.Size = new System.Drawing.Size(84, 20);
			this.fld_cx.TabIndex = 34;
			// 
			// fld_cy
			// 
			this.fld_cy.Location = new System.Drawing.Point(97, 86);
			this.fld_cy.Name = "fld_cy";
			this.fld_cy.ReadOnly = true;
			this.fld_cy.Size = new System.Drawing.Size(86, 20);
			this.fld_cy.TabIndex = 35;
			// 
			// fld_cy_new
			// 
			this.fld_cy_new.Location = new System.Drawing.Point(95, 86);
			this.fld_cy_new.Name = "fld_cy_new";
			this.fld_cy_new.Size = new System.Drawing.Size(84, 20);
			this.fld_cy_new.TabIndex = 37;
			this.fld_cy_new.TextChanged += new System.EventHandler(this.fld_cy_new_TextChanged);
			// 
			// fld_cx_new
			// 
			this.fld_cx_new.Location = new System.Drawing.Point(9, 86);
			this.fld_cx_new.Name = "fld_cx_new";
			this.fld_cx_new.Size = new System.Drawing.Size(83, 20);
			this.fld_cx_new.TabIndex = 36;
			this.fld_cx_new.TextChanged += new System.EventHandler(this.fld_cx_new_TextChanged);
			// 
			// txt_xn
			// 
			this.txt_xn.AutoSize = true;
			this.txt_xn.Location = new System.Drawing.Point(36, 20);
			this.txt_xn.Name = "txt_xn";
			this.txt_xn.Size = new System.Drawing.Size(35, 13);
			this.txt_xn.TabIndex = 40;
			this.txt_xn.Text = "x [cm]";
			// 
			// txt_xs
			// 
			this.txt_xs.AutoSize = true;
			this.txt_xs.Location = new System.Drawing.Point(35, 20);
			this.txt_xs.Name = "txt_xs";
			this.txt_xs.Size = new System.Drawing.Size(35, 13);
			this.txt_xs.TabIndex = 41;
			this.txt_xs.Text = "x [cm]";
			// 
			// txt_yn
			// 
			this.txt_yn.AutoSize = true;
			this.txt_yn.Location = new System.Drawing.Point(120, 20);
			this.txt_yn.Name = "txt_yn";
			this.txt_yn.Size = new System.Drawing.Size(35, 13);
			this.txt_yn.TabIndex = 42;
			this.txt_yn.Text = "y [cm]";
			// 
			// txt_ys
			// 
			this.txt_ys.AutoSize = true;
			this.txt_ys.Location = new System.Drawing.Point(123, 20);
			this.txt_ys.Name = "txt_ys";
			this.txt_ys.Size = new System.Drawing.Size(35, 13);
			this.txt_ys.TabIndex = 43;
			this.txt_ys.Text = "y [cm]";
			// 
			// btn_selectNextElem
			// 
			this.btn_selectNextElem.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_selectNextElem.Location = new System.Drawing.Point(168, 354);
			this.btn_selectNextElem.Name = "btn_selectNextElem";
			this.btn_selectNextElem.Size = new System.Drawing.Size(34, 34);
			this.btn_selectNextElem.TabIndex = 46;
			this.btn_selectNextElem.Text = "►";
			this.btn_selectNextElem.UseVisualStyleBackColor = true;
			this.btn_selectNextElem.Click += new System.EventHandler(this.btn_selectNextElem_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(34, 633);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(58, 13);
			this.label13.TabIndex = 47;
			this.label13.Text = "Center  (**)";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(34, 586);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 13);
			this.label14.TabIndex = 48;
			this.label14.Text = "Start Point";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(34, 610);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 13);
			this.label15.TabIndex = 49;
			this.label15.Text = "End Point";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(34, 656);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(40, 13);
			this.label16.TabIndex = 50;
			this.label16.Text = "Radius";
			// 
			// fld_a1
			// 
			this.fld_a1.Location = new System.Drawing.Point(187, 39);
			this.fld_a1.Name = "fld_a1";
			this.fld_a1.ReadOnly = true;
			this.fld_a1.Size = new System.Drawing.Size(84, 20);
			this.fld_a1.TabIndex = 51;
			// 
			// fld_a1_new
			// 
			this.fld_a1_new.Location = new System.Drawing.Point(182, 39);
			this.fld_a1_new.Name = "fld_a1_new";
			this.fld_a1_new.Size = new System.Drawing.Size(84, 20);
			this.fld_a1_new.TabIndex = 52;
			this.fld_a1_new.TextChanged += new System.EventHandler(this.fld_a1_new_TextChanged);
			// 
			// txt_angs
			// 
			this.txt_angs.AutoSize = true;
			this.txt_angs.Location = new System.Drawing.Point(205, 20);
			this.txt_angs.Name = "txt_angs";
			this.txt_angs.Size = new System.Drawing.Size(46, 13);
			this.txt_angs.TabIndex = 53;
			this.txt_angs.Text = "angle [°]";
			// 
			// txt_angn
			// 
			this.txt_angn.AutoSize = true;
			this.txt_angn.Location = new System.Drawing.Point(203, 20);
			this.txt_angn.Name = "txt_angn";
			this.txt_angn.Size = new System.Drawing.Size(46, 13);
			this.txt_angn.TabIndex = 54;
			this.txt_angn.Text = "angle [°]";
			// 
			// fld_r_new
			// 
			this.fld_r_new.Location = new System.Drawing.Point(8, 109);
			this.fld_r_new.Name = "fld_r_new";
			this.fld_r_new.Size = new System.Drawing.Size(84, 20);
			this.fld_r_new.TabIndex = 56;
			this.fld_r_new.Leave += new System.EventHandler(this.fld_r_new_Leave);
			// 
			// fld_r
			// 
			this.fld_r.Location = new System.Drawing.Point(9, 109);
			this.fld_r.Name = "fld_r";
			this.fld_r.ReadOnly = true;
			this.fld_r.Size = new System.Drawing.Size(82, 20);
			this.fld_r.TabIndex = 55;
			// 
			// fld_y1_new
			// 
			this.fld_y1_new.Location = new System.Drawing.Point(95, 39);
			this.fld_y1_new.Name = "fld_y1_new";
			this.fld_y1_new.Size = new System.Drawing.Size(84, 20);
			this.fld_y1_new.TabIndex = 60;
			this.fld_y1_new.TextChanged += new System.EventHandler(this.fld_y1_new_TextChanged);
			// 
			// fld_x1_new
			// 
			this.fld_x1_new.AcceptsReturn = true;
			this.fld_x1_new.Location = new System.Drawing.Point(8, 39);
			this.fld_x1_new.Name = "fld_x1_new";
			this.fld_x1_new.Size = new System.Drawing.Size(84, 20);
			this.fld_x1_new.TabIndex = 59;
			this.fld_x1_new.Leave += new System.EventHandler(this.fld_x1_new_Leave);
			// 
			// fld_y1
			// 
			this.fld_y1.Location = new System.Drawing.Point(97, 39);
			this.fld_y1.Name = "fld_y1";
			this.fld_y1.ReadOnly = true;
			this.fld_y1.Size = new System.Drawing.Size(86, 20);
			this.fld_y1.TabIndex = 58;
			// 
			// fld_x1
			// 
			this.fld_x1.Location = new System.Drawing.Point(9, 39);
			this.fld_x1.Name = "fld_x1";
			this.fld_x1.ReadOnly = true;
			this.fld_x1.Size = new System.Drawing.Size(84, 20);
			this.fld_x1.TabIndex = 57;
			// 
			// fld_y2_new
			// 
			this.fld_y2_new.Location = new System.Drawing.Point(95, 63);
			this.fld_y2_new.Name = "fld_y2_new";
			this.fld_y2_new.Size = new System.Drawing.Size(84, 20);
			this.fld_y2_new.TabIndex = 66;
			this.fld_y2_new.TextChanged += new System.EventHandler(this.fld_y2_new_TextChanged);
			// 
			// fld_x2_new
			// 
			this.fld_x2_new.Location = new System.Drawing.Point(8, 63);
			this.fld_x2_new.Name = "fld_x2_new";
			this.fld_x2_new.Size = new System.Drawing.Size(84, 20);
			this.fld_x2_new.TabIndex = 65;
			this.fld_x2_new.TextChanged += new System.EventHandler(this.fld_x2_new_TextChanged);
			// 
			// fld_y2
			// 
			this.fld_y2.Location = new System.Drawing.Point(97, 63);
			this.fld_y2.Name = "fld_y2";
			this.fld_y2.ReadOnly = true;
			this.fld_y2.Size = new System.Drawing.Size(86, 20);
			this.fld_y2.TabIndex = 64;
			// 
			// fld_x2
			// 
			this.fld_x2.Location = new System.Drawing.Point(9, 63);
			this.fld_x2.Name = "fld_x2";
			this.fld_x2.ReadOnly = true;
			this.fld_x2.Size = new System.Drawing.Size(84, 20);
			this.fld_x2.TabIndex = 63;
			// 
			// fld_a2_new
			// 
			this.fld_a2_new.Location = new System.Drawing.Point(182, 63);
			this.fld_a2_new.Name = "fld_a2_new";
			this.fld_a2_new.Size = new System.Drawing.Size(84, 20);
			this.fld_a2_new.TabIndex = 62;
			this.fld_a2_new.TextChanged += new System.EventHandler(this.fld_a2_new_TextChanged);
			// 
			// fld_a2
			// 
			this.fld_a2.Location = new System.Drawing.Point(187, 63);
			this.fld_a2.Name = "fld_a2";
			this.fld_a2.ReadOnly = true;
			this.fld_a2.Size = new System.Drawing.Size(84, 20);
			this.fld_a2.TabIndex = 61;
			// 
			// fld_oName
			// 
			this.fld_oName.Location = new System.Drawing.Point(61, 27);
			this.fld_oName.Name = "fld_oName";
			this.fld_oName.ReadOnly = true;
			this.fld_oName.Size = new System.Drawing.Size(207, 20);
			this.fld_oName.TabIndex = 67;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.fld_y2_new);
			this.groupBox1.Controls.Add(this.fld_r_new);
			this.groupBox1.Controls.Add(this.txt_angn);
			this.groupBox1.Controls.Add(this.fld_x2_new);
			this.groupBox1.Controls.Add(this.txt_yn);
			this.groupBox1.Controls.Add(this.fld_a2_new);
			this.groupBox1.Controls.Add(this.txt_xn);
			this.groupBox1.Controls.Add(this.fld_cy_new);
			this.groupBox1.Controls.Add(this.fld_y1_new);
			this.groupBox1.Controls.Add(this.fld_cx_new);
			this.groupBox1.Controls.Add(this.fld_x1_new);
			this.groupBox1.Controls.Add(this.fld_a1_new);
			this.groupBox1.Location = new System.Drawing.Point(388, 544);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(282, 139);
			this.groupBox1.TabIndex = 68;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Set New Values (selected item)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.fld_y2);
			this.groupBox2.Controls.Add(this.fld_r);
			this.groupBox2.Controls.Add(this.txt_angs);
			this.groupBox2.Controls.Add(this.fld_x2);
			this.groupBox2.Controls.Add(this.txt_ys);
			this.groupBox2.Controls.Add(this.txt_xs);
			this.groupBox2.Controls.Add(this.fld_a2);
			this.groupBox2.Controls.Add(this.fld_cy);
			this.groupBox2.Controls.Add(this.fld_y1);
			this.groupBox2.Controls.Add(this.fld_cx);
			this.groupBox2.Controls.Add(this.fld_a1);
			this.groupBox2.Controls.Add(this.fld_x1);
			this.groupBox2.Location = new System.Drawing.Point(94, 544);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(288, 139);
			this.groupBox2.TabIndex = 69;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Actual Values (selected item)";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.fld_oName);
			this.groupBox3.Controls.Add(this.fld_eType);
			this.groupBox3.Controls.Add(this.fld_eNr);
			this.groupBox3.Controls.Add(this.fld_cNr);
			this.groupBox3.Controls.Add(this.fld_oNr);
			this.groupBox3.Location = new System.Drawing.Point(94, 431);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(284, 107);
			this.groupBox3.TabIndex = 70;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Selection";
			// 
			// btn_StoreNewValues
			// 
			this.btn_StoreNewValues.Location = new System.Drawing.Point(396, 689);
			this.btn_StoreNewValues.Name = "btn_StoreNewValues";
			this.btn_StoreNewValues.Size = new System.Drawing.Size(258, 24);
			this.btn_StoreNewValues.TabIndex = 71;
			this.btn_StoreNewValues.Text = "Store New Values";
			this.btn_StoreNewValues.UseVisualStyleBackColor = true;
			this.btn_StoreNewValues.Click += new System.EventHandler(this.btn_StoreNewValues_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(34, 752);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(477, 13);
			this.label5.TabIndex = 67;
			this.label5.Text = "(**) : Arc centers will be recalculated automatically from the other three variables in case of changes.\r\n";
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.Location = new System.Drawing.Point(128, 354);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(34, 34);
			this.button1.TabIndex = 72;
			this.button1.Text = "◄";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.btn_selectPrevElem_Click);
			// 
			// btn_ResetValues
			// 
			this.btn_ResetValues.Location = new System.Drawing.Point(103, 689);
			this.btn_ResetValues.Name = "btn_ResetValues";
			this.btn_ResetValues.Size = new System.Drawing.Size(262, 24);
			this.btn_ResetValues.TabIndex = 73;
			this.btn_ResetValues.Text = "Reset All Changes";
			this.btn_ResetValues.UseVisualStyleBackColor = true;
			this.btn_ResetValues.Click += new System.EventHandler(this.btn_ResetValues_Click);
			// 
			// checkBox_update
			// 
			this.checkBox_update.AutoSize = true;
			this.checkBox_update.Location = new System.Drawing.Point(396, 354);
			this.checkBox_update.Name = "checkBox_update";
			this.checkBox_update.Size = new System.Drawing.Size(109, 17);
			this.checkBox_update.TabIndex = 74;
			this.checkBox_update.Text = "always update list";
			this.checkBox_update.UseVisualStyleBackColor = true;
			this.checkBox_update.CheckedChanged += new System.EventHandler(this.checkBox_update_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(127, 391);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 13);
			this.label6.TabIndex = 77;
			this.label6.Text = "Select Element";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(394, 389);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(236, 78);
			this.label7.TabIndex = 78;
			this.label7.Text = resources.GetString("label7.Text");
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txt_mass);
			this.groupBox4.Controls.Add(this.fld_Mass);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.checkBox_autoMass);
			this.groupBox4.Location = new System.Drawing.Point(594, 65);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(254, 65);
			this.groupBox4.TabIndex = 82;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "mass (*)";
			// 
			// txt_mass
			// 
			this.txt_mass.AutoSize = true;
			this.txt_mass.Location = new System.Drawing.Point(156, 39);
			this.txt_mass.Name = "txt_mass";
			this.txt_mass.Size = new System.Drawing.Size(19, 13);
			this.txt_mass.TabIndex = 89;
			this.txt_mass.Text = "[g]";
			// 
			// fld_Mass
			// 
			this.fld_Mass.AcceptsReturn = true;
			this.fld_Mass.Location = new System.Drawing.Point(66, 36);
			this.fld_Mass.Name = "fld_Mass";
			this.fld_Mass.ReadOnly = true;
			this.fld_Mass.Size = new System.Drawing.Size(86, 20);
			this.fld_Mass.TabIndex = 84;
			this.fld_Mass.Leave += new System.EventHandler(this.fld_Mass_Leave);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(7, 39);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(55, 13);
			this.label12.TabIndex = 1;
			this.label12.Text = "M ............";
			// 
			// checkBox_autoMass
			// 
			this.checkBox_autoMass.AutoSize = true;
			this.checkBox_autoMass.Location = new System.Drawing.Point(6, 19);
			this.checkBox_autoMass.Name = "checkBox_autoMass";
			this.checkBox_autoMass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBox_autoMass.Size = new System.Drawing.Size(74, 17);
			this.checkBox_autoMass.TabIndex = 0;
			this.checkBox_autoMass.Text = "........ auto";
			this.checkBox_autoMass.UseVisualStyleBackColor = true;
			this.checkBox_autoMass.CheckedChanged += new System.EventHandler(this.checkBox_autoMass_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txt_comY);
			this.groupBox5.Controls.Add(this.txt_comX);
			this.groupBox5.Controls.Add(this.radio_COMselected);
			this.groupBox5.Controls.Add(this.radio_COMorigin);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.fld_COMy);
			this.groupBox5.Controls.Add(this.fld_COMx);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.checkBox_autoCOM);
			this.groupBox5.Location = new System.Drawing.Point(594, 139);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(254, 99);
			this.groupBox5.TabIndex = 83;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "center of mass (*)";
			// 
			// txt_comY
			// 
			this.txt_comY.AutoSize = true;
			this.txt_comY.Location = new System.Drawing.Point(205, 20);
			this.txt_comY.Name = "txt_comY";
			this.txt_comY.Size = new System.Drawing.Size(35, 13);
			this.txt_comY.TabIndex = 85;
			this.txt_comY.Text = "y [cm]";
			// 
			// txt_comX
			// 
			this.txt_comX.AutoSize = true;
			this.txt_comX.Location = new System.Drawing.Point(115, 19);
			this.txt_comX.Name = "txt_comX";
			this.txt_comX.Size = new System.Drawing.Size(35, 13);
			this.txt_comX.TabIndex = 84;
			this.txt_comX.Text = "x [cm]";
			// 
			// radio_COMselected
			// 
			this.radio_COMselected.AutoSize = true;
			this.radio_COMselected.Location = new System.Drawing.Point(66, 76);
			this.radio_COMselected.Name = "radio_COMselected";
			this.radio_COMselected.Size = new System.Drawing.Size(96, 17);
			this.radio_COMselected.TabIndex = 88;
			this.radio_COMselected.TabStop = true;
			this.radio_COMselected.Text = "reference point";
			this.radio_COMselected.UseVisualStyleBackColor = true;
			this.radio_COMselected.CheckedChanged += new System.EventHandler(this.radio_COMorigin_CheckedChanged);
			// 
			// radio_COMorigin
			// 
			this.radio_COMorigin.AutoSize = true;
			this.radio_COMorigin.Location = new System.Drawing.Point(66, 58);
			this.radio_COMorigin.Name = "radio_COMorigin";
			this.radio_COMorigin.Size = new System.Drawing.Size(88, 17);
			this.radio_COMorigin.TabIndex = 87;
			this.radio_COMorigin.TabStop = true;
			this.radio_COMorigin.Text = "point of origin";
			this.radio_COMorigin.UseVisualStyleBackColor = true;
			this.radio_COMorigin.CheckedChanged += new System.EventHandler(this.radio_COMorigin_CheckedChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(7, 60);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(56, 13);
			this.label22.TabIndex = 86;
			this.label22.Text = "relative to:";
			// 
			// fld_COMy
			// 
			this.fld_COMy.AcceptsReturn = true;
			this.fld_COMy.Location = new System.Drawing.Point(156, 36);
			this.fld_COMy.Name = "fld_COMy";
			this.fld_COMy.ReadOnly = true;
			this.fld_COMy.Size = new System.Drawing.Size(86, 20);
			this.fld_COMy.TabIndex = 86;
			// 
			// fld_COMx
			// 
			this.fld_COMx.AcceptsReturn = true;
			this.fld_COMx.Location = new System.Drawing.Point(66, 36);
			this.fld_COMx.Name = "fld_COMx";
			this.fld_COMx.ReadOnly = true;
			this.fld_COMx.Size = new System.Drawing.Size(86, 20);
			this.fld_COMx.TabIndex = 85;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(7, 39);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(55, 13);
			this.label19.TabIndex = 2;
			this.label19.Text = "position ...";
			// 
			// checkBox_autoCOM
			// 
			this.checkBox_autoCOM.AutoSize = true;
			this.checkBox_autoCOM.Location = new System.Drawing.Point(6, 19);
			this.checkBox_autoCOM.Name = "checkBox_autoCOM";
			this.checkBox_autoCOM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBox_autoCOM.Size = new System.Drawing.Size(74, 17);
			this.checkBox_autoCOM.TabIndex = 1;
			this.checkBox_autoCOM.Text = "........ auto";
			this.checkBox_autoCOM.UseVisualStyleBackColor = true;
			this.checkBox_autoCOM.CheckedChanged += new System.EventHandler(this.checkBox_autoCOM_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.txt_moi);
			this.groupBox6.Controls.Add(this.radio_MOIselected);
			this.groupBox6.Controls.Add(this.radio_MOIcenter);
			this.groupBox6.Controls.Add(this.label23);
			this.groupBox6.Controls.Add(this.fld_MOIz);
			this.groupBox6.Controls.Add(this.label20);
			this.groupBox6.Controls.Add(this.checkBox_autoMOI);
			this.groupBox6.Location = new System.Drawing.Point(594, 247);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(254, 100);
			this.groupBox6.TabIndex = 83;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "moment of inertia (*)";
			// 
			// txt_moi
			// 
			this.txt_moi.AutoSize = true;
			this.txt_moi.Location = new System.Drawing.Point(156, 39);
			this.txt_moi.Name = "txt_moi";
			this.txt_moi.Size = new System.Drawing.Size(42, 13);
			this.txt_moi.TabIndex = 86;
			this.txt_moi.Text = "[g cm2]";
			// 
			// radio_MOIselected
			// 
			this.radio_MOIselected.AutoSize = true;
			this.radio_MOIselected.Location = new System.Drawing.Point(66, 77);
			this.radio_MOIselected.Name = "radio_MOIselected";
			this.radio_MOIselected.Size = new System.Drawing.Size(96, 17);
			this.radio_MOIselected.TabIndex = 91;
			this.radio_MOIselected.TabStop = true;
			this.radio_MOIselected.Text = "reference point";
			this.radio_MOIselected.UseVisualStyleBackColor = true;
			this.radio_MOIselected.Click += new System.EventHandler(this.radio_MOIcenter_Click);
			// 
			// radio_MOIcenter
			// 
			this.radio_MOIcenter.AutoSize = true;
			this.radio_MOIcenter.Location = new System.Drawing.Point(66, 59);
			this.radio_MOIcenter.Name = "radio_MOIcenter";
			this.radio_MOIcenter.Size = new System.Drawing.Size(94, 17);
			this.radio_MOIcenter.TabIndex = 89;
			this.radio_MOIcenter.TabStop = true;
			this.radio_MOIcenter.Text = "center of mass";
			this.radio_MOIcenter.UseVisualStyleBackColor = true;
			this.radio_MOIcenter.Click += new System.EventHandler(this.radio_MOIcenter_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(7, 61);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(56, 13);
			this.label23.TabIndex = 87;
			this.label23.Text = "relative to:";
			// 
			// fld_MOIz
			// 
			this.fld_MOIz.AcceptsReturn = true;
			this.fld_MOIz.Location = new System.Drawing.Point(66, 36);
			this.fld_MOIz.Name = "fld_MOIz";
			this.fld_MOIz.ReadOnly = true;
			this.fld_MOIz.Size = new System.Drawing.Size(86, 20);
			this.fld_MOIz.TabIndex = 87;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(7, 39);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "Jz ............";
			// 
			// checkBox_autoMOI
			// 
			this.checkBox_autoMOI.AutoSize = true;
			this.checkBox_autoMOI.Location = new System.Drawing.Point(6, 19);
			this.checkBox_autoMOI.Name = "checkBox_autoMOI";
			this.checkBox_autoMOI.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBox_autoMOI.Size = new System.Drawing.Size(74, 17);
			this.checkBox_autoMOI.TabIndex = 2;
			this.checkBox_autoMOI.Text = "........ auto";
			this.checkBox_autoMOI.UseVisualStyleBackColor = true;
			this.checkBox_autoMOI.CheckedChanged += new System.EventHandler(this.checkBox_autoMOI_CheckedChanged);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(34, 737);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(353, 13);
			this.label27.TabIndex = 84;
			this.label27.Text = "(*)  : Recalculation of physical properties is done when leaving the Dialog.";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(674, 583);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(179, 143);
			this.label28.TabIndex = 85;
			this.label28.Text = resources.GetString("label28.Text");
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.IntegralHeight = false;
			this.cbo_UnitSystem.Items.AddRange(new object[] {
									"m-kg-s  system",
									"cm-g-µs  system",
									"cm-g-s  system"});
			this.cbo_UnitSystem.Location = new System.Drawing.Point(671, 27);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(177, 21);
			this.cbo_UnitSystem.TabIndex = 86;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(601, 30);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(65, 13);
			this.label29.TabIndex = 87;
			this.label29.Text = "unit system :";
			// 
			// EditELAC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(874, 782);
			this.ControlBox = false;
			this.Controls.Add(this.label29);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.checkBox_update);
			this.Controls.Add(this.btn_ResetValues);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btn_StoreNewValues);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.btn_selectNextElem);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_zoomMinus);
			this.Controls.Add(this.btn_zoomPlus);
			this.Controls.Add(this.btn_draw_LA);
			this.Controls.Add(this.fld_textBox2);
			this.Controls.Add(this.btn_draw_PG);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EditELAC";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Extruded Line-Arc-Contour";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.EditELAC_Load);
			this.Shown += new System.EventHandler(this.EditELAC_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
