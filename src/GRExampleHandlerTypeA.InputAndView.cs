/*
 * Turns keyboard, mouse and wheel input on an OpenGL view into changes of the shared camera offset
 * mCameraPosition and of the arcball rotation mAB, which is copied into the 16-element mArcBall
 * array. MouseDown records where a press began and sets stillDown, MouseMove uses that state to
 * rotate or pan while a button is held, and MouseUp clears it. In picking mode
 * (Model.Pref_sonar_3DRotCenter 3) a left click selects an object and shifts the camera by how far
 * the rotation center moved. Helpers also reset the view, draw solid and wireframe tori from
 * quads, run a GLU tessellation of a fixed contour, and intersect the mouse ray with the plane z =
 * 0.
 */
using System;
using System.Windows.Forms;
using Tao.OpenGl;
using ELRARIO.GRV10;
using System.Drawing;

using sonar;

public partial class GRExampleHandlerTypeA
{
  
  /// <summary>
  /// Each key test is separate, so A and Up both raise Y by 10 and Z and Down both lower it, while
  /// Left and Right move X. Keys not listed leave the camera unchanged.
  /// </summary>
  public void KeyDown(object sender, KeyEventArgs e)
  {
    if (e.KeyCode == Keys.A)
    {
      mCameraPosition.mY += 10.0f;           
    }
    if (e.KeyCode == Keys.Z)
    {
      mCameraPosition.mY -= 10.0f;           
    }

    if (e.KeyCode == Keys.Up)
    {
      mCameraPosition.mY += 10.0f;           
    }
    if (e.KeyCode == Keys.Down)
    {
      mCameraPosition.mY -= 10.0f;           
    }
    if (e.KeyCode == Keys.Left)
    {
      mCameraPosition.mX -= 10.0f;           
    }
    if (e.KeyCode == Keys.Right)
    {
      mCameraPosition.mX += 10.0f;           
    }

  }



  public void KeyUp(object sender, KeyEventArgs e)
  {
  }



  public void MouseDown(object sender, MouseEventArgs e)
  {
  
    switch (e.Button)
    {
      case MouseButtons.Left:
        // Only the left button needs the control itself, to read the cursor and to pick, so a null
        // or foreign sender ends the handler. Right and middle presses skip this check.
        if (sender == null)
          return;
        if (!(sender is GRControl))
          return;

        int selectedObjIndex ;
        int mouse_x;
        int mouse_y;
        double openGL_ReductionFactor;
        float solx ,soly, solz ;
        
        GRControl gcl = sender as GRControl;
        GR gri = gcl.GetGR();
         
        // BEGIN: get mouse position on screen
          int windowWidth = gcl.ClientRectangle.Width;
          int windowHeight = gcl.ClientRectangle.Height;

          // The position comes from Cursor.Position converted to client coordinates rather than
          // from e.Location, so it is where the cursor is when the handler runs.
          System.Drawing.Point mousePos = gcl.PointToClient(Cursor.Position);
          mouse_x =mousePos.X;
          mouse_y = gcl.PointToClient(Cursor.Position).Y;
         // END: get mouse position on screen
        switch (Model.Pref_sonar_3DRotCenter)
        {
           // Rotation modes 0 to 2 only record the start point. Any Pref_sonar_3DRotCenter value
           // outside 0 to 3 records nothing and leaves stillDown unchanged.
           case 0:
           case 1:
           case 2:
           {
            old_mouse_x = mouse_x;
            old_mouse_y = mouse_y;
            startMouse_x = mouse_x;
            startMouse_y = mouse_y;
            stillDown = true;
            break;
           }
           case 3:    // pick object
           {
            old_mouse_x = mouse_x;
            old_mouse_y = mouse_y;
            startMouse_x = mouse_x;
            startMouse_y = mouse_y;
              
            selectedObjIndex = openGL_FindMagentaObject(gcl,startMouse_x, startMouse_y);
            // An index of 0 counts as no hit, because selectedObj 0 is also what the else branch
            // stores for "nothing selected".
            if (selectedObjIndex > 0)
            {
             Model.selectedObj =   selectedObjIndex; 
             Model.objM[selectedObjIndex].selected = true;
             ext3D oldCtrModel = ctrModel;
             ctrModel = Model.objM[Model.selectedObj].bPt;     // sync to Magentadriver
             ext3D newCtrModel = ctrModel;
             openGL_ReductionFactor = GetOpenGL_ReductionFactor();
             double openGLsizeFac = Model.openGL_sizeFac;
             // Moves the camera by the change of rotation center, scaled to view units. Example:
             // center x goes from 0 to 5, openGL_sizeFac 2, reduction factor 1, so solx = 10 and
             // mX grows by 10.
             solx = 1*  (float)(openGLsizeFac * (newCtrModel.x - oldCtrModel.x) * openGL_ReductionFactor );
             soly = 1*  (float)(openGLsizeFac * (newCtrModel.y - oldCtrModel.y) * openGL_ReductionFactor );
             solz = 1*  (float)(openGLsizeFac * (newCtrModel.z - oldCtrModel.z) * openGL_ReductionFactor);
             mCameraPosition.mX +=   solx ; 
             mCameraPosition.mY +=   soly ;
             mCameraPosition.mZ +=   solz ;  
             stillDown = true;
            }
            else
            {
             Model.DeselectAll();
             Model.selectedObj = 0; 
             // A miss clears the selection and leaves stillDown false, so dragging after a missed
             // pick does nothing.
             stillDown = false;
            } 
           }
           break;
        }

        break;
      case MouseButtons.Right:
        stillDown = true;
        break;
      case MouseButtons.Middle:
        stillDown = true;
        break;

    }

  }

