/*
 * Draws one frame of the 3D model held in the sonar.Model tables into the control that raised the
 * Paint event, issuing OpenGL and GLU calls through the object that the control's GetGR returns.
 * Paint first resets viewport, depth test, culling, projection, camera, rotation centre, lighting
 * and blending. It then draws in a fixed order: optional axes, links, actuators and dampers,
 * particle spheres, fixpoints, microbes by primitive type, and springs described by group
 * properties. Every model coordinate or length is multiplied by the same scale, sui times the
 * reduction factor, before it reaches a vertex or translation. The shader or texture selected at
 * the start is released just before the buffers are swapped.
 */
using System;

public partial class GRExampleHandlerTypeA {

  /// <summary>
  /// Besides sonar.Model, the method reads the fields mCameraPosition, mArcBall, ctrModel,
  /// circleResolution, mShaderProgramHandle, mGRTexture and Pref_openGL_drawAxisOfCoord, and writes
  /// only ctrModel. All geometry is rebuilt from the model tables on every call.
  /// </summary>
  public void Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
    float r, g, b;
    // Material colours are RGBA values between 0 and 1. Shininess 128 is the top of OpenGL's
    // specular exponent range, so highlights are small and sharp.
    float[] ambient = {(float)0.19, (float)0.07, (float)0.02, (float)1.0};
    float[] diffuse = {(float)0.7, (float)0.27, (float)0.08, (float)1.0};
    float[] specular = {(float)0.25, (float)0.13, (float)0.08, (float)1.0};
    float[] shininess = {(float)128.0};

    // The global ambient term of 0.25 grey is added to every lit surface, so faces turned away
    // from LIGHT0 do not render fully black.
    float[] ambientLightModel = {(float)0.25, (float)0.25, (float)0.25, (float)1.0};
    float[] localViewer = {(float)1.0, (float)1.0, (float)1.0, (float)0.0};
    ELRARIO.GRV10.GRControl c;
    ELRARIO.GRV10.GR GRClass = null;
    // Tolerance used in the MAIN_PLANE case to treat a component of sPt as zero, e.g. 0.0000005
    // counts as zero but 0.00001 does not.
    float smallNumber = (float)0.000001;
    int width, height;
    
    int jj;
    int nZ;
    double factor_sizeFactorRed;
    double dx, dy, dz;
    int i, j, m, n;
    int izObj;
    int izOrient;
    int izEdge;
    int lzOrient;
    int kObj;
    int kObj_1;
    int surfCount;
    int elemLength;
    int contLength;
    int actrObj;
    int gridIdx;
    int v0i, v1i;
    int i0;
    int lById;
    int xx;
    double cPtx, cPty, cPtz;

    double sweepAngle;
    double fMax;
    double sui;
    double theta, theta1, tPhi;
    double fPhi, fsu, segStep;
    double dPhi, dPsi;
    double D, strain0, strain;
    double distAbs, hypotLen;
    double ssTheta, centralAngle, dEntry;
    double sObj;
    double deltax, deltay, deltaz;
    double radStart, radEnd;
    float rad, dRad, dRad2, rad2;
    float diskEdge, dr;
    float h;
    float lnBodyLength, lnCylLength;
    float lowerHEdge, upperHEdge;
    float dPhiGrad, dPsiGrad;
    float xPl1, yPl1, mikropz1P1, xPl2, yPl2, mikropz1P2, xPl3, yPl3, mikropz1P3, xPl4, yPl4, mikropz1P4;
    float xPl24, yPl24, mikropz2P1, xPl26, yPl26, mikropz2P2, xPl34, yPl34, mikropz2P3, xPl36, yPl36, mikropz2P4;
    float xNormVS1, yNormVS1, mikropzNormVS1, xNormVS2, yNormVS2, mikropzNormVS2, xNormVS3, yNormVS3, mikropzNormVS3;
    float xNormVS4, yNormVS4, mikropzNormVS4, xNormVS5, yNormVS5, mikropzNormVS5, xNormVS6, yNormVS6, mikropzNormVS6;
    float tmpV1x, tmpV1y, tmpV1z;
    // Scratch 4x4 matrix in the column-major order that glMultMatrixf reads. It is refilled from
    // an object's RT, or from a direction matrix, before each use.
    float[] coord = new float[16];
    float[][] cubx, norm, planePts;
    int[][] cubElems;
    float[] surfNorm;
    sonar.elementType elemType;

    double ddx, ddy;
    // Scratch vectors reused by many branches below. A branch that changes a component leaves that
    // value behind for the next object, so set every component a branch needs before reading it.
    sonar.ext3D sPtr = new sonar.ext3D();
    sonar.ext3D tPtr = new sonar.ext3D();
    sonar.ext3D pPtr = new sonar.ext3D();
    sonar.ext3D uPtr = new sonar.ext3D();
    sonar.ext3D normVec = new sonar.ext3D();
    sonar.ext3D nPfeil = new sonar.ext3D();
    sonar.ext3D hPtr = new sonar.ext3D();
    sonar.ext3D xy = new sonar.ext3D();
    sonar.ext3D x = new sonar.ext3D();
    sonar.ext3D normPfeil = new sonar.ext3D();
    sonar.ext3D microP = new sonar.ext3D();
    sonar.ext3D microPl = new sonar.ext3D();
    sonar.ext3D basisPt = new sonar.ext3D();
    sonar.ext3D topPt = new sonar.ext3D();
    sonar.ext3D vt = new sonar.ext3D();
    sonar.ext3D v__1 = new sonar.ext3D();
    sonar.ext3D dPfeil3Pl1 = new sonar.ext3D(), dPfeil3Pl2 = new sonar.ext3D(), dPfeil3Pl3 = new sonar.ext3D(), dPfeil3Pl4 = new sonar.ext3D();
    sonar.ext3D SPfeil5P1 = new sonar.ext3D(), SPfeil5P2 = new sonar.ext3D(), SPfeil5P3 = new sonar.ext3D(), SPfeil5P4 = new sonar.ext3D();
    sonar.ext3D uv4P1 = new sonar.ext3D(), uv4P2 = new sonar.ext3D(), uv4P3 = new sonar.ext3D(), uv4P4 = new sonar.ext3D();
    sonar.ext3D vn1 = new sonar.ext3D();
    sonar.Matrix3D mtx1 = new sonar.Matrix3D();
    sonar.Matrix3D mtx2 = new sonar.Matrix3D();
    sonar.Matrix3D temMtx;

    // Handle from gluNewQuadric. Each quadric below is created, used for one or two shapes, and
    // deleted before the next is made.
    IntPtr quadObj;
    sonar.ext3D v0 = new sonar.ext3D();
    sonar.ext3D v1 = new sonar.ext3D();
    sonar.ext3D v_0 = new sonar.ext3D(), v_1 = new sonar.ext3D();

// Check whether correct class GR object is class object
    if (sender == null) return;
    // Any sender that is not a GRControl returns before any GL state is touched, because the GL
    // object is obtained only through the control.
    if (!(sender is ELRARIO.GRV10.GRControl)) return;
    c = sender as ELRARIO.GRV10.GRControl;
    GRClass = c.GetGR();
                        
    // This factor and sui multiply every model coordinate and length below. For example, with sui
    // 2 and factor 0.5, a model length of 3 is drawn 3 units long.
    factor_sizeFactorRed = GetOpenGL_ReductionFactor();
    sui = sonar.Model.openGL_sizeFac;

    // The client size sets both the viewport and the aspect ratio. A minimised or empty control
    // reports 0, which is raised to 1 so that later divisions by height stay positive.
    width = c.ClientRectangle.Width;
    height = c.ClientRectangle.Height;
    if (width <= 0) width = 1;
    if (height <= 0) height = 1;
    GRClass.glViewport(0, 0, width, height);
    // Clearing to transparent black and resetting the depth buffer means nothing from the previous
    // frame survives into this one.
    GRClass.glClearColor((float)0.0, (float)0.0, (float)0.0, (float)0.0);
    GRClass.glClear(OpenGL.GCoption.GL_COLOR_BUFFER_BIT | OpenGL.GCoption.GL_DEPTH_BUFFER_BIT);
    GRClass.glEnable(OpenGL.GCoption.GL_DEPTH_TEST);
    // With LEQUAL, a fragment at exactly the stored depth still passes, so a surface drawn again
    // at the same depth is not discarded.
    GRClass.glDepthFunc(OpenGL.GCoption.GL_LEQUAL);
    // Back faces are culled, and counter-clockwise screen order counts as front. Hand-built quads
    // below list their corners for this rule; reversing a corner order makes that face invisible
    // from its intended side.
    GRClass.glEnable(OpenGL.GCoption.GL_CULL_FACE);
    GRClass.glCullFace(OpenGL.GCoption.GL_BACK);
    GRClass.glFrontFace(OpenGL.GCoption.GL_CCW);

// set OpenGL the projection matrix
    GRClass.glMatrixMode(OpenGL.GCoption.GL_PROJECTION);
    GRClass.glLoadIdentity();
    {
      double ftmp;
      double GLdist;
      ftmp = 1.0;
      // Example: an 800 by 600 client area gives an aspect of 1.333. The guard never falls back to
      // 1.0 here, because height was raised to at least 1 above.
      if (height != 0) ftmp = (double)width / (double)height;
      // gluPerspective takes the vertical field of view in degrees, read here from the model
      // preferences.
      GLdist = sonar.Model.modelParam.Pref_3D_ViewAngle;
      // Near plane at 1 and far plane at 64000, so geometry nearer than one unit to the eye, or
      // farther than 64000, is clipped away.
      GRClass.gluPerspective(GLdist, ftmp, (double)1.0, (double)64000.0);
    }

// set OpenGL the viewing matrix, default light and default material
    GRClass.glMatrixMode(OpenGL.GCoption.GL_MODELVIEW);
    // The modelview matrix restarts from identity each frame, so the camera and rotation
    // transforms never accumulate across repaints.
    GRClass.glLoadIdentity();
    GRClass.glLightModelfv(OpenGL.GCoption.GL_LIGHT_MODEL_AMBIENT, ambientLightModel);
    GRClass.glMaterialfv(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_POSITION, localViewer);
    // Lighting uses LIGHT0 plus the global ambient term set above; the glColor4f calls below only
    // tint surfaces while lighting stays enabled.
    GRClass.glEnable(OpenGL.GCoption.GL_LIGHTING);
    GRClass.glEnable(OpenGL.GCoption.GL_LIGHT0);
    GRClass.glMaterialfv(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_DIFFUSE, diffuse);
    GRClass.glMaterialfv(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_AMBIENT, ambient);
    GRClass.glMaterialfv(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_SPECULAR, specular);
    GRClass.glMaterialfv(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_SHININESS, shininess);
    GRClass.glColorMaterial(OpenGL.GCoption.GL_LIGHT0, OpenGL.GCoption.GL_DIFFUSE);
    // With GL_COLOR_MATERIAL enabled, OpenGL takes the tracked material colour from the current
    // glColor, which is how each glColor4f below colours lit geometry.
    GRClass.glEnable(OpenGL.GCoption.GL_COLOR_MATERIAL);
    // OpenGL rescales normals to unit length, so the unnormalised normals built below (edge
    // perpendiculars, differences of transformed points, cross products) still light correctly.
    GRClass.glEnable(OpenGL.GCoption.GL_NORMALIZE);
    GRClass.glEnable(OpenGL.GCoption.GL_BLEND);
    // The result is alpha·source + (1 − alpha)·destination. For example, alpha 0.75 keeps a
    // quarter of whatever was already drawn behind.
    GRClass.glBlendFunc(OpenGL.GCoption.GL_SRC_ALPHA, OpenGL.GCoption.GL_ONE_MINUS_SRC_ALPHA);
    // The scene is shifted opposite to the camera position. Because this is issued before the
    // rotation below, vertices are rotated first and moved second, so the view turns about the
    // chosen centre and not about the eye.
    GRClass.glTranslatef((float)(-mCameraPosition.mX), (float)(-mCameraPosition.mY), (float)(-mCameraPosition.mZ));
    c.GetTotalElapsedTimeSeconds();
    // Pref_sonar_3DRotCenter picks the pivot for the arcball matrix. Any value other than 0 to 3
    // applies no rotation at all.
    switch(sonar.Model.Pref_sonar_3DRotCenter) {
      case 0:
        GRClass.glMultMatrixd(mArcBall);
        break;
      case 1:
        // calcModelCenter writes the field ctrModel, which is then scaled like any other model
        // point.
        sonar.Model.fctGeneral.calcModelCenter(out ctrModel);
        dx = sui * ctrModel.x * factor_sizeFactorRed;
        dy = sui * ctrModel.y * factor_sizeFactorRed;
        dz = sui * ctrModel.z * factor_sizeFactorRed;
        // Translate to the centre, rotate, translate back: the product T(c)·R·T(−c) leaves c fixed
        // and rotates everything else around it.
        GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
        GRClass.glMultMatrixd(mArcBall);
        GRClass.glTranslatef((float)-dx, (float)-dy, (float)-dz);
        break;
      case 2:
      case 3:
        // Modes 2 and 3 pivot about the selected object's base point. When selectedObj is 0 or
        // less, ctrModel keeps whatever it held from an earlier frame or mode.
        if (sonar.Model.selectedObj > 0) ctrModel = sonar.Model.objM[sonar.Model.selectedObj].bPt;
        dx = sui * ctrModel.x * factor_sizeFactorRed;
        dy = sui * ctrModel.y * factor_sizeFactorRed;
        dz = sui * ctrModel.z * factor_sizeFactorRed;
        GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
        GRClass.glMultMatrixd(mArcBall);
        GRClass.glTranslatef((float)-dx, (float)-dy, (float)-dz);
        break;
    }

    // Either the shader program or the texture is made active for the whole frame, never both. The
    // matching release at the end of the method tests the same flag.
    if(GRClass.bglUseProgramObjectARB) {
      ELRARIO.GRV10.GRSupport.SupportShaderProgramSelect(GRClass, mShaderProgramHandle);
    }
    else if(mGRTexture != null) mGRTexture.SetAsActiveTexture(GRClass);
    
    // Each axis runs from the origin and its length is 5% of the camera's z offset. For example,
    // camera z 40 gives axes 2 units long, so they grow as the camera moves back.
    if(Pref_openGL_drawAxisOfCoord) {
      GRClass.glPushMatrix();
      sPtr = new sonar.ext3D();
      // sPtr is zeroed, so every axis starts at the scaled origin.
      sPtr.x = (double)0.0;
      sPtr.y = (double)0.0;
      sPtr.z = (double)0.0;
      sPtr.inUse = true;
      tPtr = new sonar.ext3D();
      tPtr.x = (double)0.0;
      tPtr.y = (double)0.0;
      tPtr.z = (double)0.0;
      tPtr.inUse = true;
      // Line width is GL state, so this 2.0 stays in force for the links below until the next
      // glLineWidth call.
      GRClass.glLineWidth((float)2.0);
      {
// x-axis
      GRClass.glColor4f((float)256.0, (float)0.0, (float)0.0, (float)1.0);
      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed));
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed + 0.05 * mCameraPosition.mZ), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed));
      GRClass.glEnd();
// y-axis
      GRClass.glColor4f((float)0.0, (float)256.0, (float)0.0, (float)1.0);
      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed));
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed + 0.05 * mCameraPosition.mZ), (float)(sui * sPtr.z * factor_sizeFactorRed));
      GRClass.glEnd();