  public void MouseUp(object sender, MouseEventArgs e)
  {
    stillDown = false;
  }

  /// <summary>
  /// Drags act only while stillDown is set and the cursor has moved. The left button rotates the
  /// arcball and the right or middle button pans the camera.
  /// </summary>
  public void MouseMove(object sender, MouseEventArgs e)
  {
     
   if (sender == null)
    return;
   if (!(sender is GRControl))
    return;

     
   GRControl gcl = sender as GRControl;
   ext3D pOrigin;
   ext3D pTarget;
   ext3D pCenter;
   double  angel;

   switch (Model.Pref_sonar_3DRotCenter)
   {
    case 0:
    case 1:
    case 2:   
    case 3:    
    // Modes 2 and 3 need a selected object. Returning here, or for any mode outside 0 to 3, also
    // skips the old_mouse update at the end.
    if (Model.Pref_sonar_3DRotCenter == 2 && Model.selectedObj <= 0)
     return;

    if (Model.Pref_sonar_3DRotCenter == 3 && Model.selectedObj <= 0)
     return;
 
    int windowWidth = gcl.ClientRectangle.Width;
    int windowHeight = gcl.ClientRectangle.Height;

    System.Drawing.Point mousePos = gcl.PointToClient(Cursor.Position);
    mouse_x =mousePos.X;
    mouse_y = gcl.PointToClient(Cursor.Position).Y;

    pCenter.x = 0;
    pCenter.y = 0;
    pCenter.z = 0;
    pCenter.inUse = true;

    vAxis.x = 0; 
    vAxis.y = 0;
    vAxis.z = 0;
    vAxis.inUse = true;

     if (stillDown)
     {
      if (mouse_x != old_mouse_x  || mouse_y != old_mouse_y )
      {
       switch (e.Button)
       {
        case MouseButtons.Left:  
         { 
            getArcballVector(old_mouse_x, old_mouse_y,windowWidth,windowHeight,out pOrigin );
            getArcballVector(mouse_x, mouse_y, windowWidth, windowHeight, out pTarget);
            // The result is used as the cosine of the turn angle. Breaking at 1 or more skips a
            // zero turn and keeps Math.Acos away from values above 1, where it returns NaN.
            angel = Model.calc3D.SkalarProdukt(pCenter,pOrigin,pCenter,pTarget);
            if (angel >= 1.0)
             break;
            this.angle = System.Math.Acos(angel);
            Model.calc3D.VektorProdukt(pCenter, pOrigin, pCenter, pTarget, ref vAxis);
            Matrix3D rM = new Matrix3D();
            rM.Reset();
            rM.Rot_Angle_Axis(vAxis, this.angle);
            // Rotations add up by multiplying onto mAB. mArcBall then receives its 16 entries row
            // by row, m11 to m44.
            mAB = mAB * rM;
            mArcBall[0] = mAB.m11;
            mArcBall[1] = mAB.m12;
            mArcBall[2] = mAB.m13;
            mArcBall[3] = mAB.m14;
            mArcBall[4] = mAB.m21;
            mArcBall[5] = mAB.m22;
            mArcBall[6] = mAB.m23;
            mArcBall[7] = mAB.m24;
            mArcBall[8] = mAB.m31;
            mArcBall[9] = mAB.m32;
            mArcBall[10] = mAB.m33;
            mArcBall[11] = mAB.m34;
            mArcBall[12] = mAB.m41;
            mArcBall[13] = mAB.m42;
            mArcBall[14] = mAB.m43;
            mArcBall[15] = mAB.m44;
         }
         break;
        case MouseButtons.Right:  
         { 
          // Pans 4 units per pixel. Moving 3 pixels right gives x = 12, so mX drops by 12. Screen
          // y grows downward, so y is added to mY.
          float x = 4.0f * (mouse_x - old_mouse_x) ;
          float y = 4.0f * (mouse_y - old_mouse_y) ;
          mCameraPosition.mX = mCameraPosition.mX-x;
          mCameraPosition.mY = mCameraPosition.mY+y; 
         }
         break;
        case MouseButtons.Middle:
         { 
          float x = 4.0f * (mouse_x - old_mouse_x) ;
          float y = 4.0f * (mouse_y - old_mouse_y) ;
          mCameraPosition.mX = mCameraPosition.mX-x;
          mCameraPosition.mY = mCameraPosition.mY+y; 
         }
         break;
        default:
    
         break;
       }

       
      }
     }
   // Runs on every move, even with no button held, so the next drag measures from the latest
   // cursor position and does not jump.
   old_mouse_x =  mouse_x;
   old_mouse_y =  mouse_y;
     
   break;
   }


  }
 