// z-axis
      GRClass.glColor4f((float)0.0, (float)0.0, (float)256.0, (float)1.0);
      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed));
      GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed + 0.05 * mCameraPosition.mZ));
      GRClass.glEnd();
      GRClass.glPopMatrix();
      }
    }

    // Link slots run from 1 to lastLink inclusive, and slot 0 is never drawn. Only the three link
    // types handled in the switch are drawn; any other type is skipped.
    if(sonar.Model.lastLink > 0) { 
      for(kObj = 1; kObj <= sonar.Model.lastLink; kObj++) {
        if(sonar.Model.objK[kObj].inUse) {
          switch(sonar.Model.objK[kObj].lType) {
            case sonar.linkType.U_BREMSE:
                // Drawn as a red segment 10 pixels wide between the two points that Coord returns.
                // That width stays in force until the next glLineWidth call.
                GRClass.glColor4f((float)1.0, (float)0.0, (float)0.0, (float)1.0);
                GRClass.glPushMatrix();
                sPtr = new sonar.ext3D();
                sPtr.x = (double)0.0;
                sPtr.y = (double)0.0;
                sPtr.z = (double)0.0;
                sPtr.inUse = true;
                tPtr = new sonar.ext3D();
                tPtr.x = (double)0.0;
                tPtr.y = (double)0.0;
                tPtr.z = (double)0.0;
                tPtr.inUse = true;
                // Coord receives fresh zeroed vectors by reference and fills sPtr and tPtr, which
                // are used below as the link's two end points in model units.
                sonar.Model.objK[kObj].Coord(ref sPtr, ref tPtr);
                GRClass.glLineWidth((float)10.0);
                GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                GRClass.glVertex3f((float)(sui * sPtr.x * factor_sizeFactorRed), (float)(sui * sPtr.y * factor_sizeFactorRed), (float)(sui * sPtr.z * factor_sizeFactorRed));
                GRClass.glVertex3f((float)(sui * tPtr.x * factor_sizeFactorRed), (float)(sui * tPtr.y * factor_sizeFactorRed), (float)(sui * tPtr.z * factor_sizeFactorRed));
                GRClass.glEnd();
                GRClass.glPopMatrix();
                break;
            case sonar.linkType.SPRING_TENSION:
                {
                  sonar.ext3D tmpVector = new sonar.ext3D();
              
                  distAbs = sonar.Model.objK[kObj].dist_abs;
                  D = sonar.Model.objK[kObj].diam;
                  strain0 = sonar.Model.objK[kObj].strain_0;
                  // The winding count is truncated to an integer, so a wind of 4.7 gives 4
                  // windings.
                  izObj = (int)sonar.Model.objK[kObj].wind;
                  sPtr = new sonar.ext3D();
                  sPtr.x = 0.0;
                  sPtr.y = 0.0;
                  sPtr.z = 0.0;
                  sPtr.inUse = true;
                  tPtr = new sonar.ext3D();
                  tPtr.x = 0.0;
                  tPtr.y = 0.0;
                  tPtr.z = 0.0;
                  tPtr.inUse = true;
                  sonar.Model.objK[kObj].Coord(ref sPtr, ref tPtr);
                  tmpVector.x = tPtr.x - sPtr.x;
                  tmpVector.y = tPtr.y - sPtr.y;
                  tmpVector.z = tPtr.z - sPtr.z;
                  tmpVector.inUse = true;
                  hypotLen = sonar.Model.calc3D.VectorLength(sPtr, tPtr);
                  strain = hypotLen - strain0;
                  kObj_1 = sonar.Model.objK[kObj].obj1;
                  // The spring takes its colour from the first linked object. Channel values are
                  // divided by 256, so 128 becomes 0.5.
                  r = (float)(sonar.Model.objM[kObj_1].cRed / (double)256.0);
                  g = (float)(sonar.Model.objM[kObj_1].cGreen / (double)256.0);
                  b = (float)(sonar.Model.objM[kObj_1].cBlue / (double)256.0);
                  GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
                  GRClass.glLineWidth((float)2.0);
                  mtx1 = new sonar.Matrix3D();
                  mtx1.Reset();
                  // The matrix built from the link vector is what turns local spring points into
                  // model directions for every vertex below.
                  mtx1 = (sonar.Matrix3D) mtx1.MatrixOfVector(tmpVector);
                  hPtr.x = 0.0;
                  hPtr.y = 0.0;
                  hPtr.z = 0.0;
                  hPtr.inUse = true;
                  // The strip runs hPtr → v1 → coil → v_0 → v0: a straight lead-in, the helix, and
                  // a straight lead-out to the far end. v0.z is the stretched length strain_0 +
                  // strain.
                  v0 = hPtr;
                  v0.z = strain0 + strain;
                  v1 = hPtr;
                  v_0 = hPtr;
                  v1.z = hPtr.z + (double)0.5 * (strain0 - izObj * D);
                  v_0.z = v1.z + izObj * D + strain;
                  // xx is the number of coil vertices: circleResolution per winding times the
                  // windings, e.g. 24 × 5 = 120. With zero windings, xx is 0, no coil vertex is
                  // drawn, and the division below yields a non-finite dEntry that no vertex reads.
                  xx = (int)circleResolution * izObj;
                  rad = (float)((double)0.5 * distAbs);
                  ssTheta = 0.0;
                  // Angular step per coil vertex, so one full turn takes circleResolution
                  // vertices.
                  centralAngle = 2.0 * 3.141592653589793 / circleResolution;
                  // dEntry spreads the stretch evenly over the coil; for example, 0.02 / 120 per
                  // vertex.
                  dEntry = strain / xx;
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  // Every vertex goes through the same three steps: rotate with mtx1, add the
                  // first end point sPtr, then scale by sui and the reduction factor. Scaling last
                  // keeps rotation and offset in model units.
                  pPtr = mtx1.TransformCoord(hPtr);
                  pPtr.x = pPtr.x + sPtr.x;
                  pPtr.y = pPtr.y + sPtr.y;
                  pPtr.z = pPtr.z + sPtr.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  pPtr = mtx1.TransformCoord(v1);
                  pPtr.x = pPtr.x + sPtr.x;
                  pPtr.y = pPtr.y + sPtr.y;
                  pPtr.z = pPtr.z + sPtr.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  // Vertex n sits at angle (n+1)·centralAngle and rises by n·windings·D/xx plus
                  // n·dEntry. The last vertex (n = xx−1) has therefore climbed (xx−1)/xx of
                  // windings·D plus the stretch; for example, 5 windings of D 0.01 climb just
                  // under 0.05.
                  for(n = 0; n < xx; n++) {
                    ssTheta = ssTheta + centralAngle;
                    pPtr.x = v1.x + rad * Math.Cos(ssTheta);
                    pPtr.y = v1.y + rad * Math.Sin(ssTheta);
                    pPtr.z = v1.z + (double)n * izObj * D / xx;
                    pPtr.z = pPtr.z + n * dEntry;
                    pPtr.inUse = true;
                    pPtr = mtx1.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sPtr.x;
                    pPtr.y = pPtr.y + sPtr.y;
                    pPtr.z = pPtr.z + sPtr.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  // The strip leaves the coil through v_0 and ends at v0. The closing glEnd turns
                  // the whole chain into one continuous polyline.
                  pPtr = mtx1.TransformCoord(v_0);
                  pPtr.x = pPtr.x + sPtr.x;
                  pPtr.y = pPtr.y + sPtr.y;
                  pPtr.z = pPtr.z + sPtr.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  pPtr = mtx1.TransformCoord(v0);
                  pPtr.x = pPtr.x + sPtr.x;
                  pPtr.y = pPtr.y + sPtr.y;
                  pPtr.z = pPtr.z + sPtr.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  GRClass.glEnd();
                }
                break;
            case sonar.linkType.SPRING_COMPRESSION:
                {
                  sonar.ext3D tmpVector = new sonar.ext3D();
              
                  distAbs = sonar.Model.objK[kObj].dist_abs;
                  D = sonar.Model.objK[kObj].diam;
                  strain0 = sonar.Model.objK[kObj].strain_0;
                  izObj = (int)sonar.Model.objK[kObj].wind;
                  sPtr = new sonar.ext3D();
                  sPtr.x = 0.0;
                  sPtr.y = 0.0;
                  sPtr.z = 0.0;
                  sPtr.inUse = true;
                  tPtr = new sonar.ext3D();
                  tPtr.x = 0.0;
                  tPtr.y = 0.0;
                  tPtr.z = 0.0;
                  tPtr.inUse = true;
                  sonar.Model.objK[kObj].Coord(ref sPtr, ref tPtr);
                  tmpVector.x = tPtr.x - sPtr.x;
                  tmpVector.y = tPtr.y - sPtr.y;
                  tmpVector.z = tPtr.z - sPtr.z;
                  tmpVector.inUse = true;
                  hypotLen = sonar.Model.calc3D.VectorLength(sPtr, tPtr);
                  strain = strain0 - hypotLen;
                  kObj_1 = sonar.Model.objK[kObj].obj1;
                  r = (float)(sonar.Model.objM[kObj_1].cRed / (double)256.0);
                  g = (float)(sonar.Model.objM[kObj_1].cGreen / (double)256.0);
                  b = (float)(sonar.Model.objM[kObj_1].cBlue / (double)256.0);
                  GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
                  GRClass.glLineWidth((float)2.0);
                  mtx2 = new sonar.Matrix3D();
                  mtx2.Reset();
                  mtx2 = (sonar.Matrix3D) mtx2.MatrixOfVector(tmpVector);
                  hPtr.x = 0.0;
                  hPtr.y = 0.0;
                  hPtr.z = 0.0;
                  hPtr.inUse = true;
                  v0 = hPtr;
                  // v0 carries the current length hypotLen as its z, which puts the first ring at
                  // the far end of the link in the local frame.
                  v0.z = hypotLen;
                  v1 = hPtr;
                  v1.z = hPtr.z;
                  // Coil vertex count as in the tension spring: circleResolution times the
                  // truncated winding count.
                  xx = (int)circleResolution * izObj;
                  rad = (float)((double)0.5 * distAbs);
                  ssTheta = 0.0;
                  centralAngle = 2.0 * 3.141592653589793 / circleResolution;
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  // First ring: circleResolution vertices at height v0.z. ssTheta is not reset
                  // afterwards, so the helix continues from the ring's last angle without a jump.
                  for(n = 0; n < circleResolution; n++) {
                    ssTheta = ssTheta + centralAngle;
                    pPtr.x = v1.x + rad * Math.Cos(ssTheta);
                    pPtr.y = v1.y + rad * Math.Sin(ssTheta);
                    pPtr.z = v0.z;
                    pPtr.inUse = true;
                    pPtr = mtx2.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sPtr.x;
                    pPtr.y = pPtr.y + sPtr.y;
                    pPtr.z = pPtr.z + sPtr.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  // The helix bound is inclusive, so it has xx+1 vertices and rises by exactly
                  // hypotLen above v1.z. For example, 3 windings at resolution 24 give 73
                  // vertices.
                  for(n = 0; n <= xx; n++) {
                    ssTheta = ssTheta + centralAngle;
                    pPtr.x = v1.x + rad * Math.Cos(ssTheta);
                    pPtr.y = v1.y + rad * Math.Sin(ssTheta);
                    pPtr.z = v1.z + n * (hypotLen / xx);
                    pPtr.inUse = true;
                    pPtr = mtx2.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sPtr.x;
                    pPtr.y = pPtr.y + sPtr.y;
                    pPtr.z = pPtr.z + sPtr.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                  // Resetting the angle makes the closing ring start at the same angle as the
                  // first ring.
                  ssTheta = 0.0;
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  // The closing ring sits at hPtr.z, in the same local frame as the first ring.
                  for(n = 0; n < circleResolution; n++) {
                    ssTheta = ssTheta + centralAngle;
                    pPtr.x = v1.x + rad * Math.Cos(ssTheta);
                    pPtr.y = v1.y + rad * Math.Sin(ssTheta);
                    pPtr.z = hPtr.z;
                    pPtr.inUse = true;
                    pPtr = mtx2.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sPtr.x;
                    pPtr.y = pPtr.y + sPtr.y;
                    pPtr.z = pPtr.z + sPtr.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                }
                break;
          } // end of satement block switch 
        } // end of if sonar.Model.objK[kObj].inUse  
      } // end of link loop kObj
    }

    // Actuators are drawn in two passes. Those with a body object (bObj > 0) use that object's
    // frame; those without are placed along a link. A slot is drawn only if it is inUse and
    // visible.
    if(sonar.Model.lastActuator > 0) { 
      for(n = 1; n <= sonar.Model.lastActuator; n++) {
        if(sonar.Model.actrPtr[n].inUse && sonar.Model.actrPtr[n].bObj > 0 && sonar.Model.actrPtr[n].visible) {
          actrObj = sonar.Model.actrPtr[n].bObj;
          // glMultMatrixf reads 16 floats column by column, so RT's m11..m13 form the first column
          // and m41..m43 the translation column. The zeros and the trailing 1 make the matrix
          // affine.
          coord[0] = (float)sonar.Model.objM[actrObj].RT.m11;
          coord[1] = (float)sonar.Model.objM[actrObj].RT.m12;
          coord[2] = (float)sonar.Model.objM[actrObj].RT.m13;
          coord[3] = (float)0.0;
          coord[4] = (float)sonar.Model.objM[actrObj].RT.m21;
          coord[5] = (float)sonar.Model.objM[actrObj].RT.m22;
          coord[6] = (float)sonar.Model.objM[actrObj].RT.m23;
          coord[7] = (float)0.0;
          coord[8] = (float)sonar.Model.objM[actrObj].RT.m31;
          coord[9] = (float)sonar.Model.objM[actrObj].RT.m32;
          coord[10] = (float)sonar.Model.objM[actrObj].RT.m33;
          coord[11] = (float)0.0;
          coord[12] = (float)sonar.Model.objM[actrObj].RT.m41;
          coord[13] = (float)sonar.Model.objM[actrObj].RT.m42;
          coord[14] = (float)sonar.Model.objM[actrObj].RT.m43;
          coord[15] = (float)1.0;
          // The body's base point, scaled, becomes the actuator origin. Points are mapped by RT
          // first and then moved by this offset, because the translate is issued before the matrix
          // multiply.
          dx = sui * (sonar.Model.objM[actrObj].bPt.x) * factor_sizeFactorRed;
          dy = sui * (sonar.Model.objM[actrObj].bPt.y) * factor_sizeFactorRed;
          dz = sui * (sonar.Model.objM[actrObj].bPt.z) * factor_sizeFactorRed;
          r = (float)(sonar.Model.actrPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.actrPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.actrPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
          GRClass.glMultMatrixf(coord);
          // The housing radius is the body object's radius. The rod radius diskEdge is a third of
          // it, and the end balls are 1.5 times diskEdge; for example, radius 0.3 gives a rod of
          // 0.099 and balls of 0.1485.
          dRad = (float)(sui * (sonar.Model.objM[actrObj].primData.radius) * factor_sizeFactorRed);
          diskEdge = 0.33f * dRad;
          lowerHEdge = (float)(sui * sonar.Model.actrPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.actrPtr[n].L1 * factor_sizeFactorRed);
          // The housing cylinder starts at −0.5·L0 and is 0.8·L0 long, so it spans −0.5·L0 to
          // +0.3·L0; the two disks close it at exactly those heights. With L0 = 1 it spans −0.5 to
          // 0.3.
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          // In wireframe mode only silhouette edges are drawn. The body object's flag controls
          // every quadric of the actuator except the two balls.
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluCylinder(quadObj, (double) dRad, (double) dRad, (double)(0.8 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          // GLU_INSIDE turns the bottom disk to face −z, outward from the housing's lower end. The
          // top disk keeps GLU_OUTSIDE and faces +z.
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(0.3 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          // The rod is light grey (0.875). It starts at z 0 and is L1 − 0.5·L0 long; for example,
          // L0 1 and L1 1.5 give a rod from 0 to 1.0.
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluCylinder(quadObj, (double)(diskEdge), (double)(diskEdge), (double)(upperHEdge - 0.5 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          r = (float)(sonar.Model.actrPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.actrPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.actrPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          // The first ball sits at the housing bottom, −0.5·L0, in the actuator colour. After a
          // further shift of L1, the grey second ball sits at L1 − 0.5·L0, the rod tip. Both
          // shifts stay inside this push/pop pair, so the next actuator starts from a clean frame.
          dr = (float)(1.5 * diskEdge);
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glTranslatef((float)0, (float)0, (float)upperHEdge);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPopMatrix();
        }
      }
    
      // Actuators without a body object are drawn on the link named by kIndex_1. The frame origin
      // is the midpoint of the link's end points, and the orientation comes from the link vector.
      for(n = 1; n <= sonar.Model.lastActuator; n++) {
        if(sonar.Model.actrPtr[n].inUse && sonar.Model.actrPtr[n].bObj <= 0 && sonar.Model.actrPtr[n].visible) {
          sPtr = new sonar.ext3D();
          sPtr.x = sPtr.y = sPtr.z = 0.0;
          tPtr = new sonar.ext3D();
          tPtr.x = tPtr.y = tPtr.z = 0.0;
          sPtr.inUse = tPtr.inUse = true;
          kObj = sonar.Model.actrPtr[n].kIndex_1;
          sonar.Model.objK[kObj].Coord(ref sPtr, ref tPtr);
          hPtr.x = tPtr.x - sPtr.x;
          hPtr.y = tPtr.y - sPtr.y;
          hPtr.z = tPtr.z - sPtr.z;
          hPtr.inUse = true;
          mtx1 = new sonar.Matrix3D();
          mtx1.Reset();
          // The direction matrix replaces RT here and is copied into coord in the same
          // column-major layout.
          mtx1 = (sonar.Matrix3D) mtx1.MatrixOfVector(hPtr);
          coord[0] = (float)mtx1.m11;
          coord[1] = (float)mtx1.m12;
          coord[2] = (float)mtx1.m13;
          coord[3] = (float)0.0;
          coord[4] = (float)mtx1.m21;
          coord[5] = (float)mtx1.m22;
          coord[6] = (float)mtx1.m23;
          coord[7] = (float)0.0;
          coord[8] = (float)mtx1.m31;
          coord[9] = (float)mtx1.m32;
          coord[10] = (float)mtx1.m33;
          coord[11] = (float)0.0;
          coord[12] = (float)mtx1.m41;
          coord[13] = (float)mtx1.m42;
          coord[14] = (float)mtx1.m43;
          coord[15] = (float)1.0;
          lowerHEdge = (float)(sui * sonar.Model.actrPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.actrPtr[n].L1 * factor_sizeFactorRed);
          // Scaled midpoint of the two end points; for example, ends at z 0 and z 2 put the
          // actuator origin at z 1.
          dx = sui * 0.5 * (sPtr.x + tPtr.x) * factor_sizeFactorRed;
          dy = sui * 0.5 * (sPtr.y + tPtr.y) * factor_sizeFactorRed;
          dz = sui * 0.5 * (sPtr.z + tPtr.z) * factor_sizeFactorRed;
          r = (float)(sonar.Model.actrPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.actrPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.actrPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
          GRClass.glMultMatrixf(coord);
          // Without a body object, the housing radius is a tenth of L0 (L0 2 gives 0.2 before
          // scaling). These parts are always solid, because there is no object wireframe flag to
          // read.
          dRad = (float)(sui * 0.1 * sonar.Model.actrPtr[n].L0 * factor_sizeFactorRed);
          diskEdge = 0.33f * dRad;
          lowerHEdge = (float)(sui * sonar.Model.actrPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.actrPtr[n].L1 * factor_sizeFactorRed);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluCylinder(quadObj, (double) dRad, (double) dRad, (double)(0.8 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(0.3 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluCylinder(quadObj, (double)(diskEdge), (double)(diskEdge), (double)(upperHEdge - 0.5 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          r = (float)(sonar.Model.actrPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.actrPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.actrPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          dr = (float)(1.5 * diskEdge);
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glTranslatef((float)0, (float)0, (float)upperHEdge);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPopMatrix();
        }
      }
    }

//---------------------------------------------------------------------
    
    if(sonar.Model.lastDamper > 0) { 
      // Dampers reuse the actuator picture (housing, rod and two balls), read from dampPtr and
      // drawn in the damper's own colour. The same two passes apply: with and without a body
      // object.
      for(n = 1; n <= sonar.Model.lastDamper; n++) {
        if(sonar.Model.dampPtr[n].inUse && sonar.Model.dampPtr[n].bObj > 0 && sonar.Model.dampPtr[n].visible) {
          actrObj = sonar.Model.dampPtr[n].bObj;
          coord[0] = (float)sonar.Model.objM[actrObj].RT.m11;
          coord[1] = (float)sonar.Model.objM[actrObj].RT.m12;
          coord[2] = (float)sonar.Model.objM[actrObj].RT.m13;
          coord[3] = (float)0.0;
          coord[4] = (float)sonar.Model.objM[actrObj].RT.m21;
          coord[5] = (float)sonar.Model.objM[actrObj].RT.m22;
          coord[6] = (float)sonar.Model.objM[actrObj].RT.m23;
          coord[7] = (float)0.0;
          coord[8] = (float)sonar.Model.objM[actrObj].RT.m31;
          coord[9] = (float)sonar.Model.objM[actrObj].RT.m32;
          coord[10] = (float)sonar.Model.objM[actrObj].RT.m33;
          coord[11] = (float)0.0;
          coord[12] = (float)sonar.Model.objM[actrObj].RT.m41;
          coord[13] = (float)sonar.Model.objM[actrObj].RT.m42;
          coord[14] = (float)sonar.Model.objM[actrObj].RT.m43;
          coord[15] = (float)1.0;
          dx = sui * (sonar.Model.objM[actrObj].bPt.x) * factor_sizeFactorRed;
          dy = sui * (sonar.Model.objM[actrObj].bPt.y) * factor_sizeFactorRed;
          dz = sui * (sonar.Model.objM[actrObj].bPt.z) * factor_sizeFactorRed;
          r = (float)(sonar.Model.dampPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.dampPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.dampPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
          GRClass.glMultMatrixf(coord);
          dRad = (float)(sui * (sonar.Model.objM[actrObj].primData.radius) * factor_sizeFactorRed);
          diskEdge = 0.33f * dRad;
          lowerHEdge = (float)(sui * sonar.Model.dampPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.dampPtr[n].L1 * factor_sizeFactorRed);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluCylinder(quadObj, (double) dRad, (double) dRad, (double)(0.8 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(0.3 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          quadObj = GRClass.gluNewQuadric();
          if(sonar.Model.objM[actrObj].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
          GRClass.gluCylinder(quadObj, (double)(diskEdge), (double)(diskEdge), (double)(upperHEdge - 0.5 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          r = (float)(sonar.Model.dampPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.dampPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.dampPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          dr = (float)(1.5 * diskEdge);
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glTranslatef((float)0, (float)0, (float)upperHEdge);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPopMatrix();
        }
      }
    
      for(n = 1; n <= sonar.Model.lastDamper; n++) {
        if(sonar.Model.dampPtr[n].inUse && sonar.Model.dampPtr[n].bObj <= 0 && sonar.Model.dampPtr[n].visible) {
          sPtr = new sonar.ext3D();
          sPtr.x = sPtr.y = sPtr.z = 0.0;
          tPtr = new sonar.ext3D();
          tPtr.x = tPtr.y = tPtr.z = 0.0;
          sPtr.inUse = tPtr.inUse = true;
          // Unattached dampers take their link from kIndex, whereas actuators use kIndex_1.
          kObj = sonar.Model.dampPtr[n].kIndex;
          sonar.Model.objK[kObj].Coord(ref sPtr, ref tPtr);
          hPtr.x = tPtr.x - sPtr.x;
          hPtr.y = tPtr.y - sPtr.y;
          hPtr.z = tPtr.z - sPtr.z;
          hPtr.inUse = true;
          mtx2 = new sonar.Matrix3D();
          mtx2.Reset();
          mtx2 = (sonar.Matrix3D) mtx2.MatrixOfVector(hPtr);
          coord[0] = (float)mtx2.m11;
          coord[1] = (float)mtx2.m12;
          coord[2] = (float)mtx2.m13;
          coord[3] = (float)0.0;
          coord[4] = (float)mtx2.m21;
          coord[5] = (float)mtx2.m22;
          coord[6] = (float)mtx2.m23;
          coord[7] = (float)0.0;
          coord[8] = (float)mtx2.m31;
          coord[9] = (float)mtx2.m32;
          coord[10] = (float)mtx2.m33;
          coord[11] = (float)0.0;
          coord[12] = (float)mtx2.m41;
          coord[13] = (float)mtx2.m42;
          coord[14] = (float)mtx2.m43;
          coord[15] = (float)1.0;
          lowerHEdge = (float)(sui * sonar.Model.dampPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.dampPtr[n].L1 * factor_sizeFactorRed);
          dx = sui * 0.5 * (sPtr.x + tPtr.x) * factor_sizeFactorRed;
          dy = sui * 0.5 * (sPtr.y + tPtr.y) * factor_sizeFactorRed;
          dz = sui * 0.5 * (sPtr.z + tPtr.z) * factor_sizeFactorRed;
          r = (float)(sonar.Model.dampPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.dampPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.dampPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
          GRClass.glMultMatrixf(coord);
          // The damper housing radius is 0.05·L0, half the actuator ratio, so a damper and an
          // actuator of equal L0 differ visibly in thickness.
          dRad = (float)(sui * 0.05 * sonar.Model.dampPtr[n].L0 * factor_sizeFactorRed);
          diskEdge = 0.33f * dRad;
          lowerHEdge = (float)(sui * sonar.Model.dampPtr[n].L0 * factor_sizeFactorRed);
          upperHEdge = (float)(sui * sonar.Model.dampPtr[n].L1 * factor_sizeFactorRed);
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluCylinder(quadObj, (double) dRad, (double) dRad, (double)(0.8 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          GRClass.glTranslatef((float)0, (float)0, (float)(0.3 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
          GRClass.gluDisk(quadObj, 0.0, dRad, circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluCylinder(quadObj, (double)(diskEdge), (double)(diskEdge), (double)(upperHEdge - 0.5 * lowerHEdge), circleResolution, 1);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPushMatrix();
          r = (float)(sonar.Model.dampPtr[n].cRed / (double)256.0);
          g = (float)(sonar.Model.dampPtr[n].cGreen / (double)256.0);
          b = (float)(sonar.Model.dampPtr[n].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          dr = (float)(1.5 * diskEdge);
          GRClass.glTranslatef((float)0, (float)0, (float)(-(double)0.5 * lowerHEdge));
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          r = (float)0.875;
          g = (float)0.875;
          b = (float)0.875;
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glTranslatef((float)0, (float)0, (float)upperHEdge);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, dr, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
          GRClass.glPopMatrix();
        }
      }
    }


//---------------------------------------------------------------------
    if(sonar.Model.lastMicrobeSPH > 0) { 
      // Each in-use, visible particle is a 12×12 sphere of radius objSize at its base point, in
      // its own colour.
      for(m = 1; m <= sonar.Model.lastMicrobeSPH; m++) {
        if(sonar.Model.objSPH[m].inUse && sonar.Model.objSPH[m].visible) {
          r = (float)(sonar.Model.objSPH[m].cRed / (double)256.0);
          g = (float)(sonar.Model.objSPH[m].cGreen / (double)256.0);
          b = (float)(sonar.Model.objSPH[m].cBlue / (double)256.0);
          GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
          GRClass.glPushMatrix();
          h = (float)(sui * (sonar.Model.objSPH[m].objSize) * factor_sizeFactorRed);
          dx = sui * (sonar.Model.objSPH[m].bPt.x) * factor_sizeFactorRed;
          dy = sui * (sonar.Model.objSPH[m].bPt.y) * factor_sizeFactorRed;
          dz = sui * (sonar.Model.objSPH[m].bPt.z) * factor_sizeFactorRed;
          GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
          quadObj = GRClass.gluNewQuadric();
          GRClass.gluSphere(quadObj, h, 12, 12);
          GRClass.gluDeleteQuadric(quadObj);
          GRClass.glPopMatrix();
        }
      }
    }
//-------------------------------------fixpoints
    if(sonar.Model.lastFixpoint > 0) {
      // Every fixpoint slot from 1 to lastFixpoint is drawn, with no inUse or visible test, as a
      // red sphere of model radius 0.005 at its base point.
      for(m = 1; m <= sonar.Model.lastFixpoint; m++) {
        r = (float)1.0;
        g = (float)0.0;
        b = (float)0.0;

        GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
        GRClass.glPushMatrix();
        h = (float)(sui * 0.005 * factor_sizeFactorRed);
        dx = sui * (sonar.Model.objF[m].bPt.x) * factor_sizeFactorRed;
        dy = sui * (sonar.Model.objF[m].bPt.y) * factor_sizeFactorRed;
        dz = sui * (sonar.Model.objF[m].bPt.z) * factor_sizeFactorRed;
        GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
        quadObj = GRClass.gluNewQuadric();
        GRClass.gluSphere(quadObj, h, 12, 12);
        GRClass.gluDeleteQuadric(quadObj);
        GRClass.glPopMatrix();
      }
    }




    // This thin width applies to every line drawn in the microbe section below, including
    // wireframe edges and the outlines of PRISM_LINE_ARC.
    GRClass.glLineWidth((float) 0.8);
    if(sonar.Model.lastMicrobe > 0) {
      // Two passes over the same microbes: jj 1 draws opaque objects and jj 2 draws translucent
      // ones. Opaque bodies thus fill the depth buffer before translucent ones are blended over
      // them.
      for(jj = 1; jj <= 2; jj++) {
        for(m = 1; m <= sonar.Model.lastMicrobe; m++) {
          if(sonar.Model.objM[m].inUse && sonar.Model.objM[m].visible) {
            // For example, cTrans 40 is skipped in pass 1 and drawn in pass 2, while cTrans 0 is
            // drawn only in pass 1.
            if((jj == 1 && sonar.Model.objM[m].cTrans > 0) || (jj == 2 && sonar.Model.objM[m].cTrans <= 0)) continue;
            // Only MICROBE and MICROBE_GROUP objects are drawn; any other object type produces no
            // output.
            switch(sonar.Model.objM[m].objType) {
              case sonar.objectType.MICROBE:
              case sonar.objectType.MICROBE_GROUP:
                // The object's RT matrix is packed column-major for the primitive cases that
                // multiply it in.
                coord[0] = (float)sonar.Model.objM[m].RT.m11;
                coord[1] = (float)sonar.Model.objM[m].RT.m12;
                coord[2] = (float)sonar.Model.objM[m].RT.m13;
                coord[3] = (float)0.0;
                coord[4] = (float)sonar.Model.objM[m].RT.m21;
                coord[5] = (float)sonar.Model.objM[m].RT.m22;
                coord[6] = (float)sonar.Model.objM[m].RT.m23;
                coord[7] = (float)0.0;
                coord[8] = (float)sonar.Model.objM[m].RT.m31;
                coord[9] = (float)sonar.Model.objM[m].RT.m32;
                coord[10] = (float)sonar.Model.objM[m].RT.m33;
                coord[11] = (float)0.0;
                coord[12] = (float)sonar.Model.objM[m].RT.m41;
                coord[13] = (float)sonar.Model.objM[m].RT.m42;
                coord[14] = (float)sonar.Model.objM[m].RT.m43;
                coord[15] = (float)1.0;
                dx = sui * (sonar.Model.objM[m].bPt.x) * factor_sizeFactorRed;
                dy = sui * (sonar.Model.objM[m].bPt.y) * factor_sizeFactorRed;
                dz = sui * (sonar.Model.objM[m].bPt.z) * factor_sizeFactorRed;

                // Object 0 holds the model-wide display mode. When it is BLANK, only objects in
                // MAGENTA mode are drawn, in their own colours. Otherwise, MAGENTA-mode objects
                // are painted magenta, and the rest follow the rotation-centre rule below.
                if(sonar.Model.objM[m].displayMode == (int)sonar.Mode.DISPLAY_MODE_MAGENTA) {     // Microbe with 31
                  if(sonar.Model.objM[0].displayMode == (int)sonar.Mode.DISPLAY_MODE_BLANK) {   // Model with 32 : Draw color by color
                    r = (float)(sonar.Model.objM[m].cRed / (double)256.0);
                    g = (float)(sonar.Model.objM[m].cGreen / (double)256.0);
                    b = (float)(sonar.Model.objM[m].cBlue / (double)256.0);
                  }
                  else {                                        // Model with others : Draw magenta
                    r = (float)255.0;
                    g = (float)0.0;
                    b = (float)255.0;
                  }
                }
                else {
                  // Here `continue` leaves the switch and moves the loop to the next object, so
                  // nothing of this object is drawn.
                  if(sonar.Model.objM[0].displayMode == (int)sonar.Mode.DISPLAY_MODE_BLANK) continue;  // Model with 32 : Microbe without 31 : Draw only 31
                                                                       // Model with others : Microbes with others than 31
                  switch(sonar.Model.Pref_sonar_3DRotCenter) {
                    case 2:
                    case 3:
                      if(sonar.Model.selectedObj == m) {              // Object = selectedObject : Draw in magenta
                        r = (float)255.0;
                        g = (float)0.0;
                        b = (float)255.0;
                      }
                      else {                                          // Object <> selectedObject : Draw color by color
                        r = (float)(sonar.Model.objM[m].cRed  / (double)256.0);
                        g = (float)(sonar.Model.objM[m].cGreen/ (double)256.0);
                        b = (float)(sonar.Model.objM[m].cBlue / (double)256.0); 
                      }
                      break;
                    default:                                          // Draw color by color
                      r = (float)(sonar.Model.objM[m].cRed  / (double)256.0);
                      g = (float)(sonar.Model.objM[m].cGreen/ (double)256.0);
                      b = (float)(sonar.Model.objM[m].cBlue / (double)256.0);
                      break;
                  }
                }

                // cTrans is a percentage: 0 gives alpha 1, 25 gives 0.75, and 100 gives 0. Values
                // above 100 are drawn fully opaque.
                if (sonar.Model.objM[m].cTrans <= 100) GRClass.glColor4f((float)r, (float)g, (float)b, (float)(1f - sonar.Model.objM[m].cTrans / 100f));
                else GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);

                // Most cases push a matrix, move to the scaled base point, multiply in the RT
                // matrix and pop at the end. Each case must pop exactly what it pushed, or every
                // later object would inherit its transform.
                switch(sonar.Model.objM[m].primType) {
                  case sonar.primitiveType.SPHERE:
                    GRClass.glPushMatrix();
                    // A sphere needs no orientation, so only the translation is applied and RT is
                    // left out.
                    h = (float)(sui * (sonar.Model.objM[m].objSize) * factor_sizeFactorRed);
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluSphere(quadObj, (double) h, 12, 12);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    break;
                  // The cylinder runs along local z, centred on the origin. Its length is topPt.z
                  // − basisPt.z, drawn from −length/2 to +length/2 with a disk at each end;
                  // TUBE_SURFACE uses the same picture. For example, basis z −1 and top z 3 give
                  // length 4, from −2 to 2.
                  case sonar.primitiveType.CYLINDER:
                  case sonar.primitiveType.TUBE_SURFACE:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    lnBodyLength = (float)(sui * (-sonar.Model.objM[m].primData.basisPt.z + sonar.Model.objM[m].primData.topPt.z) * factor_sizeFactorRed);
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(-lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluCylinder(quadObj, (double)(rad), (double)(rad), (double)(lnBodyLength),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
// standard setting is in .GLU_OUTSIDE
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    // With Pref_FillGapsBetweenCylinders set, a solid cylinder that belongs to a
                    // group (objGroupNr or objGroupNr_S1 above 0) and whose nk is 6, 7 or 8 gets a
                    // sphere of its own radius centred on this end.
                    if (sonar.Model.Pref_FillGapsBetweenCylinders) {
                      if (sonar.Model.objM[m].objGroupNr > 0 || sonar.Model.objM[m].objGroupNr_S1 > 0) {
                        kObj = sonar.Model.objM[m].nk;
                        if((kObj <= 8 && kObj >= 6)) {
                          if (!sonar.Model.objM[m].wireframe) {
                            quadObj = GRClass.gluNewQuadric();
                            GRClass.gluSphere(quadObj, (double) rad, 12, 12);
                            GRClass.gluDeleteQuadric(quadObj);
                          }
                        }
                      }
                    }
                    GRClass.glPopMatrix();
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    // The same sphere test is repeated at the top end, while the frame is still
                    // translated to +length/2.
                    if (sonar.Model.Pref_FillGapsBetweenCylinders) {
                      if (sonar.Model.objM[m].objGroupNr > 0 || sonar.Model.objM[m].objGroupNr_S1 > 0) {
                        kObj = sonar.Model.objM[m].nk;
                        if((kObj <= 8 && kObj >= 6)) {
                          if (!sonar.Model.objM[m].wireframe) {
                            quadObj = GRClass.gluNewQuadric();
                            GRClass.gluSphere(quadObj, (double) rad, 12, 12);
                            GRClass.gluDeleteQuadric(quadObj);
                          }
                        }
                      }
                    }
                    GRClass.glPopMatrix();
                    GRClass.glPopMatrix();
                    break;
                  // The bevelled cylinder has an inner cylinder of radius rad2 over the full
                  // length, an outer cylinder of radius rad over lnCylLength, and a torus at each
                  // end of the outer part.
                  case sonar.primitiveType.CYLINDER_BEVELLED:
                    GRClass.glPushMatrix();
                    dx = sui * (sonar.Model.objM[m].bPt.x) * factor_sizeFactorRed;
                    dy = sui * (sonar.Model.objM[m].bPt.y) * factor_sizeFactorRed;
                    dz = sui * (sonar.Model.objM[m].bPt.z) * factor_sizeFactorRed;
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);

                    GRClass.glMultMatrixf(coord);
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    rad2 = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    lnBodyLength = (float)(sui * (-sonar.Model.objM[m].primData.basisPt.z + sonar.Model.objM[m].primData.topPt.z) * factor_sizeFactorRed);
                    // The bevel width rad − rad2 is taken off at each end; for example, length 5,
                    // rad 1 and rad2 0.8 give 5 − 0.4 = 4.6.
                    lnCylLength = (float)(lnBodyLength - 2.0 * (rad - rad2));

                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(-lnCylLength/2.0));

                    // sonarSolidTorus is called with rad2 and rad − rad2, once at −lnCylLength/2
                    // and once at +lnCylLength/2, matching the ends of the outer cylinder drawn
                    // further down.
                    sonarSolidTorus(GRClass, rad2, rad - rad2, 24, 64);
                    GRClass.glPopMatrix();

                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(lnCylLength/2.0));

                    sonarSolidTorus(GRClass, rad2, rad - rad2, 24, 64);
                    GRClass.glPopMatrix();

                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(-lnBodyLength/2.0));

                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluCylinder(quadObj, (double)(rad2), (double)(rad2), (double)(lnBodyLength),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);

                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);

                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad2), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();

                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(lnBodyLength/2.0));

                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);

                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad2), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();

                    GRClass.glPushMatrix();

                    GRClass.glTranslatef((float)0, (float)0, (float)(-lnCylLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluCylinder(quadObj, (double) rad, (double) rad, (double)(lnCylLength), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);

                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);

                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();

                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(lnCylLength/2.0));

                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);

                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();

                    GRClass.glPopMatrix();
                    break;
                  // The path is the run of contLength points in pData starting at the element's
                  // pDataIdx. Each consecutive pair gets its own cylinder, so contLength points
                  // give contLength − 1 cylinders, and fewer than two give none.
                  case sonar.primitiveType.SWEEP_C_CONST:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    izObj = sonar.Model.objM[m].primDataIdx;
                    lzOrient = sonar.Model.objED[izObj].pDataIdx;
                    contLength = sonar.Model.objED[izObj].elemLength;
                    for(n = 0; n < (contLength - 1); n++) {
                      sPtr = sonar.Model.pData[lzOrient + n];
                      tPtr = sonar.Model.pData[lzOrient + n + 1];
                      uPtr.x = (double)0.5 * (sPtr.x + tPtr.x);
                      uPtr.y = (double)0.5 * (sPtr.y + tPtr.y);
                      uPtr.z = (double)0.5 * (sPtr.z + tPtr.z);
                      // dx, dy and dz are reused for the segment start. The object translation
                      // above has already been issued, so overwriting them does not move the
                      // object.
                      dx = sui * (sPtr.x) * factor_sizeFactorRed;
                      dy = sui * (sPtr.y) * factor_sizeFactorRed;
                      dz = sui * (sPtr.z) * factor_sizeFactorRed;
                      ddx = sonar.Model.calc3D.Distance_Point_Point(sPtr, tPtr);
                      lnBodyLength = (float)(sui * ddx * factor_sizeFactorRed);
                      // dPhi is the angle between the segment and +z; dPsi is its heading in the
                      // xy plane, measured from +y toward +x. A zero-length segment gets both
                      // angles 0 and a cylinder of length 0.
                      if(ddx > (double)(0)) {
                        dPhi = System.Math.Acos((tPtr.z - sPtr.z) / ddx);
                        dPsi = System.Math.Atan2((tPtr.x - sPtr.x), (tPtr.y - sPtr.y));
                      }
                      else dPhi = dPsi = 0.0;
                      dPhiGrad = (float)(180.0 * dPhi / 3.141592653589793);
                      dPsiGrad = (float)(180.0 * dPsi / 3.141592653589793);
                      GRClass.glPushMatrix();
                      GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                      // The rotation issued last acts first on the cylinder's +z axis. Example for
                      // a segment along +x: dPhi 90° about −x turns +z into +y, then dPsi 90°
                      // about −z turns +y into +x.
                      GRClass.glRotatef((float)dPsiGrad, (float)0, (float)0, (float)-1);
                      GRClass.glRotatef((float)dPhiGrad, (float)-1, (float)0, (float)0);
                      quadObj = GRClass.gluNewQuadric();
                      GRClass.gluCylinder(quadObj, (double)(rad), (double)(rad), (double)(lnBodyLength),
                        circleResolution, 1);
                      GRClass.gluDeleteQuadric(quadObj);
                      GRClass.glPopMatrix();
                    }
                    GRClass.glPopMatrix();
                    break;
                  // The tube is an outer cylinder of radius rad and an inner cylinder of radius
                  // dRad, both along local z and centred on the origin, joined by annular disks at
                  // each end.
                  case sonar.primitiveType.TUBE:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    lnBodyLength = (float)(sui * (-sonar.Model.objM[m].primData.basisPt.z + sonar.Model.objM[m].primData.topPt.z) * factor_sizeFactorRed);
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(-lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluCylinder(quadObj, (double)(rad), (double)(rad), (double)(lnBodyLength),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
// standard setting is in .GLU_OUTSIDE
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    // The inner wall uses GLU_INSIDE so its normals point toward the axis, which
                    // lights the bore from inside. The end disks span dRad to rad, covering only
                    // the ring between the walls.
                    GRClass.gluCylinder(quadObj, (double)(dRad), (double)(dRad), (double)(lnBodyLength),
                      circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
// standard setting is in .GLU_OUTSIDE
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluDisk(quadObj, (double)(dRad),
                      (double)(rad), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)0, (float)(lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluDisk(quadObj, (double)(dRad),
                      (double)(rad), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPopMatrix();
                    break;
                  // The tube segment is an annular sector between radius2 and radius, topPt.z −
                  // basisPt.z high, centred on the +y axis and offset by cPt. The end caps come
                  // from gluPartialDisk; the curved walls and side walls are built quad by quad
                  // below.
                  case sonar.primitiveType.TUBE_SEGMENT:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    // gluPartialDisk takes degrees, with 0 on +y and angles growing clockwise
                    // toward +x. Starting at −sweep/2 centres the cap on +y; for example, a sweep
                    // of π/2 gives 90°, from −45° to +45°.
                    sweepAngle = (float)(180.0 * sonar.Model.objM[m].primData.sweepAngle / 3.141592653589793);
                    theta1 = - 0.5 * sweepAngle;
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    lnBodyLength = (float)(sui * (-sonar.Model.objM[m].primData.basisPt.z + sonar.Model.objM[m].primData.topPt.z) * factor_sizeFactorRed);
                    cPtx = sui * sonar.Model.objM[m].cPt.x * factor_sizeFactorRed;
                    cPty = sui * sonar.Model.objM[m].cPt.y * factor_sizeFactorRed;
                    cPtz = sui * sonar.Model.objM[m].cPt.z * factor_sizeFactorRed;
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)cPty, (float)(-lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluPartialDisk(quadObj, dRad, rad, circleResolution, 1, theta1, (double)(sweepAngle));
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)cPty, (float)(lnBodyLength/2.0));
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    GRClass.gluPartialDisk(quadObj, dRad, rad,
                      circleResolution, 1, theta1, (double)(sweepAngle));
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
// outer wall of the segment
                    sweepAngle = sonar.Model.objM[m].primData.sweepAngle;
                    if(!sonar.Model.objM[m].wireframe) {
                      fPhi = (double)2.0 * 3.141592653589793 / circleResolution;
                      // The facet count is twice the sweep divided by the circle step. For
                      // example, in wireframe mode with a sweep of π/2, the step is 2π/32, giving
                      // (int)(π/0.196) = 16 facets.
                      i0 = (int)(2 * sweepAngle / fPhi);
                    }
                    else {
                      fPhi = (double)2.0 * 3.141592653589793 / 32.0;
                      i0 = (int)(2 * sweepAngle / fPhi);
                    }
                    // At least 3 facets are used, so even a tiny sweep keeps a curved outline.
                    if (i0 < 3) i0 = 3;
                    // fPhi becomes the actual step, so i0 facets cover exactly the sweep; 16
                    // facets over π/2 give π/32 each.
                    fPhi = sweepAngle / i0;
                    // dRad is the unscaled radius here; each wall vertex applies sui and the
                    // reduction factor itself, while lnBodyLength was already scaled above.
                    dRad = (float)(sonar.Model.objM[m].primData.radius);
                    for(n = 0; n < (i0); n++) {
                      // Angles here run counter-clockwise from +x, so the range π/2 − sweep/2 to
                      // π/2 + sweep/2 matches the caps' range around +y.
                      theta1 = n * fPhi + 0.5 * 3.141592653589793 - 0.5 * sweepAngle;
                      v_0.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                      v_0.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                      v_0.z = 0.5 * lnBodyLength;
                      v_1.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                      v_1.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                      v_1.z = (double)-0.5 * lnBodyLength;
                      xy.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1 + fPhi);
                      xy.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1 + fPhi);
                      xy.z = (double)-0.5 * lnBodyLength;
                      x.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1 + fPhi);
                      x.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1 + fPhi);
                      x.z = 0.5 * lnBodyLength;
                      v_0.x = v_0.x + cPtx;
                      v_0.y = v_0.y + cPty;
                      v_0.z = v_0.z + cPtz;
                      v_1.x = v_1.x + cPtx;
                      v_1.y = v_1.y + cPty;
                      v_1.z = v_1.z + cPtz;
                      xy.x = xy.x + cPtx;
                      xy.y = xy.y + cPty;
                      xy.z = xy.z + cPtz;
                      x.x = x.x + cPtx;
                      x.y = x.y + cPty;
                      x.z = x.z + cPtz;
                      // Each facet takes the radial direction at its start angle as its normal,
                      // which points outward.
                      nPfeil.x = Math.Cos(theta1);
                      nPfeil.y = Math.Sin(theta1);
                      nPfeil.z = 0.0;
                      if(!sonar.Model.objM[m].wireframe) {
                        // Corners go top-start, bottom-start, bottom-next, top-next, which is
                        // counter-clockwise when seen from outside, so the outer wall passes
                        // back-face culling.
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                        GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glEnd();
                      }
                      else {
                        GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glEnd();
                      }
                    }
// inner wall of the segment
                    dRad = (float)(sonar.Model.objM[m].primData.radius2);
                    for(n = 0; n < (i0); n++) {
                      theta1 = n * fPhi + 0.5 * 3.141592653589793 - 0.5 * sweepAngle;
                      v_0.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                      v_0.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                      v_0.z = 0.5 * lnBodyLength;
                      v_1.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                      v_1.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                      v_1.z = (double)-0.5 * lnBodyLength;
                      xy.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1 + fPhi);
                      xy.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1 + fPhi);
                      xy.z = (double)-0.5 * lnBodyLength;
                      x.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1 + fPhi);
                      x.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1 + fPhi);
                      x.z = 0.5 * lnBodyLength;
                      v_0.x = v_0.x + cPtx;
                      v_0.y = v_0.y + cPty;
                      v_0.z = v_0.z + cPtz;
                      v_1.x = v_1.x + cPtx;
                      v_1.y = v_1.y + cPty;
                      v_1.z = v_1.z + cPtz;
                      xy.x = xy.x + cPtx;
                      xy.y = xy.y + cPty;
                      xy.z = xy.z + cPtz;
                      x.x = x.x + cPtx;
                      x.y = x.y + cPty;
                      x.z = x.z + cPtz;
                      // The inner wall uses inward normals and the reverse corner order, so it is
                      // front-facing when seen from the hollow side.
                      nPfeil.x = -Math.Cos(theta1);
                      nPfeil.y = -Math.Sin(theta1);
                      nPfeil.z = 0.0;
                      if(!sonar.Model.objM[m].wireframe) {
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                        GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glEnd();
                      }
                      else {
                        GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                        GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                        GRClass.glEnd();
                      }
                    }
// caption of "left wall" of sweep
                    dRad = (float)(sonar.Model.objM[m].primData.radius);
                    // The side wall at angle π/2 − sweep/2 joins the outer and inner radii along
                    // one radial line, over the full height.
                    dRad2 = (float)(sonar.Model.objM[m].primData.radius2);
                    theta1 = 0.5 * 3.141592653589793 - 0.5 * sweepAngle;
                    v_0.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                    v_0.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                    v_0.z = 0.5 * lnBodyLength;
                    v_1.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                    v_1.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                    v_1.z = (double)-0.5 * lnBodyLength;
                    xy.x = sui * factor_sizeFactorRed * dRad2 * Math.Cos(theta1);
                    xy.y = sui * factor_sizeFactorRed * dRad2 * Math.Sin(theta1);
                    xy.z = (double)-0.5 * lnBodyLength;
                    x.x = sui * factor_sizeFactorRed * dRad2 * Math.Cos(theta1);
                    x.y = sui * factor_sizeFactorRed * dRad2 * Math.Sin(theta1);
                    x.z = 0.5 * lnBodyLength;
                    v_0.x = v_0.x + cPtx;
                    v_0.y = v_0.y + cPty;
                    v_0.z = v_0.z + cPtz;
                    v_1.x = v_1.x + cPtx;
                    v_1.y = v_1.y + cPty;
                    v_1.z = v_1.z + cPtz;
                    xy.x = xy.x + cPtx;
                    xy.y = xy.y + cPty;
                    xy.z = xy.z + cPtz;
                    x.x = x.x + cPtx;
                    x.y = x.y + cPty;
                    x.z = x.z + cPtz;
                    // theta1 is reused for the normal: (cos(s/2), −sin(s/2)) is perpendicular to
                    // that radial line and points away from the segment, toward smaller angles.
                    theta1 = 0.5 * sweepAngle;
                    nPfeil.x = Math.Cos(theta1);
                    nPfeil.y = - Math.Sin(theta1);
                    nPfeil.z = 0.0;
                    if(!sonar.Model.objM[m].wireframe) {
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                      GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glEnd();
                    }
                    else {
                      GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glEnd();
                    }
// caption of "right wall" of sweep
                    dRad = (float)(sonar.Model.objM[m].primData.radius);
                    dRad2 = (float)(sonar.Model.objM[m].primData.radius2);
                    // The other side wall lies at π/2 + sweep/2.
                    theta1 = 0.5 * 3.141592653589793 + 0.5 * sweepAngle;
                    v_0.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                    v_0.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                    v_0.z = 0.5 * lnBodyLength;
                    v_1.x = sui * factor_sizeFactorRed * dRad * Math.Cos(theta1);
                    v_1.y = sui * factor_sizeFactorRed * dRad * Math.Sin(theta1);
                    v_1.z = (double)-0.5 * lnBodyLength;
                    xy.x = sui * factor_sizeFactorRed * dRad2 * Math.Cos(theta1);
                    xy.y = sui * factor_sizeFactorRed * dRad2 * Math.Sin(theta1);
                    xy.z = (double)-0.5 * lnBodyLength;
                    x.x = sui * factor_sizeFactorRed * dRad2 * Math.Cos(theta1);
                    x.y = sui * factor_sizeFactorRed * dRad2 * Math.Sin(theta1);
                    x.z = 0.5 * lnBodyLength;
                    v_0.x = v_0.x + cPtx;
                    v_0.y = v_0.y + cPty;
                    v_0.z = v_0.z + cPtz;
                    v_1.x = v_1.x + cPtx;
                    v_1.y = v_1.y + cPty;
                    v_1.z = v_1.z + cPtz;
                    xy.x = xy.x + cPtx;
                    xy.y = xy.y + cPty;
                    xy.z = xy.z + cPtz;
                    x.x = x.x + cPtx;
                    x.y = x.y + cPty;
                    x.z = x.z + cPtz;
                    // Here (−cos(s/2), −sin(s/2)) is perpendicular to the radial line at π/2 + s/2
                    // and points toward larger angles, away from the segment. The corner order is
                    // mirrored to match.
                    theta1 = 0.5 * sweepAngle;
                    nPfeil.x = -Math.Cos(theta1);
                    nPfeil.y = -Math.Sin(theta1);
                    nPfeil.z = 0.0;
                    if(!sonar.Model.objM[m].wireframe) {
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                      GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glEnd();
                    }
                    else {
                      GRClass.glNormal3f((float)nPfeil.x, (float)nPfeil.y, (float)nPfeil.z);
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)v_1.x, (float)v_1.y, (float)v_1.z);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)xy.x, (float)xy.y, (float)xy.z);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glEnd();
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                      GRClass.glVertex3f((float)x.x, (float)x.y, (float)x.z);
                      GRClass.glVertex3f((float)v_0.x, (float)v_0.y, (float)v_0.z);
                      GRClass.glEnd();
                    }
                    GRClass.glPopMatrix();
                    break;
                  // The cone is a gluCylinder whose radius goes from rad at the base to dRad at
                  // the top, with a disk at each end. A positive dRad gives a truncated cone
                  // placed by the scaled basisPt.z.
                  case sonar.primitiveType.CONE:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    lnBodyLength = (float)(sui * (-sonar.Model.objM[m].primData.basisPt.z + sonar.Model.objM[m].primData.topPt.z) * factor_sizeFactorRed);
                    GRClass.glPushMatrix();
                    // When dRad is not positive (a pointed cone), the base sits at −length/4 and
                    // the tip at +3·length/4. For example, length 4 puts the base at −1 and the
                    // tip at 3, so the origin lies at the solid cone's centroid height.
                    if(dRad > 0) GRClass.glTranslatef((float)0, (float)0, (float)((sui * factor_sizeFactorRed) * sonar.Model.objM[m].primData.basisPt.z));
                    else GRClass.glTranslatef((float)0, (float)0, (float)(-lnBodyLength/4.0));
                    // Wireframe cones use a fixed 32 slices instead of circleResolution.
                    if(sonar.Model.objM[m].wireframe) {
                      quadObj = GRClass.gluNewQuadric();
                      GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                      GRClass.gluCylinder(quadObj, (double)(rad), (double)(dRad), (double)(lnBodyLength), 32, 1);
                      GRClass.gluDeleteQuadric(quadObj);
                    }
                    else {
                      quadObj = GRClass.gluNewQuadric();
                      GRClass.gluCylinder(quadObj, (double)(rad), (double)(dRad),
                                  (double)(lnBodyLength), circleResolution, 1);
                      GRClass.gluDeleteQuadric(quadObj);
                    }
                    quadObj = GRClass.gluNewQuadric();
                    if(sonar.Model.objM[m].wireframe) GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
// standard setting is in .GLU_OUTSIDE
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.gluDisk(quadObj, 0.0, (double)(rad), circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPushMatrix();
                    if(dRad > 0) GRClass.glTranslatef((float)0, (float)0, (float)((sui * factor_sizeFactorRed) * sonar.Model.objM[m].primData.basisPt.z + lnBodyLength));
                    else GRClass.glTranslatef((float)0, (float)0, (float)(3 * lnBodyLength/4.0));
                    quadObj = GRClass.gluNewQuadric();
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                    if(sonar.Model.objM[m].wireframe) {
                      GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                      GRClass.gluDisk(quadObj, 0.0, (double)(dRad), 32, 1);
                    }
                    else {
                      GRClass.gluDisk(quadObj, 0.0, (double)(dRad), circleResolution, 1);
                    }
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPopMatrix();
                    break;
                  // The cuboid's eight corners are the four points of surface s1 and the four of
                  // s2, each mapped by RT.TransformCoord and scaled. Only the base point is
                  // applied as a GL translation, so coord is not multiplied in here.
                  case sonar.primitiveType.CUBOID:
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s1.pt1);
                    xPl1 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl1 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz1P1 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s1.pt2);
                    xPl2 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl2 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz1P2 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s1.pt3);
                    xPl3 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl3 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz1P3 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s1.pt4);
                    xPl4 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl4 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz1P4 = (float)(sui * (microP.z) * factor_sizeFactorRed);

                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s2.pt1);
                    xPl24 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl24 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz2P1 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s2.pt2);
                    xPl26 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl26 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz2P2 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s2.pt3);
                    xPl34 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl34 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz2P3 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.surface.s2.pt4);
                    xPl36 = (float)(sui * (microP.x) * factor_sizeFactorRed);
                    yPl36 = (float)(sui * (microP.y) * factor_sizeFactorRed);
                    mikropz2P4 = (float)(sui * (microP.z) * factor_sizeFactorRed);
                    cubx = new float[8][]; cubx[0] = new float[3]{xPl1, yPl1, mikropz1P1};
                    cubx[1] = new float[3]{xPl2, yPl2, mikropz1P2};
                    cubx[2] = new float[3]{xPl3, yPl3, mikropz1P3};
                    cubx[3] = new float[3]{xPl4, yPl4, mikropz1P4}; cubx[4] = new float[3]{xPl24, yPl24, mikropz2P1};
                    cubx[5] = new float[3]{xPl26, yPl26, mikropz2P2}; cubx[6] = new float[3]{xPl34, yPl34, mikropz2P3};
                    cubx[7] = new float[3]{xPl36, yPl36, mikropz2P4};

                    // Each face normal is the difference of two transformed points (pt2 − pt1).
                    // The subtraction cancels any translation that TransformCoord adds, leaving a
                    // pure direction.
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n1.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n1.pt2);
                    xNormVS4 = (float)(microPl.x - microP.x);
                    yNormVS4 = (float)(microPl.y - microP.y);
                    mikropzNormVS4 = (float)(microPl.z - microP.z);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n2.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n2.pt2);
                    xNormVS5 = (float)(microPl.x - microP.x);
                    yNormVS5 = (float)(microPl.y - microP.y);
                    mikropzNormVS5 = (float)(microPl.z - microP.z);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n3.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n3.pt2);
                    xNormVS6 = (float)(microPl.x - microP.x);
                    yNormVS6 = (float)(microPl.y - microP.y);
                    mikropzNormVS6 = (float)(microPl.z - microP.z);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n4.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n4.pt2);
                    xNormVS1 = (float)(microPl.x - microP.x);
                    yNormVS1 = (float)(microPl.y - microP.y);
                    mikropzNormVS1 = (float)(microPl.z - microP.z);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n5.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n5.pt2);
                    xNormVS2 = (float)(microPl.x - microP.x);
                    yNormVS2 = (float)(microPl.y - microP.y);
                    mikropzNormVS2 = (float)(microPl.z - microP.z);
                    microP = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n6.pt1);
                    microPl = sonar.Model.objM[m].RT.TransformCoord(sonar.Model.objM[m].primData.normVector.n6.pt2);
                    xNormVS3 = (float)(microPl.x - microP.x);
                    yNormVS3 = (float)(microPl.y - microP.y);
                    mikropzNormVS3 = (float)(microPl.z - microP.z);
                    // Corner indices per face: rows 0 and 1 are s1 and s2. Normals pair with faces
                    // as n1, n2, n3, n4, n6, n5, the last two crossed relative to the normal
                    // numbering.
                    cubElems = new int[6][]; cubElems[0] = new int[4]{0, 1, 2, 3};
                    cubElems[1] = new int[4]{4, 5, 6, 7}; cubElems[2] = new int[4]{1, 4, 7, 2};
                    cubElems[3] = new int[4]{5, 0, 3, 6}; cubElems[4] = new int[4]{7, 6, 3, 2};
                    cubElems[5] = new int[4]{0, 5, 4, 1};
                    norm = new float[6][]; norm[0] = new float[3]{xNormVS4, yNormVS4, mikropzNormVS4};
                    norm[1] = new float[3]{xNormVS5, yNormVS5, mikropzNormVS5}; norm[2] = new float[3]{xNormVS6, yNormVS6, mikropzNormVS6};
                    norm[3] = new float[3]{xNormVS1, yNormVS1, mikropzNormVS1}; norm[4] = new float[3]{xNormVS3, yNormVS3, mikropzNormVS3};
                    norm[5] = new float[3]{xNormVS2, yNormVS2, mikropzNormVS2};
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    // Solid cuboids use one GL_QUADS batch with a normal per face. Wireframe draws
                    // each face's four edges separately, so an edge shared by two faces is drawn
                    // twice.
                    if(!sonar.Model.objM[m].wireframe) {
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                      for(n = 0; n < 6; n++) {
                        GRClass.glNormal3fv(norm[n]);
                        GRClass.glVertex3fv(cubx[cubElems[n][0]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][1]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][2]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][3]]);
                      }
                      GRClass.glEnd();
                    }
                    else {
                      for(n = 0; n < 6; n++) {
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3fv(cubx[cubElems[n][0]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][1]]);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3fv(cubx[cubElems[n][1]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][2]]);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3fv(cubx[cubElems[n][2]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][3]]);
                        GRClass.glEnd();
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                        GRClass.glVertex3fv(cubx[cubElems[n][3]]);
                        GRClass.glVertex3fv(cubx[cubElems[n][0]]);
                        GRClass.glEnd();
                      }
                    }
                    GRClass.glPopMatrix();
                    break;
                  // The rotational body revolves each element of a cross-section profile about
                  // local z. A line from basisPt to topPt marks the axis.
                  case sonar.primitiveType.ROTATIONAL_LA:
                    basisPt = sonar.Model.objM[m].primData.basisPt; topPt = sonar.Model.objM[m].primData.topPt;
                    xPl1 = (float)(sui * factor_sizeFactorRed * basisPt.x);
                    yPl1 = (float)(sui * factor_sizeFactorRed * basisPt.y);
                    mikropz1P1 = (float)(sui * factor_sizeFactorRed * basisPt.z);
                    xPl2 = (float)(sui * factor_sizeFactorRed * topPt.x);
                    yPl2 = (float)(sui * factor_sizeFactorRed * topPt.y);
                    mikropz1P2 = (float)(sui * factor_sizeFactorRed * topPt.z);
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                    GRClass.glVertex3f((float)xPl1, (float)yPl1, (float)mikropz1P1);
                    GRClass.glVertex3f((float)xPl2, (float)yPl2, (float)mikropz1P2);
                    GRClass.glEnd();
                    // The profile's elements are consecutive objED entries starting at
                    // crossSectionIdx, sectionLength of them. LINE, ARC and ARC2 are drawn; any
                    // other type adds nothing.
                    izObj = sonar.Model.objM[m].primData.crossSectionIdx;
                    for(n = 0; n < sonar.Model.objM[m].primData.sectionLength; n++) {
                      lzOrient = sonar.Model.objED[izObj + n].pDataIdx;
                      lById = sonar.Model.objED[izObj + n].elemOrient;
                      switch(sonar.Model.objED[izObj + n].elemType) {
                        case sonar.elementType.LINE:
                          v0 = sonar.Model.pData[lzOrient];
                          v1 = sonar.Model.pData[lzOrient + 1];
                          uPtr = sonar.Model.objED[izObj + n].normVector;
                          // Each end point's distance from the z axis becomes the ring radius at
                          // that point's height, so one profile line sweeps a band of
                          // circleResolution quads.
                          ddx = Math.Sqrt(v0.x * v0.x + v0.y * v0.y);
                          ddy = Math.Sqrt(v1.x * v1.x + v1.y * v1.y);
                          centralAngle = 0.5 * 3.141592653589793;
                          theta = (double)0.0;
                          fMax = (double)2.0 * 3.141592653589793 / circleResolution;
                          for(i = 0; i < circleResolution; i++) {
                            theta = i * fMax;
                            tPhi = theta - centralAngle;
                            xNormVS4 = (float)(sui * factor_sizeFactorRed * ddx * Math.Cos(theta));
                            yNormVS4 = (float)(sui * factor_sizeFactorRed * ddx * Math.Sin(theta));
                            mikropzNormVS4 = (float)(sui * factor_sizeFactorRed * v0.z);
                            xNormVS5 = (float)(sui * factor_sizeFactorRed * ddy * Math.Cos(theta));
                            yNormVS5 = (float)(sui * factor_sizeFactorRed * ddy * Math.Sin(theta));
                            mikropzNormVS5 = (float)(sui * factor_sizeFactorRed * v1.z);
                            xNormVS6 = (float)(sui * factor_sizeFactorRed * ddy * Math.Cos(theta + fMax));
                            yNormVS6 = (float)(sui * factor_sizeFactorRed * ddy * Math.Sin(theta + fMax));
                            mikropzNormVS6 = (float)(sui * factor_sizeFactorRed * v1.z);
                            xNormVS1 = (float)(sui * factor_sizeFactorRed * ddx * Math.Cos(theta + fMax));
                            yNormVS1 = (float)(sui * factor_sizeFactorRed * ddx * Math.Sin(theta + fMax));
                            mikropzNormVS1 = (float)(sui * factor_sizeFactorRed * v0.z);
                            // The stored element normal is taken as valid at θ = π/2, where the
                            // radial direction is +y. For each slice it is rotated about z by θ −
                            // π/2.
                            normPfeil.x = (float)(uPtr.x * Math.Cos(tPhi) - uPtr.y * Math.Sin(tPhi));
                            normPfeil.y = (float)(uPtr.x * Math.Sin(tPhi) + uPtr.y * Math.Cos(tPhi));
                            normPfeil.z = (float)uPtr.z;
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                            GRClass.glNormal3f((float)normPfeil.x, (float)normPfeil.y, (float)normPfeil.z);
                            GRClass.glVertex3f((float)xNormVS4, (float)yNormVS4, (float)mikropzNormVS4);
                            GRClass.glVertex3f((float)xNormVS5, (float)yNormVS5, (float)mikropzNormVS5);
                            GRClass.glVertex3f((float)xNormVS6, (float)yNormVS6, (float)mikropzNormVS6);
                            GRClass.glVertex3f((float)xNormVS1, (float)yNormVS1, (float)mikropzNormVS1);
                            GRClass.glEnd();
                          }
                          break;
                        case sonar.elementType.ARC:
                        case sonar.elementType.ARC2:
                          // v0 acts as the arc centre: the arc is produced by rotating v1 − v0
                          // about it. elemOrient decides which of the other two stored points is
                          // the start and which is the end.
                          if(lById > 0) {
                            v0 = sonar.Model.pData[lzOrient];
                            v1 = sonar.Model.pData[lzOrient + 1];
                            v_0 = sonar.Model.pData[lzOrient + 2];
                          }
                          else {
                            v0 = sonar.Model.pData[lzOrient];
                            v1 = sonar.Model.pData[lzOrient + 2];
                            v_0 = sonar.Model.pData[lzOrient + 1];
                          }
                          // Angles are measured in the z–y plane, from +z toward +y, for the start
                          // (fPhi) and the end (theta1).
                          fPhi = Math.Atan2(v1.y - v0.y, v1.z - v0.z);
                          theta1 = Math.Atan2(v_0.y - v0.y, v_0.z - v0.z);
                          ddx = Math.Sqrt((v1.x - v0.x) * (v1.x - v0.x) + (v1.y - v0.y) * (v1.y - v0.y));
                          centralAngle = 0.5 * 3.141592653589793;
                          // The wrap by 2π forces the sweep positive for a positive orientation
                          // and negative for a negative one. For example, a start of 0.5 and an
                          // end of 0.2 with positive orientation give an end of 6.483 and a sweep
                          // of 5.983.
                          if(sonar.Model.objED[izObj + n].elemOrient > 0) {
                            if(theta1 < fPhi) theta1 = theta1 + 2.0 * 3.141592653589793;
                          }
                          else if(sonar.Model.objED[izObj + n].elemOrient < 0) {
                            if(fPhi < theta1) fPhi = fPhi + 2.0 * 3.141592653589793;
                          }
// arc discretized in 18 steps
                          lById = (int)18;
                          // lById is overwritten with the step count here; the orientation tests
                          // read elemOrient directly. A sweep of 5.983 gives steps of 0.3324 rad.
                          fsu = (theta1 - fPhi) / lById;
                          vt.x = v1.x - v0.x;
                          vt.y = v1.y - v0.y;
                          vt.z = v1.z - v0.z;
                          for(j = 1; j <= lById; j++) {
                            // This rotates the radius vector by (j−1)·fsu in the z–y plane, which
                            // raises its angle from +z by that amount; v__1 is the same for step
                            // j. x stays at the profile's x.
                            v_1.z = vt.z * Math.Cos((j - 1) * fsu) - vt.y * Math.Sin((j - 1) * fsu);
                            v_1.y = vt.z * Math.Sin((j - 1) * fsu) + vt.y * Math.Cos((j - 1) * fsu);
                            v_1.x = vt.x;
                            v_1.x = v_1.x + v0.x;
                            v_1.y = v_1.y + v0.y;
                            v_1.z = v_1.z + v0.z;
                            v__1.z = vt.z * Math.Cos(j * fsu) - vt.y * Math.Sin(j * fsu);
                            v__1.y = vt.z * Math.Sin(j * fsu) + vt.y * Math.Cos(j * fsu);
                            v__1.x = vt.x;
                            v__1.x = v__1.x + v0.x;
                            v__1.y = v__1.y + v0.y;
                            v__1.z = v__1.z + v0.z;
                            // The normal is the direction from the centre to the chord midpoint
                            // when normDirection is positive, and its reverse otherwise.
                            if(sonar.Model.objED[izObj + n].normDirection > 0) {
                              uPtr.x = 0.5 * (v_1.x + v__1.x) - v0.x;
                              uPtr.y = 0.5 * (v_1.y + v__1.y) - v0.y;
                              uPtr.z = 0.5 * (v_1.z + v__1.z) - v0.z;
                            }
                            else {
                              uPtr.x = v0.x - 0.5 * (v_1.x + v__1.x);
                              uPtr.y = v0.y - 0.5 * (v_1.y + v__1.y);
                              uPtr.z = v0.z - 0.5 * (v_1.z + v__1.z);
                            }
                            // Each chord end's distance from the z axis becomes the radius of its
                            // revolved ring, as in the LINE case.
                            radStart = Math.Sqrt(v_1.x * v_1.x + v_1.y * v_1.y);
                            radEnd = Math.Sqrt(v__1.x * v__1.x + v__1.y * v__1.y);
                            centralAngle = 0.5 * 3.141592653589793;
                            theta = (double)0.0;
                            fMax = (double)2.0 * 3.141592653589793 / circleResolution;
                            for(i = 0; i < circleResolution; i++) {
                              theta = i * fMax;
                              tPhi = theta - centralAngle;
                              xNormVS4 = (float)(sui * factor_sizeFactorRed * radStart * Math.Cos(theta));
                              yNormVS4 = (float)(sui * factor_sizeFactorRed * radStart * Math.Sin(theta));
                              mikropzNormVS4 = (float)(sui * factor_sizeFactorRed * v_1.z);
                              xNormVS5 = (float)(sui * factor_sizeFactorRed * radEnd * Math.Cos(theta));
                              yNormVS5 = (float)(sui * factor_sizeFactorRed * radEnd * Math.Sin(theta));
                              mikropzNormVS5 = (float)(sui * factor_sizeFactorRed * v__1.z);
                              xNormVS6 = (float)(sui * factor_sizeFactorRed * radEnd * Math.Cos(theta + fMax));
                              yNormVS6 = (float)(sui * factor_sizeFactorRed * radEnd * Math.Sin(theta + fMax));
                              mikropzNormVS6 = (float)(sui * factor_sizeFactorRed * v__1.z);
                              xNormVS1 = (float)(sui * factor_sizeFactorRed * radStart * Math.Cos(theta + fMax));
                              yNormVS1 = (float)(sui * factor_sizeFactorRed * radStart * Math.Sin(theta + fMax));
                              mikropzNormVS1 = (float)(sui * factor_sizeFactorRed * v_1.z);
                              normPfeil.x = (float)(uPtr.x * Math.Cos(tPhi) - uPtr.y * Math.Sin(tPhi));
                              normPfeil.y = (float)(uPtr.x * Math.Sin(tPhi) + uPtr.y * Math.Cos(tPhi));
                              normPfeil.z = (float)uPtr.z;
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                              GRClass.glNormal3f((float)normPfeil.x, (float)normPfeil.y, (float)normPfeil.z);
                              GRClass.glVertex3f((float)xNormVS4, (float)yNormVS4, (float)mikropzNormVS4);
                              GRClass.glVertex3f((float)xNormVS5, (float)yNormVS5, (float)mikropzNormVS5);
                              GRClass.glVertex3f((float)xNormVS6, (float)yNormVS6, (float)mikropzNormVS6);
                              GRClass.glVertex3f((float)xNormVS1, (float)yNormVS1, (float)mikropzNormVS1);
                              GRClass.glEnd();
                            }
                          }
                        break;
                      }
                    }
                    GRClass.glPopMatrix();
                    break;
                  // PRISM-type bodies have caps from the first two cross-section elements and side
                  // quads between them. Vertices are in local coordinates and scaled per vertex.
                  case sonar.primitiveType.PRISM:
                  case sonar.primitiveType.PRISM_QUAD_STRIP:
                  case sonar.primitiveType.TWIST:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    izObj = sonar.Model.objM[m].primData.crossSectionIdx;
                    surfCount = sonar.Model.objM[m].primData.sectionLength;
                    // A TWIST always uses exactly two sections, whatever sectionLength says.
                    if(sonar.Model.objM[m].primType == sonar.primitiveType.TWIST) surfCount = 2;
                    for(n = 0; n < surfCount; n++) {
                      elemLength = sonar.Model.objED[izObj + n].elemLength;
                      lzOrient = sonar.Model.objED[izObj + n].pDataIdx;
                      switch(sonar.Model.objED[izObj + n].elemType) {
                        case sonar.elementType.POLYGON:
                          if(!sonar.Model.objM[m].wireframe) {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_POLYGON);
                            // The first section takes its cap normal from n1.pt1 and every later
                            // section from n2.pt1. Only the first point of each is used, as a
                            // direction.
                            if(n == 0) {
                              normVec = sonar.Model.objM[m].primData.normVector.n1.pt1;
                            }
                            else {
                              normVec = sonar.Model.objM[m].primData.normVector.n2.pt1;
                            }
                            GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                            for(j = 0; j < elemLength; j++) {
                              v0 = sonar.Model.pData[lzOrient + j];
                              v0.x = sui * v0.x * factor_sizeFactorRed;
                              v0.y = sui * v0.y * factor_sizeFactorRed;
                              v0.z = sui * v0.z * factor_sizeFactorRed;
                              GRClass.glVertex3f((float)v0.x, (float)v0.y, (float)v0.z);
                            }
                            GRClass.glEnd();
                          }
                          // The side quads join s0[j+1], s0[j] with s1[L−1−j], s1[L−2−j], so the
                          // second section is stored in reverse. L points give L−1 quads, one per
                          // consecutive pair.
                          for(j = 0; j < (elemLength - 1); j++) {
                            v0i = sonar.Model.objED[izObj].pDataIdx;
                            v1i = sonar.Model.objED[izObj + 1].pDataIdx;
                            v0 = sonar.Model.pData[v0i + j + 1];
                            v1 = sonar.Model.pData[v0i + j];
                            v_0 = sonar.Model.pData[v1i + elemLength - 1 - j];
                            v_1 = sonar.Model.pData[v1i + elemLength - 2- j];
                            dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                            dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                            dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                            dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                            dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                            dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                            dPfeil3Pl3.x = sui * v_0.x * factor_sizeFactorRed;
                            dPfeil3Pl3.y = sui * v_0.y * factor_sizeFactorRed;
                            dPfeil3Pl3.z = sui * v_0.z * factor_sizeFactorRed;
                            dPfeil3Pl4.x = sui * v_1.x * factor_sizeFactorRed;
                            dPfeil3Pl4.y = sui * v_1.y * factor_sizeFactorRed;
                            dPfeil3Pl4.z = sui * v_1.z * factor_sizeFactorRed;
                            // (dy, −dx) of the edge v0→v1 is that edge turned a quarter turn
                            // clockwise in the xy plane, with z 0. For example, an edge (−1, 0)
                            // gives the normal (0, 1).
                            normVec.x = v1.y - v0.y;
                            normVec.y = v0.x - v1.x;
                            normVec.z = (double)0;
                            if(!sonar.Model.objM[m].wireframe) {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                              GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                            }
                            else {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glEnd();
                            }
                          }
                          break;
                        // In a QUAD_STRIP section the points alternate between two rows, even and
                        // odd indices. Solid caps use GL_QUAD_STRIP; wireframe caps join
                        // consecutive points with lines.
                        case sonar.elementType.QUAD_STRIP:
                          if(!sonar.Model.objM[m].wireframe) {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUAD_STRIP);
                            if(n == 0) {
                              normVec = sonar.Model.objM[m].primData.normVector.n1.pt1;
                            }
                            else {
                              normVec = sonar.Model.objM[m].primData.normVector.n2.pt1;
                            }
                            GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                            for(j = 0; j < elemLength; j++) {
                              v0 = sonar.Model.pData[lzOrient + j];
                              v0.x = sui * v0.x * factor_sizeFactorRed;
                              v0.y = sui * v0.y * factor_sizeFactorRed;
                              v0.z = sui * v0.z * factor_sizeFactorRed;
                              GRClass.glVertex3f((float)v0.x, (float)v0.y, (float)v0.z);
                            }
                            GRClass.glEnd();
                          }
                          else {
                            if(n == 0) {
                              normVec = sonar.Model.objM[m].primData.normVector.n1.pt1;
                            }
                            else {
                              normVec = sonar.Model.objM[m].primData.normVector.n2.pt1;
                            }
                            GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                            for(j = 0; j < (elemLength - 1); j++) {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              v0 = sonar.Model.pData[lzOrient + j];
                              v0.x = sui * v0.x * factor_sizeFactorRed;
                              v0.y = sui * v0.y * factor_sizeFactorRed;
                              v0.z = sui * v0.z * factor_sizeFactorRed;
                              GRClass.glVertex3f((float)v0.x, (float)v0.y, (float)v0.z);
                              v0 = sonar.Model.pData[lzOrient + j + 1];
                              v0.x = sui * v0.x * factor_sizeFactorRed;
                              v0.y = sui * v0.y * factor_sizeFactorRed;
                              v0.z = sui * v0.z * factor_sizeFactorRed;
                              GRClass.glVertex3f((float)v0.x, (float)v0.y, (float)v0.z);
                              GRClass.glEnd();
                            }
                          }
                          // The first side loop pairs even points of section 0 with odd points of
                          // section 1. For L 6 it emits quads (s0[0], s0[2], s1[3], s1[1]) and
                          // (s0[2], s0[4], s1[5], s1[3]).
                          v0i = sonar.Model.objED[izObj].pDataIdx;
                          v1i = sonar.Model.objED[izObj + 1].pDataIdx;
                          for(j = 0; j < (elemLength - 2); j += 2) {
                            v0 = sonar.Model.pData[v0i + j];
                            v1 = sonar.Model.pData[v0i + j + 2];
                            v_0 = sonar.Model.pData[v1i + j + 3];
                            v_1 = sonar.Model.pData[v1i + j + 1];
                            dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                            dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                            dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                            dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                            dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                            dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                            dPfeil3Pl3.x = sui * v_0.x * factor_sizeFactorRed;
                            dPfeil3Pl3.y = sui * v_0.y * factor_sizeFactorRed;
                            dPfeil3Pl3.z = sui * v_0.z * factor_sizeFactorRed;
                            dPfeil3Pl4.x = sui * v_1.x * factor_sizeFactorRed;
                            dPfeil3Pl4.y = sui * v_1.y * factor_sizeFactorRed;
                            dPfeil3Pl4.z = sui * v_1.z * factor_sizeFactorRed;
                            normVec.x = v1.y - v0.y;
                            normVec.y = v0.x - v1.x;
                            normVec.z = (double)0;
                            if(!sonar.Model.objM[m].wireframe) {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                              GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                            }
                            else {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glEnd();
                            }
                          }
                          // The second loop does the other row: for L 6 it emits (s0[3], s0[1],
                          // s1[0], s1[2]) and (s0[5], s0[3], s1[2], s1[4]).
                          for(j = 0; j < (elemLength - 2); j += 2) {
                            v0 = sonar.Model.pData[v0i + j + 3];
                            v1 = sonar.Model.pData[v0i + j + 1];
                            v_0 = sonar.Model.pData[v1i + j];
                            v_1 = sonar.Model.pData[v1i + j + 2];
                            dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                            dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                            dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                            dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                            dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                            dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                            dPfeil3Pl3.x = sui * v_0.x * factor_sizeFactorRed;
                            dPfeil3Pl3.y = sui * v_0.y * factor_sizeFactorRed;
                            dPfeil3Pl3.z = sui * v_0.z * factor_sizeFactorRed;
                            dPfeil3Pl4.x = sui * v_1.x * factor_sizeFactorRed;
                            dPfeil3Pl4.y = sui * v_1.y * factor_sizeFactorRed;
                            dPfeil3Pl4.z = sui * v_1.z * factor_sizeFactorRed;
                            normVec.x = v1.y - v0.y;
                            normVec.y = v0.x - v1.x;
                            normVec.z = (double)0;
                            if(!sonar.Model.objM[m].wireframe) {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                              GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                            }
                            else {
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glEnd();
                              GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                              GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                              GRClass.glEnd();
                            }
                          }
                          // A closing quad across the strip's start, between points 0 and 1 of
                          // both sections.
                          v0 = sonar.Model.pData[v0i + 1];
                          v1 = sonar.Model.pData[v0i];
                          v_0 = sonar.Model.pData[v1i + 1];
                          v_1 = sonar.Model.pData[v1i];
                          dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                          dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                          dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                          dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                          dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                          dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                          dPfeil3Pl3.x = sui * v_0.x * factor_sizeFactorRed;
                          dPfeil3Pl3.y = sui * v_0.y * factor_sizeFactorRed;
                          dPfeil3Pl3.z = sui * v_0.z * factor_sizeFactorRed;
                          dPfeil3Pl4.x = sui * v_1.x * factor_sizeFactorRed;
                          dPfeil3Pl4.y = sui * v_1.y * factor_sizeFactorRed;
                          dPfeil3Pl4.z = sui * v_1.z * factor_sizeFactorRed;
                          normVec.x = v1.y - v0.y;
                          normVec.y = v0.x - v1.x;
                          normVec.z = (double)0;
                          if(!sonar.Model.objM[m].wireframe) {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                            GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glEnd();
                          }
                          else {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glEnd();
                          }
                          // A closing quad across the strip's end, between points L−2 and L−1 of
                          // both sections.
                          v0 = sonar.Model.pData[v0i + elemLength - 2];
                          v1 = sonar.Model.pData[v0i + elemLength - 1];
                          v_0 = sonar.Model.pData[v1i + elemLength - 2];
                          v_1 = sonar.Model.pData[v1i + elemLength - 1];
                          dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                          dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                          dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                          dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                          dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                          dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                          dPfeil3Pl3.x = sui * v_0.x * factor_sizeFactorRed;
                          dPfeil3Pl3.y = sui * v_0.y * factor_sizeFactorRed;
                          dPfeil3Pl3.z = sui * v_0.z * factor_sizeFactorRed;
                          dPfeil3Pl4.x = sui * v_1.x * factor_sizeFactorRed;
                          dPfeil3Pl4.y = sui * v_1.y * factor_sizeFactorRed;
                          dPfeil3Pl4.z = sui * v_1.z * factor_sizeFactorRed;
                          normVec.x = v1.y - v0.y;
                          normVec.y = v0.x - v1.x;
                          normVec.z = (double)0;
                          if(!sonar.Model.objM[m].wireframe) {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                            GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glEnd();
                          }
                          else {
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glEnd();
                            GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                            GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                            GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            GRClass.glEnd();
                          }
                        break;
                      }
                    }
                    GRClass.glPopMatrix();
                    break;
                  case sonar.primitiveType.PRISM_LINE_ARC:
                    // Lighting is switched off for this case, so the lines show in the flat
                    // current colour. It is switched back on at the end of the case.
                    GRClass.glDisable(OpenGL.GCoption.GL_LIGHTING);
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    izOrient = sonar.Model.objM[m].primData.contourDataIdx;
// outlines of all contours
                    while(izOrient > 0) {
                      izObj = sonar.Model.objCD[izOrient].polygonDataIdx;
                      while(izObj > 0) {
                        lzOrient = sonar.Model.objED[izObj].pDataIdx;
                        contLength = sonar.Model.objED[izObj].elemLength;
                        GRClass.glPushMatrix();
                        quadObj = GRClass.gluNewQuadric();
                        GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                        GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                        GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_LOOP);
                        elemType = sonar.Model.objED[izObj].elemType;
                        // Only POLYGON elements emit vertices; for any other type, the
                        // GL_LINE_LOOP pair is issued with nothing inside it.
                        switch(elemType) {
                          case sonar.elementType.POLYGON:
                            for(n = 0; n < contLength; n++) {
                              v0 = sonar.Model.pData[lzOrient + n];
                              dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                              dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                              dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                              GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                            }
                            break;
                        }
                        GRClass.glEnd();
                        GRClass.gluDeleteQuadric(quadObj);
                        GRClass.glPopMatrix();
                        izObj = sonar.Model.objED[izObj].nextElemIdx;
                      }
                      izOrient = sonar.Model.objCD[izOrient].nextContour;
                    }