 /// <summary>
 /// Maps a pixel to [-1, 1] on both axes and flips y so up is positive. Inside the unit circle the
 /// point is lifted onto the sphere with z = sqrt(1 - h). Outside it is scaled onto the rim with z
 /// = 0. Example: x = 150 of width 200 with y centered gives (0.5, 0, 0.866). x = 200 gives (1, 0,
 /// 0).
 /// </summary>
 private void getArcballVector(int x, int y, int width, int height, out ext3D vec)
 {
   double h,d;
   vec.x = (2.0 * ((double)x/(double)width)) - 1.0;
   vec.y = (2.0 * ((double)(y)/(double)height)) - 1.0;
   vec.y = -vec.y;
   h = vec.x*vec.x + vec.y*vec.y;
   if (h <= 1.0)
   {
    vec.z = System.Math.Sqrt(1.0 - h);
   }
   else
   {
    vec.z = 0;
    d = 1.0/System.Math.Sqrt(h);
    vec.x = vec.x*d;
    vec.y = vec.y*d;

   }
   vec.inUse = true;
 }
 
  /// <summary>
  /// Pref_MouseWheelDirection sets the sign. A Delta of 120, one standard WinForms notch, moves Z
  /// by 60.
  /// </summary>
  public void MouseWheel(object sender, MouseEventArgs e)
  {
    if (Model.Pref_MouseWheelDirection == true)
    {
     mCameraPosition.mZ += 0.5f *(float)e.Delta ;
    }
    else
    {
     mCameraPosition.mZ -= 0.5f *(float)e.Delta;
    }
  }

  
 /// <summary>
 /// Maps the screen and world unit codes 0 to 5 to scale values, with 1 for any other code, and
 /// returns screen over world. Example: screen code 3 (10) over world code 1 (0.1) gives 100. The
 /// codes are cast to int first, so fractions are dropped.
 /// </summary>
 public double GetOpenGL_ReductionFactor()
  {
   int modelUnitScreen = (int)Model.modelParam.unitScreen;
   int modelUnitWorld = (int)Model.modelParam.unitWorld;
   double x, y ;
   switch (modelUnitScreen)
   {
    case  0:
     x = 0.0001;
     break;
    case  1:
     x = 0.1;
     break;
    case  2:
     x = 1;
     break;
    case  3:
     x = 10;
     break;
    case  4:
     x = 100;
     break;
    case  5:
     x = 100000.0;
     break;
    default:
     x = 1;
     break;
   }
   switch (modelUnitWorld)
   {
    case  0:
     y = 0.0001;
     break;
    case  1:
     y= 0.1;
     break;
    case  2:
     y = 1;
     break;
    case  3:
     y = 10;
     break;
    case  4:
     y = 100;
     break;
    case  5:
     y = 100000.0;
     break;
    default:
     y = 1;
     break;
   }
   return x/y;
  }

 
 public void Tessellation()
  {
   // Gets the GR from a newly created GRControl; the GR built on the next line is replaced by it.
   GRControl gcl = new GRControl();
   GR gri = new GR();
   gri  = gcl.GetGR();

  double[][] vertex = new double[4][]  ;

  // The four points trace a concave arrow shape in the z = 0 plane, and each one gets its own byte
  // triple as vertex data.
  vertex[0] = new double[] {-1.0, 3.0,0} ;
  vertex[1] = new double[] {0.0 ,0.0 ,0} ;
  vertex[2] = new double[] {1.0, 3.0,0} ;
  vertex[3] = new double[] {0.0 ,2.0 ,0} ;

  byte[][] Vertexdata = new byte[4][]  ;

  Vertexdata[0] = new byte[] {1,1,0} ; 
  Vertexdata[1] = new byte[] {0,0,0} ; 
  Vertexdata[2] = new byte[] {1,1,0} ; 
  Vertexdata[3] = new byte[] {0,1,0} ; 

  System.IntPtr gl_tess;  
  gl_tess = new System.IntPtr();   
  gl_tess = gri.gluNewTess();
  // GLU requires this order: begin polygon, begin contour, the vertices, end contour, end polygon,
  // then delete the tessellator.
  gri.gluTessBeginPolygon (gl_tess, null);
  gri.gluTessBeginContour (gl_tess);

  gri.gluTessVertex (gl_tess, vertex[0],Vertexdata[0]) ;
  gri.gluTessVertex (gl_tess, vertex[1],Vertexdata[1]) ;
  gri.gluTessVertex (gl_tess, vertex[2],Vertexdata[2]) ;
  gri.gluTessVertex (gl_tess, vertex[3],Vertexdata[3]) ;
  gri.gluTessEndContour (gl_tess);
  gri.gluTessEndPolygon (gl_tess);
  gri.gluDeleteTess (gl_tess); 

 }