// vertical edges
                    sObj = (sonar.Model.objM[m].primData.topPt.z - sonar.Model.objM[m].primData.basisPt.z);
                    izOrient = sonar.Model.objM[m].primData.contourDataIdx;
                    izObj = sonar.Model.objCD[izOrient].polygonDataIdx;
                    lzOrient = sonar.Model.objED[izObj].pDataIdx;
                    contLength = sonar.Model.objED[izObj].elemLength;
                    GRClass.glPushMatrix();
                    quadObj = GRClass.gluNewQuadric();
                    GRClass.gluQuadricDrawStyle(quadObj, OpenGL.GCquadric.GLU_SILHOUETTE);
                    GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                    GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                    izEdge = sonar.Model.objCD[izOrient].elemDataIdx;
                    while(izEdge > 0) {
                      lzOrient = sonar.Model.objED[izEdge].pDataIdx;
                      lById = sonar.Model.objED[izEdge].elemOrient;
                      elemType = sonar.Model.objED[izEdge].elemType;
                      switch(elemType) {
                        case sonar.elementType.LINE:
                          // For a line both orientations take the first stored point; for an arc
                          // the start is the second or third stored point, depending on
                          // elemOrient.
                          if(lById > 0)
                            v0 = sonar.Model.pData[lzOrient];
                          else v0 = sonar.Model.pData[lzOrient];
                          break;
                        case sonar.elementType.ARC:
                        case sonar.elementType.ARC2:
                          if(lById > 0)
                            v0 = sonar.Model.pData[lzOrient + 1];
                          else v0 = sonar.Model.pData[lzOrient + 2];
                          break;
                        default:
                          v0 = sonar.Model.pData[lzOrient];
                          break;
                      }
                      elemType = sonar.Model.objED[izEdge].elemType;
                      switch(elemType) {
                        case sonar.elementType.LINE:
                        case sonar.elementType.ARC:
                        case sonar.elementType.ARC2:
                          // sObj is in model units and is subtracted before scaling. For example,
                          // a height of 2 draws a line from z to z − 2 before the sui·factor
                          // scale.
                          v1 = v0;
                          v1.z = v1.z - sObj;
                          dPfeil3Pl1.x = sui * v0.x * factor_sizeFactorRed;
                          dPfeil3Pl1.y = sui * v0.y * factor_sizeFactorRed;
                          dPfeil3Pl1.z = sui * v0.z * factor_sizeFactorRed;
                          dPfeil3Pl2.x = sui * v1.x * factor_sizeFactorRed;
                          dPfeil3Pl2.y = sui * v1.y * factor_sizeFactorRed;
                          dPfeil3Pl2.z = sui * v1.z * factor_sizeFactorRed;
                          GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                          GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                          break;
                      }
                      izEdge = sonar.Model.objED[izEdge].nextElemIdx;
                    }
                    GRClass.glEnd();
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
                    GRClass.glPopMatrix();
                    GRClass.glEnable(OpenGL.GCoption.GL_LIGHTING);
                    break;
                  case sonar.primitiveType.GRID4:
                    // The grid's points pt[n, j] form ny rows of nx points, giving (nx−1)·(ny−1)
                    // quads; for example, nx 3 and ny 2 give 2 quads. The points are used as
                    // stored, only scaled, with no base point or RT applied.
                    gridIdx = sonar.Model.objM[m].gridDataIdx;
                    for(n = 0; n < sonar.Model.objGD[gridIdx].ny - 1; n++) {
                      for(j = 0; j < sonar.Model.objGD[gridIdx].nx - 1; j++) {
                        dPfeil3Pl1.x = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j].x;
                        dPfeil3Pl1.y = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j].y;
                        dPfeil3Pl1.z = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j].z;
                        dPfeil3Pl2.x = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j].x;
                        dPfeil3Pl2.y = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j].y;
                        dPfeil3Pl2.z = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j].z;
                        dPfeil3Pl3.x = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j + 1].x;
                        dPfeil3Pl3.y = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j + 1].y;
                        dPfeil3Pl3.z = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n + 1, j + 1].z;
                        dPfeil3Pl4.x = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j + 1].x;
                        dPfeil3Pl4.y = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j + 1].y;
                        dPfeil3Pl4.z = sui * factor_sizeFactorRed * sonar.Model.objGD[gridIdx].pt[n, j + 1].z;
                        // Each cell takes its normal from normalVec[n, j].pt2, and wireframe mode
                        // draws the same four corners as a closed loop.
                        normVec = sonar.Model.objGD[gridIdx].normalVec[n, j].pt2;
                        if(sonar.Model.objM[m].wireframe) {
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_LOOP);
                        }
                        else {
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                        }
                        GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                        GRClass.glVertex3f((float) dPfeil3Pl1.x, (float) dPfeil3Pl1.y, (float) dPfeil3Pl1.z);
                        GRClass.glVertex3f((float) dPfeil3Pl2.x, (float) dPfeil3Pl2.y, (float) dPfeil3Pl2.z);
                        GRClass.glVertex3f((float) dPfeil3Pl3.x, (float) dPfeil3Pl3.y, (float) dPfeil3Pl3.z);
                        GRClass.glVertex3f((float) dPfeil3Pl4.x, (float) dPfeil3Pl4.y, (float) dPfeil3Pl4.z);
                        GRClass.glEnd();
                      }
                    }
                  break;
                  case sonar.primitiveType.MAIN_PLANE:
                    // A main plane is drawn only when sPt.x and sPt.z are both within tolerance of
                    // zero and sPt.y is not. It is a square ±10·sui in x and z at y 0, with normal
                    // +y, moved by sui·bPt. Any other case either skips the object or draws
                    // nothing.
                    if(Math.Abs(sonar.Model.objM[m].sPt.x) > smallNumber)
                      continue;
                    else if(Math.Abs(sonar.Model.objM[m].sPt.y) > smallNumber) {
                      xPl1 = (float)(sui * (10.0));
                      yPl1 = (float)(0.0);
                      mikropz1P1 = (float)(sui * (10.0));
                      xPl2 = (float)(sui * (10.0));
                      yPl2 = (float)(0.0);
                      mikropz1P2 = (float)(sui * (-10.0));
                      xPl3 = (float)(sui * (-10.0));
                      yPl3 = (float)(0.0);
                      mikropz1P3 = (float)(sui * (-10.0));
                      xPl4 = (float)(sui * (-10.0));
                      yPl4 = (float)(0.0);
                      mikropz1P4 = (float)(sui * (10.0));
                      planePts = new float[4][];
                      planePts[0] = new float[3]{xPl1, yPl1, mikropz1P1};
                      planePts[1] = new float[3]{xPl2, yPl2, mikropz1P2};
                      planePts[2] = new float[3]{xPl3, yPl3, mikropz1P3};
                      planePts[3] = new float[3]{xPl4, yPl4, mikropz1P4};
                      tmpV1x = (float)0.0; tmpV1y = (float)1.0; tmpV1z = (float)0.0;
                      surfNorm = new float[3]{tmpV1x, tmpV1y, tmpV1z};
                      dx = sui * (sonar.Model.objM[m].bPt.x);
                      dy = sui * (sonar.Model.objM[m].bPt.y);
                      dz = sui * (sonar.Model.objM[m].bPt.z);
                      GRClass.glPushMatrix();
                      GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                      GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                      GRClass.glNormal3fv(surfNorm);
                      GRClass.glVertex3fv(planePts[0]);
                      GRClass.glVertex3fv(planePts[1]);
                      GRClass.glVertex3fv(planePts[2]);
                      GRClass.glVertex3fv(planePts[3]);
                      GRClass.glEnd();
                      GRClass.glPopMatrix();
                    }
                    else if(Math.Abs(sonar.Model.objM[m].sPt.z) > smallNumber)
                      continue;
                  break;
                  case sonar.primitiveType.TORUS:
                    GRClass.glPushMatrix();
                    dx = sui * (sonar.Model.objM[m].bPt.x) * factor_sizeFactorRed;
                    dy = sui * (sonar.Model.objM[m].bPt.y) * factor_sizeFactorRed;
                    dz = sui * (sonar.Model.objM[m].bPt.z) * factor_sizeFactorRed;
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    // sonarSolidTorus and sonarWireframeTorus receive the scaled radius and
                    // radius2 with 24 and 64 as their last two arguments, in the object's frame.
                    if(!sonar.Model.objM[m].wireframe) { sonarSolidTorus(GRClass, rad, dRad, 24, 64); }
                    else { sonarWireframeTorus(GRClass, rad, dRad, 24, 64); }
                    GRClass.glPopMatrix();
                    break;
                  case sonar.primitiveType.TORUS_SEGMENT:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    // The torus segment is shifted by its radius along y.
                    rad = (float)(sui * (sonar.Model.objM[m].primData.radius) * factor_sizeFactorRed);
                    dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                    // deltay takes the scaled radius, so the torus is offset by its own radius
                    // along local y.
                    deltay = rad;
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)0, (float)deltay, (float)0);
                    if(!sonar.Model.objM[m].wireframe) { sonarSolidTorus(GRClass, rad, dRad, 24, 64); }
                    else { sonarWireframeTorus(GRClass, rad, dRad, 24, 64); }
                    GRClass.glPopMatrix();
                    GRClass.glPopMatrix();
                    break;
                  case sonar.primitiveType.TORUS_SEGMENT_2:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    // The tube is cut into lById sides: half of circleResolution when solid and a
                    // quarter in wireframe mode. For example, circleResolution 32 gives 16 sides
                    // when solid.
                    if(!sonar.Model.objM[m].wireframe) {
                      lById = circleResolution / 2;
                    }
                    else {
                      lById = circleResolution / 4;
                    }
                    rad = (float)sonar.Model.objM[m].primData.radius;
                    dRad = (float)sonar.Model.objM[m].primData.radius2;
                    sweepAngle = sonar.Model.objM[m].primData.sweepAngle;
                    fPhi = 2.0 * 3.141592653589793 / lById;
                    // Angular segments along the sweep: at least 5. For example, sweep π/2 with 16
                    // sides gives fPhi π/8, so i0 = (int)(π / 0.3927) = 8 and segStep = π/16.
                    i0 = (int)(2.0 * sweepAngle / fPhi);
                    if(i0 < 5) i0 = 5;
                    segStep = sweepAngle / i0;
                    theta1 = - 0.5 * sweepAngle;
                    temMtx = new sonar.Matrix3D();
                    deltax = sonar.Model.objM[m].cPt.x;
                    deltay = sonar.Model.objM[m].cPt.y;
                    deltaz = sonar.Model.objM[m].cPt.z;
                    for(i = 0; i < i0; i++) {
                      for(n = 0; n < lById; n++) {
                        temMtx.Reset();
                        // P1 and P2 lie at the far angle of segment i, and P3 and P4 at its near
                        // angle. Each is a point of the tube circle of radius radius2, centred
                        // radius out along +y in the yz plane, then turned about z.
                        temMtx.RotZ(theta1 + (i + 1) * segStep);
                        SPfeil5P1.x = 0.0;
                        SPfeil5P1.y = rad + dRad * Math.Sin(n * fPhi);
                        SPfeil5P1.z = dRad * Math.Cos(n * fPhi);
                        SPfeil5P1.inUse = true;
                        SPfeil5P1 = temMtx.TransformCoord(SPfeil5P1);
                        SPfeil5P2.x = 0.0;
                        SPfeil5P2.y = rad + dRad * Math.Sin((n + 1) * fPhi);
                        SPfeil5P2.z = dRad * Math.Cos((n + 1) * fPhi);
                        SPfeil5P2.inUse = true;
                        SPfeil5P2 = temMtx.TransformCoord(SPfeil5P2);
                        temMtx.Reset();
                        temMtx.RotZ(theta1 + i * segStep);
                        SPfeil5P3.x = 0.0;
                        SPfeil5P3.y = rad + dRad * Math.Sin((n + 1) * fPhi);
                        SPfeil5P3.z = dRad * Math.Cos((n + 1) * fPhi);
                        SPfeil5P3.inUse = true;
                        SPfeil5P3 = temMtx.TransformCoord(SPfeil5P3);
                        SPfeil5P4.x = 0.0;
                        SPfeil5P4.y = rad + dRad * Math.Sin(n * fPhi);
                        SPfeil5P4.z = dRad * Math.Cos(n * fPhi);
                        SPfeil5P4.inUse = true;
                        SPfeil5P4 = temMtx.TransformCoord(SPfeil5P4);
                        // Points are built from the unscaled radii, moved by cPt in model units,
                        // and only then scaled.
                        SPfeil5P1.x = SPfeil5P1.x + deltax;
                        SPfeil5P1.y = SPfeil5P1.y + deltay;
                        SPfeil5P1.z = SPfeil5P1.z + deltaz;
                        SPfeil5P2.x = SPfeil5P2.x + deltax;
                        SPfeil5P2.y = SPfeil5P2.y + deltay;
                        SPfeil5P2.z = SPfeil5P2.z + deltaz;
                        SPfeil5P3.x = SPfeil5P3.x + deltax;
                        SPfeil5P3.y = SPfeil5P3.y + deltay;
                        SPfeil5P3.z = SPfeil5P3.z + deltaz;
                        SPfeil5P4.x = SPfeil5P4.x + deltax;
                        SPfeil5P4.y = SPfeil5P4.y + deltay;
                        SPfeil5P4.z = SPfeil5P4.z + deltaz;
                        uv4P1.x = sui * factor_sizeFactorRed * SPfeil5P1.x;
                        uv4P1.y = sui * factor_sizeFactorRed * SPfeil5P1.y;
                        uv4P1.z = sui * factor_sizeFactorRed * SPfeil5P1.z;
                        uv4P1.inUse = true;
                        uv4P2.x = sui * factor_sizeFactorRed * SPfeil5P2.x;
                        uv4P2.y = sui * factor_sizeFactorRed * SPfeil5P2.y;
                        uv4P2.z = sui * factor_sizeFactorRed * SPfeil5P2.z;
                        uv4P2.inUse = true;
                        uv4P3.x = sui * factor_sizeFactorRed * SPfeil5P3.x;
                        uv4P3.y = sui * factor_sizeFactorRed * SPfeil5P3.y;
                        uv4P3.z = sui * factor_sizeFactorRed * SPfeil5P3.z;
                        uv4P3.inUse = true;
                        uv4P4.x = sui * factor_sizeFactorRed * SPfeil5P4.x;
                        uv4P4.y = sui * factor_sizeFactorRed * SPfeil5P4.y;
                        uv4P4.z = sui * factor_sizeFactorRed * SPfeil5P4.z;
                        uv4P4.inUse = true;
                        vn1.x = 0.0;
                        vn1.y = 0.0;
                        vn1.z = 0.0;
                        vn1.inUse = true;
                        // The quad normal comes from calc3D.VektorProdukt applied to corners P1,
                        // P2 and P4.
                        sonar.Model.calc3D.VektorProdukt(uv4P2, uv4P1, uv4P4, uv4P1, ref vn1);
                        GRClass.glNormal3f((float)vn1.x, (float)vn1.y, (float)vn1.z);
                        if(!sonar.Model.objM[m].wireframe) {
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_QUADS);
                          GRClass.glVertex3f((float)uv4P1.x, (float)uv4P1.y, (float)uv4P1.z);
                          GRClass.glVertex3f((float)uv4P2.x, (float)uv4P2.y, (float)uv4P2.z);
                          GRClass.glVertex3f((float)uv4P3.x, (float)uv4P3.y, (float)uv4P3.z);
                          GRClass.glVertex3f((float)uv4P4.x, (float)uv4P4.y, (float)uv4P4.z);
                          GRClass.glEnd();
                        }
                        else {
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                          GRClass.glVertex3f((float)uv4P1.x, (float)uv4P1.y, (float)uv4P1.z);
                          GRClass.glVertex3f((float)uv4P2.x, (float)uv4P2.y, (float)uv4P2.z);
                          GRClass.glEnd();
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                          GRClass.glVertex3f((float)uv4P2.x, (float)uv4P2.y, (float)uv4P2.z);
                          GRClass.glVertex3f((float)uv4P3.x, (float)uv4P3.y, (float)uv4P3.z);
                          GRClass.glEnd();
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                          GRClass.glVertex3f((float)uv4P3.x, (float)uv4P3.y, (float)uv4P3.z);
                          GRClass.glVertex3f((float)uv4P4.x, (float)uv4P4.y, (float)uv4P4.z);
                          GRClass.glEnd();
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINES);
                          GRClass.glVertex3f((float)uv4P4.x, (float)uv4P4.y, (float)uv4P4.z);
                          GRClass.glVertex3f((float)uv4P1.x, (float)uv4P1.y, (float)uv4P1.z);
                          GRClass.glEnd();
                        }
                      }
                    }
                    // Solid segments get a flat disk of radius radius2 closing each open end;
                    // wireframe segments stay open.
                    if(!sonar.Model.objM[m].wireframe) {
/* caption baseplates of torus body */
                      dRad = (float)(sui * (sonar.Model.objM[m].primData.radius2) * factor_sizeFactorRed);
                      // (π − s)/2 equals π/2 − s/2, so the end point lies at x = −radius·sin(s/2)
                      // and y = radius·cos(s/2) + deltay, scaled. The other end mirrors it at +x.
                      xPl1 = (float)(sui * (-rad * Math.Cos(((double)3.141592653589793 - sweepAngle) / 2.0) * factor_sizeFactorRed));
                      yPl1 = (float)(sui * ((rad * Math.Sin(((double)3.141592653589793 - sweepAngle) / 2.0) + deltay) * factor_sizeFactorRed));
                      mikropz1P1= (float)0.0;
                      GRClass.glPushMatrix();
                      quadObj = GRClass.gluNewQuadric();
// standard setting is in .GLU_OUTSIDE
                      GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_INSIDE);
                      GRClass.glTranslatef((float)xPl1, (float)yPl1, (float)mikropz1P1);
                      // The disk normal starts as +z; 90° about y turns it to +x, and half the
                      // sweep about z turns it along the ring's direction at that end. The
                      // mirrored end uses the opposite sweep rotation.
                      GRClass.glRotatef((float)(0.5 * sweepAngle * 180.0 / 3.141592653589793), (float)0, (float)0, (float)1.0);
                      GRClass.glRotatef((float)90, (float)0, (float)1.0, (float)0);
                      GRClass.gluDisk(quadObj, 0.0, (double)dRad, circleResolution, 1);
                      GRClass.gluDeleteQuadric(quadObj);
                      GRClass.glPopMatrix();
                      GRClass.glPushMatrix();
                      quadObj = GRClass.gluNewQuadric();
                      GRClass.gluQuadricOrientation(quadObj, OpenGL.GCquadric.GLU_OUTSIDE);
                      GRClass.glTranslatef((float)-xPl1, (float)yPl1, (float)mikropz1P1);
                      GRClass.glRotatef((float)(0.5 * sweepAngle * 180.0 / 3.141592653589793), (float)0, (float)0, (float)-1.0);
                      GRClass.glRotatef((float)90, (float)0, (float)1.0, (float)0);
                      GRClass.gluDisk(quadObj, 0.0, (double)dRad,
                          circleResolution, 1);
                    GRClass.gluDeleteQuadric(quadObj);
                    GRClass.glPopMatrix();