 public void Reset_openGLView_after_1st_obj()
 {
  // Resets only while lastMicrobe is at most 1, so the view is not reset again once more objects
  // exist.
  if (Model.lastMicrobe <= 1)
  {
   Reset_openGL_View();
  }

 }
 public void Reset_openGL_View()
 {
  // Without a valid window index or window object there is nothing to refresh, so the view stays
  // as it is.
  if (Model.lastOpenGLWindow < 0  || Model.openGLwnd == null)
   {
    return;
   }
  mCameraPosition.mX = 0.0F;
  mCameraPosition.mY = 0.0F;
  mCameraPosition.mZ = 0.0F;
     
  // The camera offset and the arcball both go back to what Reset leaves, and mArcBall is refilled
  // to match mAB.
  mAB.Reset() ;
  mArcBall[0] = mAB.m11; 
  mArcBall[1] = mAB.m12;
  mArcBall[2] = mAB.m13;
  mArcBall[3] = mAB.m14;
  mArcBall[4] = mAB.m21;
  mArcBall[5] = mAB.m22;
  mArcBall[6] = mAB.m23;
  mArcBall[7] = mAB.m24;
  mArcBall[8] = mAB.m31;
  mArcBall[9] = mAB.m32;
  mArcBall[10] = mAB.m33;
  mArcBall[11] = mAB.m34;
  mArcBall[12] = mAB.m41;
  mArcBall[13] = mAB.m42;
  mArcBall[14] = mAB.m43;
  mArcBall[15] = mAB.m44;


  mAB.Reset() ; 
  mArcBall[0] = mAB.m11; 
  mArcBall[1] = mAB.m12;
  mArcBall[2] = mAB.m13;
  mArcBall[3] = mAB.m14;
  mArcBall[4] = mAB.m21;
  mArcBall[5] = mAB.m22;
  mArcBall[6] = mAB.m23;
  mArcBall[7] = mAB.m24;
  mArcBall[8] = mAB.m31;
  mArcBall[9] = mAB.m32;
  mArcBall[10] = mAB.m33;
  mArcBall[11] = mAB.m34;
  mArcBall[12] = mAB.m41;
  mArcBall[13] = mAB.m42;
  mArcBall[14] = mAB.m43;
  mArcBall[15] = mAB.m44;


  // Steps the camera out along Z through 200, 400, up to 2000 and calls Refresh at each step, so
  // the view ends at Z = 2000.
  for( int voyagerPilot = 1; voyagerPilot <= 10; voyagerPilot++)
  {
   mCameraPosition.mX = 0.0F;
   mCameraPosition.mY = 0.0F;  
   mCameraPosition.mZ = (float)voyagerPilot * 200;
   Model.openGLwnd.Refresh();
  }

 }