/* end caption baseplates of torus body */
                    }
                    GRClass.glPopMatrix();
                  break;
                  // A polyhedron is a linked list of faces starting at crossSectionIdx and
                  // following nextElemIdx until the index is 0 or less. Each POLYGON face is drawn
                  // with one flat normal.
                  case sonar.primitiveType.POLYEDER:
                    GRClass.glPushMatrix();
                    GRClass.glTranslatef((float)dx, (float)dy, (float)dz);
                    GRClass.glMultMatrixf(coord);
                    izObj = sonar.Model.objM[m].primData.crossSectionIdx;
                    surfCount = sonar.Model.objM[m].primData.sectionLength;
                    while(izObj > 0) {
                      elemLength = sonar.Model.objED[izObj].elemLength;
                      lzOrient = sonar.Model.objED[izObj].pDataIdx;
                      elemType = sonar.Model.objED[izObj].elemType;
                      switch(elemType) {
                        case sonar.elementType.POLYGON:
                          GRClass.glBegin((int)OpenGL.GCprimitive.GL_POLYGON);
                          v0 = sonar.Model.pData[lzOrient];
                          v0.x = sui * v0.x * factor_sizeFactorRed;
                          v0.y = sui * v0.y * factor_sizeFactorRed;
                          v0.z = sui * v0.z * factor_sizeFactorRed;
                          v1 = sonar.Model.pData[lzOrient + 1];
                          v1.x = sui * v1.x * factor_sizeFactorRed;
                          v1.y = sui * v1.y * factor_sizeFactorRed;
                          v1.z = sui * v1.z * factor_sizeFactorRed;
                          v_0 = sonar.Model.pData[lzOrient + 2];
                          v_0.x = sui * v_0.x * factor_sizeFactorRed;
                          v_0.y = sui * v_0.y * factor_sizeFactorRed;
                          v_0.z = sui * v_0.z * factor_sizeFactorRed;
                          normVec.x = (double)0; normVec.y = (double)0; normVec.z = (double)0;
                          normVec.inUse = true;
                          // The face normal is taken from the face's first three points, so every
                          // face needs at least three points and they must not lie on one line.
                          sonar.Model.calc3D.VektorProdukt(v1, v0, v_0, v1, ref normVec);
                          GRClass.glNormal3f((float)normVec.x, (float)normVec.y, (float)normVec.z);
                          for(j = 0; j < elemLength; j++) {
                            v0 = sonar.Model.pData[lzOrient + j];
                            v0.x = sui * v0.x * factor_sizeFactorRed;
                            v0.y = sui * v0.y * factor_sizeFactorRed;
                            v0.z = sui * v0.z * factor_sizeFactorRed;
                            GRClass.glVertex3f((float)v0.x, (float)v0.y, (float)v0.z);
                          }
                          GRClass.glEnd();
                          break;
                      }
                      izObj = sonar.Model.objED[izObj].nextElemIdx;
                    }
                    GRClass.glPopMatrix();
                    break;
                }
                break;
            }
          }
        }
      }
    }
    // Group properties describe springs drawn on top of group members. Each in-use property is
    // applied to every microbe from 1 to lastMicrobe whose objGroupNr equals grpNr, without
    // checking inUse or visible.
    if(sonar.Model.lastGroupProperty > 0) {
      for(m = 1; m <= sonar.Model.lastGroupProperty; m++) {
        if(sonar.Model.groupProp[m].inUse) {
          nZ = sonar.Model.groupProp[m].grpNr;
          for(kObj = 1; kObj <= sonar.Model.lastMicrobe; kObj++) {
            if(sonar.Model.objM[kObj].objGroupNr == nZ) {
              switch(sonar.Model.groupProp[m].grpType) {
                // Parameters: dVar1 is the coil diameter (rad is half of it), dVar2 is the rise
                // per winding, dVar3 is strain0, and iVar1 is the winding count. Points are in the
                // member's local frame, mapped by RT, moved by bPt and scaled.
                case sonar.groupType.GROUP_SPRING_MATH_TENSION:
                  distAbs = sonar.Model.groupProp[m].dVar1;
                  D = sonar.Model.groupProp[m].dVar2;
                  strain0 = sonar.Model.groupProp[m].dVar3;
                  izObj = sonar.Model.groupProp[m].iVar1;
                  v0 = sonar.Model.objM[kObj].primData.basisPt;
                  v1 = sonar.Model.objM[kObj].primData.topPt;
                  v_0 = v0;
                  v_1 = v1;
                  // The coil is centred on basis z + strain0/2. For example, strain0 0.1, 5
                  // windings and D 0.01 make it run from 0.025 to 0.075 above the basis point.
                  v_0.z = v0.z + ((double)0.5 * (strain0 - izObj * D));
                  v_1.z = v_0.z + izObj * D;
                  xx = (int)circleResolution * izObj;
                  rad = (float)((double)0.5 * distAbs);
                  theta = (double) 0.0;
                  fMax = (double) 2.0 * 3.141592653589793 / circleResolution;
                  r = (float)(sonar.Model.objM[kObj].cRed / (double)256.0);
                  g = (float)(sonar.Model.objM[kObj].cGreen / (double)256.0);
                  b = (float)(sonar.Model.objM[kObj].cBlue / (double)256.0);
                  GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
                  GRClass.glLineWidth((float)2.0);
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  pPtr = sonar.Model.objM[kObj].RT.TransformCoord(v0);
                  pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                  pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                  pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  pPtr = sonar.Model.objM[kObj].RT.TransformCoord(v_0);
                  pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                  pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                  pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  // n runs from 1 to xx, so the coil ends exactly windings·D above v_0.z. For
                  // example, resolution 24 and 5 windings give 120 vertices, each rising D/24.
                  for(n = 1; n <= xx; n++) {
                    theta = theta + fMax;
                    pPtr.x = v_0.x + rad * Math.Cos(theta);
                    pPtr.y = v_0.y + rad * Math.Sin(theta);
                    pPtr.z = v_0.z + (double)n * izObj * D / xx;
                    pPtr = sonar.Model.objM[kObj].RT.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                    pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                    pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  pPtr = sonar.Model.objM[kObj].RT.TransformCoord(v_1);
                  pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                  pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                  pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  pPtr = sonar.Model.objM[kObj].RT.TransformCoord(v1);
                  pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                  pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                  pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                  pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                  pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                  pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                  GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  GRClass.glEnd();
                  break;
                // The compression spring has a ring at v_0.z and a ring at v_1.z, both the coil
                // diameter, with a helix of xx vertices climbing strain0 between them.
                case sonar.groupType.GROUP_SPRING_MATH_COMPRESSION:
                  distAbs = sonar.Model.groupProp[m].dVar1;
                  D = sonar.Model.groupProp[m].dVar2;
                  strain0 = sonar.Model.groupProp[m].dVar3;
                  izObj = sonar.Model.groupProp[m].iVar1;
                  v0 = sonar.Model.objM[kObj].primData.basisPt;
                  v1 = sonar.Model.objM[kObj].primData.topPt;
                  v_0 = v0;
                  v_1 = v1;
                  xx = (int)circleResolution * izObj;
                  rad = (float)((double)0.5 * distAbs);
                  fMax = (double) 2.0 * 3.141592653589793 / circleResolution;
                  r = (float)(sonar.Model.objM[kObj].cRed / (double)256.0);
                  g = (float)(sonar.Model.objM[kObj].cGreen / (double)256.0);
                  b = (float)(sonar.Model.objM[kObj].cBlue / (double)256.0);
                  GRClass.glColor4f((float)r, (float)g, (float)b, (float)1.0);
                  GRClass.glLineWidth((float)2.0);
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  theta = 0.0;
                  // Each ring has circleResolution+1 vertices; the extra one repeats the first
                  // angle, so the strip closes on itself.
                  for(n = 0; n <= circleResolution; n++) {
                    theta = theta + fMax;
                    pPtr.x = v_0.x + rad * Math.Cos(theta);
                    pPtr.y = v_0.y + rad * Math.Sin(theta);
                    pPtr.z = v_0.z;
                    pPtr.inUse = true;
                    pPtr = sonar.Model.objM[kObj].RT.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                    pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                    pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  theta = 0.0;
                  for(n = 0; n <= circleResolution; n++) {
                    theta = theta + fMax;
                    pPtr.x = v_0.x + rad * Math.Cos(theta);
                    pPtr.y = v_0.y + rad * Math.Sin(theta);
                    pPtr.z = v_1.z;
                    pPtr.inUse = true;
                    pPtr = sonar.Model.objM[kObj].RT.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                    pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                    pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                  GRClass.glBegin((int)OpenGL.GCprimitive.GL_LINE_STRIP);
                  theta = 0.0;
                  // The helix climbs strain0·n/xx; because n stops at xx−1, it ends one step short
                  // of v_0.z + strain0.
                  for(n = 0; n < xx; n++) {
                    theta = theta + fMax;
                    pPtr.x = v_0.x + rad * Math.Cos(theta);
                    pPtr.y = v_0.y + rad * Math.Sin(theta);
                    pPtr.z = v_0.z + n * strain0 / xx;
                    pPtr.inUse = true;
                    pPtr = sonar.Model.objM[kObj].RT.TransformCoord(pPtr);
                    pPtr.x = pPtr.x + sonar.Model.objM[kObj].bPt.x;
                    pPtr.y = pPtr.y + sonar.Model.objM[kObj].bPt.y;
                    pPtr.z = pPtr.z + sonar.Model.objM[kObj].bPt.z;
                    pPtr.x = sui * factor_sizeFactorRed * pPtr.x;
                    pPtr.y = sui * factor_sizeFactorRed * pPtr.y;
                    pPtr.z = sui * factor_sizeFactorRed * pPtr.z;
                    GRClass.glVertex3f((float)pPtr.x, (float)pPtr.y, (float)pPtr.z);
                  }
                  GRClass.glEnd();
                break;
              }
            }
          }
        }
      }
    }
    
    // This tests the same flag as the selection at the start, so shader and texture state are
    // released in the same way they were taken.
    if(GRClass.bglUseProgramObjectARB) {
      ELRARIO.GRV10.GRSupport.SupportShaderProgramSelect(GRClass, 0);
    }
    else if(mGRTexture != null) GRClass.glBindTexture(OpenGL.GCtexture.GL_TEXTURE_2D, (int)0);
    
    // The finished back buffer becomes visible only here; everything above drew off-screen.
    GRClass.wglSwapBuffers(c.GetHDC());
  }
  
}