 /// <summary>
 /// Builds a tube whose cross-section circle lies in the YZ plane at distance R and turns it about
 /// Z in nR steps starting at -pi. Each quad joins rings i and i+1. The tube step is 2*pi divided
 /// by circleResolution/4, so nr steps close the tube only when nr equals that value. Example:
 /// circleResolution 64 gives 16 steps of 22.5 degrees.
 /// </summary>
 public void sonarSolidTorus(GR gr, float R, float r2, int nr, int nR)
 {
 
  int i,j;


  ext3D p1;
  ext3D p2;
  ext3D p3;
  ext3D p4;
  ext3D p5;

  int reso = circleResolution/4 ;

  float theta0 = 2.0F*(float)Math.PI;
  float deltaR = theta0 / (float)nR;
  float delta  = 2.0F*(float)(Math.PI/reso) ;
  float theta = -0.5F*theta0;
  Matrix3D rotation = new Matrix3D();


 for (i = 0; i < nR; i++)
   {
    for (j = 0; j < nr; j++)
    {
    rotation.Reset();
    rotation.RotZ(theta+(i+1)*deltaR);
 
    p1.x = 0; 
    p1.y = R + r2*System.Math.Sin(j*delta);
    p1.z = 0 + r2*System.Math.Cos(j*delta);
    p1.inUse = true;
    p1 = rotation.TransformCoord(p1);

    p2.x = 0; 
    p2.y = R + r2*System.Math.Sin((j+1)*delta);
    p2.z = 0 + r2*System.Math.Cos((j+1)*delta);
    p2.inUse = true;
    p2 = rotation.TransformCoord(p2);

    rotation.Reset();
    rotation.RotZ(theta+i*deltaR);

    p3.x = 0; 
    p3.y = R + r2*System.Math.Sin((j+1)*delta);
    p3.z = 0 + r2*System.Math.Cos((j+1)*delta);
    p3.inUse = true;
    p3 = rotation.TransformCoord(p3);

    p4.x = 0; 
    p4.y = R + r2*System.Math.Sin(j*delta);
    p4.z = 0 + r2*System.Math.Cos(j*delta);
    p4.inUse = true;
    p4 = rotation.TransformCoord(p4);

    p5.x = 0;
    p5.y = 0;
    p5.z = 0;
    p5.inUse = true;

    // One normal per quad, taken from p1, p2 and p4 through VektorProdukt. It is not normalized
    // here.
    Model.calc3D.VektorProdukt(p2,p1,p4,p1,ref p5);
    gr.glBegin(Gl.GL_POLYGON);
          
                gr.glNormal3f((float)p5.x,(float)p5.y,(float)p5.z);
                gr.glVertex3f((float)p1.x,(float)p1.y,(float)p1.z);
                gr.glVertex3f((float)p2.x,(float)p2.y,(float)p2.z);
                gr.glVertex3f((float)p3.x,(float)p3.y,(float)p3.z);
                gr.glVertex3f((float)p4.x,(float)p4.y,(float)p4.z);
    gr.glEnd();
    }
   }
  }
    
 public void sonarWireframeTorus(GR gr, float R, float r2, int nr, int nR)
 {
  int i,j;
  ext3D p1;
  ext3D p2;
  ext3D p3;
  ext3D p4;
  ext3D p5;
  int reso = circleResolution/4 ;

  float theta0 = 2.0F*(float)Math.PI;
  float deltaR = theta0 / (float)nR;
  float delta  = 2.0F*(float)(Math.PI/reso) ;
  float theta = -0.5F*theta0;
  Matrix3D rotation = new Matrix3D();

 
  for (i = 0; i < nR; i++)
  {
   for (j = 0; j < nr; j++)
   {
    rotation.Reset();
    rotation.RotZ(theta+(i+1)*deltaR);
 
    p1.x = 0; 
    p1.y = R + r2*System.Math.Sin(j*delta);
    p1.z = 0 + r2*System.Math.Cos(j*delta);
    p1.inUse = true;
    p1 = rotation.TransformCoord(p1);

    p2.x = 0; 
    p2.y = R + r2*System.Math.Sin((j+1)*delta);
    p2.z = 0 + r2*System.Math.Cos((j+1)*delta);
    p2.inUse = true;
    p2 = rotation.TransformCoord(p2);

    rotation.Reset();
    rotation.RotZ(theta+i*deltaR);

    p3.x = 0; 
    p3.y = R + r2*System.Math.Sin((j+1)*delta);
    p3.z = 0 + r2*System.Math.Cos((j+1)*delta);
    p3.inUse = true;
    p3 = rotation.TransformCoord(p3);

    p4.x = 0; 
    p4.y = R + r2*System.Math.Sin(j*delta);
    p4.z = 0 + r2*System.Math.Cos(j*delta);
    p4.inUse = true;
    p4 = rotation.TransformCoord(p4);

    p5.x = 0;
    p5.y = 0;
    p5.z = 0;
    p5.inUse = true;

    Model.calc3D.VektorProdukt(p2,p1,p4,p1,ref p5);

    // Uses the same quads as the solid torus but draws each one as four GL_LINES segments around
    // its edge.
    gr.glBegin(Gl.GL_LINES);
                
                gr.glNormal3f((float)p5.x,(float)p5.y,(float)p5.z);
                gr.glVertex3f((float)p1.x,(float)p1.y,(float)p1.z);
                gr.glVertex3f((float)p2.x,(float)p2.y,(float)p2.z);

                gr.glVertex3f((float)p2.x,(float)p2.y,(float)p2.z);
                gr.glVertex3f((float)p3.x,(float)p3.y,(float)p3.z);

                gr.glVertex3f((float)p3.x,(float)p3.y,(float)p3.z);
                gr.glVertex3f((float)p4.x,(float)p4.y,(float)p4.z);
                gr.glVertex3f((float)p4.x,(float)p4.y,(float)p4.z);
                gr.glVertex3f((float)p1.x,(float)p1.y,(float)p1.z);

    gr.glEnd();
    }
   }

 }

 
 /// <summary>
 /// Uses the GL matrices and viewport that are current when it is called, so it must run with the
 /// same state used to draw the scene.
 /// </summary>
 public void openGL_pickObject(GR gr, int clientHeight, int mouse_x, int mouse_y,out ext3D ctr)
 {
  ext3D o;
  double winX, winY, winZ ;
  double possX, possY, possZ; 
  double[] projMatrix = new double[16];
  double[] modelMatrix = new double[16];
  int[]    viewP = new int[4];
  double t ;                         // parameter of vector one point is transparent, Mouse Objekt

  gr.glGetIntegerv(Gl.GL_VIEWPORT,viewP);
  gr.glGetDoublev(Gl.GL_MODELVIEW_MATRIX,modelMatrix);
  gr.glGetDoublev(Gl.GL_PROJECTION_MATRIX,projMatrix);
  winX = (double)mouse_x;                 // Window X coordinate of mouse
  // OpenGL counts window rows from the bottom. Example: with a viewport height of 600, mouse_y 0
  // becomes row 599.
  winY = viewP[3] - (double)mouse_y - 1 ; // Window Y coordinate of mouse
  winZ = 0;
  possX = 0;
  possY = 0;
  possZ = 0;

  gr. gluUnProject ( winX, winY, winZ, modelMatrix, projMatrix, viewP, ref possX, ref possY, ref possZ);

  winZ = 1;
  // Unprojects the far-plane point. The outputs overwrite winX, winY and winZ, which from here on
  // hold that object-space point rather than window coordinates.
  gr. gluUnProject ( winX, winY, winZ, modelMatrix, projMatrix, viewP, ref winX, ref winY, ref winZ);

  // Chooses t so that the z of near + (far - near) * t is 0, which places the result on the z = 0
  // plane.
  t = possZ/( possZ - winZ ) ;

  o.x = possX + ( winX - possX ) * t; 
  o.y = possY + ( winY - possY ) * t;   
  o.z = 0;
  o.inUse =true;
  ctr = o;
 }
}
