/*
 * Picks the model object under a mouse position by drawing each in-use, visible MICROBE or
 * MICROBE_GROUP object in flat magenta into the control's GL context and then reading back the
 * pixel at (Mx, My). It first sets the viewport, the perspective, the camera translation and the
 * arcball rotation chosen by Pref_sonar_3DRotCenter. It then walks sonar.Model.objM from slot 1 to
 * lastMicrobe and draws each object by its primitive type, multiplying model coordinates by
 * openGL_sizeFac and openGL_FF. After each slot the pixel's color and depth are read, and a
 * magenta pixel whose depth has just dropped makes that slot the pick. The slot index, or 0 for no
 * hit, is returned, and ctrModel may be overwritten along the way.
 */
using System;
using sonar;
using ELRARIO.GRV10;

// EXAMPLE-CODE: openGL      :approach using standard openGL output
// EXPLANATION: BASICS



public partial class GRExampleHandlerTypeA
{



	// EXPLANATION: For the implementation in general the following steps are necessary:
	// 1. Set basic openGL properties
	// 2. Perform certain preparations in this routine -> in this case rotation using the tracking element
	//  Instead of creation of a three-dimensional perspective, a rotation around the center of mass takes place here
	//    This requires the combination of the transformations
	//      * moving the center of mass to the coordinate center
	//      * rotating
	//      * restoring context
	// 3. draw object (according to object representation table)



	// EXPLANATION: HANDLER FOR OBJECT DETERMINATION

	public int openGL_FindMagentaObject (GRControl grControl, int Mx, int My)
	{
		// Scratch points shared by the primitive cases below. p1 to p4 and pR are created up front
		// because several cases write their fields before any whole-value assignment.
		sonar.ext3D basisPt, topPt, p;
		sonar.ext3D p1 = new ext3D (), p2 = new ext3D (), p3 = new ext3D (), p4 = new ext3D (), pR = new ext3D ();
		// Material and light-model colors handed to the fixed pipeline below. Lighting is
		// disabled, so none of these changes the color that the pick test reads.
		float[] materialAmbient = {0.19f, 0.07f, 0.02f, 1.0f};
		float[] materialDiffuse = {0.70f, 0.27f, 0.08f, 1.0f};
		float[] materialSpecular = {0.25f, 0.13f, 0.08f, 1.0f};
		float[] materialShininess = {128.0f};
		float[] lmodelAmbient = {0.25f, 0.25f, 0.25f, 1.0f};
		float xA, yA, zA;
		int iV, i, ii, iDirection;
		double alpha, x, y, z, d;
		float radius, radiusN1, height;
		float x1, y1, z1, x2, y2, z2, x3, y3, z3, x4, y4, z4, x5, y5, z5, x6, y6, z6;
		// Per-object 4x4 matrix in OpenGL's column-major order, filled from the object's RT fields
		// and passed to glMultMatrixf.
		float[] modelViewRow = new float [16];
		// Receives one pixel read as GL_UNSIGNED_BYTE_3_3_2, which packs RGB into one byte, so
		// only element 0 is filled and tested.
		byte[] pixelColorRGBA = new byte[4];
		float[] pixelDepth = new float[1];
		// Depth of the nearest magenta hit found so far. Because it starts at 1.0 and the test is
		// strict, a pixel must read back a depth below 1.0 to be picked.
		float zFinal = 1.0f;
		// objM slot of the picked object. 0 means no pick, which works because the object loop
		// starts at slot 1.
		int selectedObj = 0;
		float cx, cy, cz;
		float[] lightPosition = {1.0f, 1.0f, 1.0f, 0.0f};
		// Tolerance for treating an sPt component as zero in the MAIN_PLANE case.
		float critRange = 1.0e-6f;

		// More scratch points. pn1 to pn5 hold scaled vertices or normals, p11 to p14 the corners
		// of one quad of a surface of revolution, and p23 and p24 the two ends of one arc step.
		sonar.ext3D pn1 = new ext3D (), pn2 = new ext3D (), pn3 = new ext3D (), pn4 = new ext3D (), pn5 = new ext3D ();
		sonar.ext3D p11 = new ext3D (), p12 = new ext3D (), p13 = new ext3D (), p14 = new ext3D ();
		sonar.ext3D p23 = new ext3D (), p24 = new ext3D ();
		int ie;
		double alpha0, alpha1, alpha2, delta, deltaf, deltaZ, startAngle, segmentStep;
		int j, pointNo, cDataIdx, pDataIdx, pointSize, ptIdxP1, ptIdxP2, dataIdx;
		IntPtr quadric;

		// Every GL call below goes to this context, and the pixel reads at the end read the frame
		// drawn into it during this call.
		var GRActiveContext = grControl.GetGR ();

		// Model coordinates are multiplied by openGL_sizeFac and this factor before they reach GL.
		// For example, with sizeFac 0.01 and factor 0.5, a model x of 200 becomes 1.0.
		double openGL_FF = GetOpenGL_ReductionFactor ();
		double openGL_sizeFac = sonar.Model.openGL_sizeFac;

		// The client area sets the viewport and the aspect ratio. Its height is also used to flip
		// the mouse row for the pixel read.
		int arg_Width = grControl.ClientRectangle.Width;
		int arg_Height = grControl.ClientRectangle.Height;


		// Width and height are raised to at least 1, so the viewport is never empty and the aspect
		// ratio never divides by zero.
		if (arg_Width <= 0)
			arg_Width = 1;
		if (arg_Height <= 0)
			arg_Height = 1;

		// preparation of the three-dimensional environment
		GRActiveContext.glViewport(0, 0, arg_Width, arg_Height);
		// Black with alpha 0 packs to 0 in the 3-3-2 read, so a pixel reading 227 can only come
		// from a drawn object.
		GRActiveContext.glClearColor(0.0f, 0.0f, 0.0f, 0.0f);
		// Color and depth are cleared once per call, not once per object. Every object's pixels
		// and depths therefore stay in the buffers while later objects are drawn over them, and
		// the per-slot depth test depends on this.
		GRActiveContext.glClear(GRConstants.GL_COLOR_BUFFER_BIT | GRConstants.GL_DEPTH_BUFFER_BIT);

		// The depth test keeps the nearest surface at each pixel. LEQUAL also lets a later object
		// at exactly the same depth overwrite it, which leaves the pixel magenta and its depth
		// unchanged.
		GRActiveContext.glEnable(GRConstants.GL_DEPTH_TEST);
		// Fill in specify the value used for depth buffer comparisons
		GRActiveContext.glDepthFunc(GRConstants.GL_LEQUAL); 
		// With back faces culled and counterclockwise as front, a face reaches the buffers only
		// when its vertices appear counterclockwise on screen. The vertex order chosen in each
		// primitive case below therefore decides which side of a face can be hit, and reordering
		// vertices can hide a face from the pick.
		GRActiveContext.glEnable(GRConstants.GL_CULL_FACE);
		// Specifies whether polygons are in indicated in front face
		GRActiveContext.glCullFace (GRConstants.GL_BACK); 
		// Indicates the front face is wanted for special conditions
		GRActiveContext.glFrontFace(GRConstants.GL_CCW);

		// Perspective projection using the preference view angle, with near plane 1 and far plane
		// 64000. Geometry nearer than 1 unit to the eye or farther than 64000 is clipped and can
		// never be picked.
		GRActiveContext.glMatrixMode(GRConstants.GL_PROJECTION);
		GRActiveContext.glLoadIdentity();

		// For example, an 800 by 600 client area gives an aspect ratio of 1.333.
		double aspect = 1.0;
		if (arg_Height > 0)
			aspect = (double)arg_Width / (double)arg_Height;

		double depthAngle = Model.modelParam.Pref_3D_ViewAngle;
		GRActiveContext.gluPerspective(depthAngle, aspect, 1.0, 64000.0);

		// The model-view matrix starts from identity and then takes the camera translation and the
		// arcball rotation. Each object pushes its own transforms on top and pops them again, so
		// the next object starts from this same scene matrix.
		GRActiveContext.glMatrixMode(GRConstants.GL_MODELVIEW);

		GRActiveContext.glLoadIdentity();


		// IMPORTANT: lighting stays off, so every drawn pixel keeps the flat magenta that the 227
		// test below reads

		GRActiveContext.glLightModelfv(GRConstants.GL_LIGHT_MODEL_AMBIENT, lmodelAmbient);
		GRActiveContext.glMaterialfv (GRConstants.GL_LIGHT0, GRConstants.GL_POSITION, lightPosition);
		GRActiveContext.glDisable(GRConstants.GL_LIGHTING); 
		GRActiveContext.glEnable(GRConstants.GL_LIGHT0);

		GRActiveContext.glMaterialfv(GRConstants.GL_LIGHT0, GRConstants.GL_DIFFUSE, materialDiffuse);
		GRActiveContext.glMaterialfv(GRConstants.GL_LIGHT0, GRConstants.GL_AMBIENT, materialAmbient);
		GRActiveContext.glMaterialfv(GRConstants.GL_LIGHT0, GRConstants.GL_SPECULAR, materialSpecular);
		GRActiveContext.glMaterialfv(GRConstants.GL_LIGHT0, GRConstants.GL_SHININESS, materialShininess);
		GRActiveContext.glColorMaterial(GRConstants.GL_LIGHT0, GRConstants.GL_DIFFUSE);	

		GRActiveContext.glEnable(GRConstants.GL_COLOR_MATERIAL);

		GRActiveContext.glEnable(GRConstants.GL_NORMALIZE); // IMPORTANT to rescale normal vectors

		// Blending weights the source by its alpha. Every object here is drawn with alpha 1.0, so
		// the blend writes the object color over the background unchanged.
		GRActiveContext.glEnable(GRConstants.GL_BLEND);
		GRActiveContext.glBlendFunc(GRConstants.GL_SRC_ALPHA, GRConstants.GL_ONE_MINUS_SRC_ALPHA);

		// center model on screen and perspective transformation with z-axis upwards

		// static translation of model center in z-direction and in depth
		GRActiveContext.glTranslatef ((float) -mCameraPosition.mX, (float) -mCameraPosition.mY, (float) -mCameraPosition.mZ);

		grControl.GetTotalElapsedTimeSeconds ();

		float cxx, cyy, czz;
		// The rotation-center preference picks how the arcball matrix mArcBall is applied. Mode 0
		// rotates about the origin left by the camera translation. Mode 1 rotates about ctrModel
		// by translating there, rotating and translating back. Modes 2 and 3 do the same about the
		// selected object's base point. Any other value applies no arcball rotation.
		switch (sonar.Model.Pref_sonar_3DRotCenter) 
		{
		case 0:
			GRActiveContext.glMultMatrixd (mArcBall);
			break;
		// Translate, rotate, translate back. If ctrModel scales to (2, 0, 0), for example, a point
		// at (2, 0, 0) stays where it is under the rotation, and everything else turns around it.
		case 1:
			cxx = (float) (openGL_sizeFac * ctrModel.x * openGL_FF);
			cyy = (float) (openGL_sizeFac * ctrModel.y * openGL_FF);
			czz = (float) (openGL_sizeFac * ctrModel.z * openGL_FF);

			GRActiveContext.glTranslatef (cxx, cyy, czz);
			GRActiveContext.glMultMatrixd (mArcBall);
			GRActiveContext.glTranslatef (-cxx, -cyy, -czz);

			break;
		case 2: case 3:
			// When an object is selected, its bPt overwrites the ctrModel field. The change
			// persists after this call, so a later call in mode 1 rotates about that point.
			if (sonar.Model.selectedObj > 0)
				ctrModel = sonar.Model.objM [sonar.Model.selectedObj].bPt;

			cxx = (float) (openGL_sizeFac * ctrModel.x * openGL_FF);
			cyy = (float) (openGL_sizeFac * ctrModel.y * openGL_FF);
			czz = (float) (openGL_sizeFac * ctrModel.z * openGL_FF);

			GRActiveContext.glTranslatef (cxx, cyy, czz);
			GRActiveContext.glMultMatrixd (mArcBall);
			GRActiveContext.glTranslatef (-cxx, -cyy, -czz);

			break;
		}


		// IMPORTANT: rotation in order of clicking and back moving into origin

		// EXPLANATION: DRAWING OBJECTS SEQUENTIALLY - EACH OBJECT
		// instruction compare table
				
		if (GRActiveContext.bglUseProgramObjectARB) 
		{
			// A shader program or texture made active here stays active for every object drawn
			// below. The pick only works while the fragments still come out as the flat magenta
			// that the 227 test expects.
			GRSupport.SupportShaderProgramSelect(GRActiveContext, mShaderProgramHandle);
		} else {
			if (mGRTexture != null)
				mGRTexture.SetAsActiveTexture (GRActiveContext);
		}

		// IMPORTANT: instructions for each object of model

		//    Indicates number of objects of Shape Environment:
		if (Model.lastMicrobe > 0) 
		{
			// Slots run from 1 through lastMicrobe inclusive. Slot 0 is never drawn, which keeps 0
			// free as the no-pick result.
			for (int a = 1; a <= Model.lastMicrobe; a++) 
			{
				// Only slots that are in use, visible and of type MICROBE or MICROBE_GROUP are
				// drawn. The pixel is still read after a skipped slot, but since nothing new was
				// drawn its depth cannot drop, so a skipped slot is never picked.
				if (sonar.Model.objM [a].inUse && sonar.Model.objM [a].visible &&
					(sonar.Model.objM [a].objType == objectType.MICROBE ||
					 sonar.Model.objM [a].objType == objectType.MICROBE_GROUP))
				{
					// model view matrix of the object
					modelViewRow[0] = (float) sonar.Model.objM [a].RT.m11;
					// Rows 1 to 3 of RT fill the three rotation columns, and m41 to m43 go into
					// elements 12 to 14, the slots OpenGL's column-major layout uses for
					// translation. The fourth column is forced to (0, 0, 0, 1).
					modelViewRow[1] = (float) sonar.Model.objM [a].RT.m12;
					modelViewRow[2] = (float) sonar.Model.objM [a].RT.m13;
					modelViewRow[3] = 0.0f;
					modelViewRow[4] = (float) sonar.Model.objM [a].RT.m21;
					modelViewRow[5] = (float) sonar.Model.objM [a].RT.m22;
					modelViewRow[6] = (float) sonar.Model.objM [a].RT.m23;
					modelViewRow[7] = 0.0f;
					modelViewRow[8] = (float) sonar.Model.objM [a].RT.m31;
					modelViewRow[9] = (float) sonar.Model.objM [a].RT.m32;
					modelViewRow[10] = (float) sonar.Model.objM [a].RT.m33;
					modelViewRow[11] = 0.0f;
					modelViewRow[12] = (float) sonar.Model.objM [a].RT.m41;
					modelViewRow[13] = (float) sonar.Model.objM [a].RT.m42;
					modelViewRow[14] = (float) sonar.Model.objM [a].RT.m43;
					modelViewRow[15] = 1.0f;


					// basic center of the object
					cx = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.x * openGL_FF);
					// cx, cy, cz is the object's bPt in GL units. Most cases translate there
					// before multiplying by modelViewRow, so that matrix acts in a frame placed at
					// the base point.
					cy = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y * openGL_FF);
					cz = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.z * openGL_FF);


					// color of the object: magenta
					xA = 255.0f;
					// glColor4f expects components from 0 to 1. The 255 values saturate to full
					// red and full blue, and alpha 1.0 keeps blending from mixing in what lies
					// behind.
					yA = 0.0f;
					zA = 255.0f;
					GRActiveContext.glColor4f (xA, yA, zA, 1.0f);

					// Each case draws one primitive type. A type that is not listed falls to the
					// default case and draws nothing, so such an object can never be picked.
					primitiveType prType = sonar.Model.objM [a].primType;


					switch (prType) 
					{
					case primitiveType.SPHERE:	

						// The sphere is only translated to the base point. modelViewRow is not
						// applied, so RT has no effect on it. It is drawn with 12 slices and 12
						// stacks.
						GRActiveContext.glPushMatrix ();
						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].objSize * openGL_FF);
						GRActiveContext.glTranslatef (cx, cy, cz);
						// Each quadric is created and deleted around a single draw, so no GLU
						// object survives past its own case.
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluSphere (quadric, radius, 12, 12);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						break;

					// These three types share one shape: a side wall centered on the origin along
					// local z, with height topPt.z minus basisPt.z, closed by a disk at each end.
					case primitiveType.CYLINDER:
					case primitiveType.TUBE_SURFACE:
					case primitiveType.CYLINDER_BEVELLED:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);
						// Example: radius 2, basisPt.z 0 and topPt.z 10, with both scale factors
						// 1, give a wall from z = -5 to z = 5 with disks at both ends.
						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);
						height = (float) (openGL_sizeFac * (sonar.Model.objM [a].primData.topPt.z - 
							sonar.Model.objM [a].primData.basisPt.z) * openGL_FF);

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(-height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						// In wireframe mode the silhouette style draws only outline edges, so far
						// fewer pixels turn magenta and a click has to land on an edge.
						if (sonar.Model.objM [a].wireframe)
							GRActiveContext.gluQuadricDrawStyle (quadric, GRConstants.GLU_SILHOUETTE);
						GRActiveContext.gluCylinder (quadric, radius, radius, height, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						quadric = GRActiveContext.gluNewQuadric ();
						if (sonar.Model.objM [a].wireframe)
							GRActiveContext.gluQuadricDrawStyle (quadric, GRConstants.GLU_SILHOUETTE);
						// GLU_INSIDE flips the bottom disk so its front faces -z, which keeps it
						// visible from below under back-face culling. The top disk keeps
						// GLU_OUTSIDE and faces +z.
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);
						GRActiveContext.gluDisk (quadric, 0.0, radius, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						if (sonar.Model.objM [a].wireframe)
							GRActiveContext.gluQuadricDrawStyle (quadric, GRConstants.GLU_SILHOUETTE);
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_OUTSIDE);
						GRActiveContext.gluDisk (quadric, 0.0, radius, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPopMatrix ();
						break;

					// Constant-radius sweep along a polyline. Each consecutive pair of path points
					// gets its own cylinder of the object's radius, drawn inside the object's
					// base-point and modelViewRow frame.
					case primitiveType.SWEEP_C_CONST:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);

						// primDataIdx selects the objED entry whose pDataIdx and elemLength give
						// the run of path points in pData.
						int sweepGD_Idx = sonar.Model.objM[a].primDataIdx;
						pDataIdx = sonar.Model.objED[sweepGD_Idx].pDataIdx;

						int ptIdxSize = sonar.Model.objED[sweepGD_Idx].elemLength;
						// n path points give n - 1 segments, so a path of 0 or 1 points draws
						// nothing.
						for (i = 0; i < ptIdxSize-1; i++) 
						{
							p1 = sonar.Model.pData[pDataIdx + i];
							p2 = sonar.Model.pData[pDataIdx + i + 1];

							pR.x = 0.5 * (p1.x + p2.x);
							pR.y = 0.5 * (p1.y + p2.y);
							pR.z = 0.5 * (p1.z + p2.z);

							// cx, cy, cz are reused here for the segment start. From this point on
							// they no longer hold the object's base point for this object.
							cx = (float) (openGL_sizeFac * p1.x * openGL_FF);
							cy = (float) (openGL_sizeFac * p1.y * openGL_FF);
							cz = (float) (openGL_sizeFac * p1.z * openGL_FF);

							// d is the segment length. It becomes the cylinder height in GL units,
							// and the cylinder starts at p1.
							d = sonar.Model.calc3D.Distance_Point_Point (p1, p2);

							height = (float) (openGL_sizeFac * d * openGL_FF);

							double DeltaZ;

							// alpha1 is the segment's tilt away from +z, and alpha2 is its heading
							// in the xy plane measured from +y toward +x. Example: p1 = (0,0,0)
							// and p2 = (0,5,0) give d = 5, alpha1 = acos(0) = 90 degrees and
							// alpha2 = atan2(0, 5) = 0. A zero-length segment keeps both angles at
							// 0 and draws a cylinder of height 0.
							if (d > 0.0) 
							{
								DeltaZ = p2.z - p1.z;

								alpha1 = Math.Acos(DeltaZ / d);
								alpha2 = Math.Atan2(p2.x - p1.x, p2.y - p1.y);
							}
							else 
							{
								alpha1 = 0.0;
								alpha2 = 0.0;
							}

							float alpha1Deg = (float) (180.0 * alpha1 / Math.PI);
							float alpha2Deg = (float) (180.0 * alpha2 / Math.PI);

							GRActiveContext.glPushMatrix ();
							GRActiveContext.glTranslatef (cx, cy, cz);
							// gluCylinder extends along +z, and the later-listed rotation acts on
							// the geometry first. The alpha1 turn about -x tips +z toward +y, so
							// the example above ends up along +y. The alpha2 turn about -z then
							// swings +y toward +x, so p2 - p1 = (1, 0, 0) gives alpha2 = 90
							// degrees and ends up along +x.
							GRActiveContext.glRotatef (alpha2Deg, 0.0f, 0.0f, -1.0f);
							GRActiveContext.glRotatef (alpha1Deg, -1.0f, 0.0f, 0.0f);

							quadric = GRActiveContext.gluNewQuadric ();
							GRActiveContext.gluCylinder (quadric, radius, radius, height, 
								circleResolution, 1);
							GRActiveContext.gluDeleteQuadric (quadric);

							GRActiveContext.glPopMatrix ();

						}

						GRActiveContext.glPopMatrix ();

						break;


					// TUBE is a hollow cylinder with outer radius 'radius' and inner radius
					// 'radius2'. Both walls run from -height/2 to +height/2 and are closed by
					// annular end rings. The inner wall uses GLU_INSIDE, so its faces point toward
					// the axis and can be hit from inside the bore.
					case primitiveType.TUBE:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);
						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);
						radiusN1 = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius2 * openGL_FF);
						height = (float) (openGL_sizeFac * (sonar.Model.objM [a].primData.topPt.z - 
							sonar.Model.objM [a].primData.basisPt.z) * openGL_FF);

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(-height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_OUTSIDE);
						GRActiveContext.gluCylinder (quadric, radius, radius, height, 
							circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);
						GRActiveContext.gluCylinder (quadric, radiusN1, radiusN1, 
							height, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						// The end rings span radius2 to radius. The bottom ring faces -z and the
						// top ring faces +z, matching the culling rule used for the cylinder.
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);
						GRActiveContext.gluDisk (quadric, radiusN1, radius,
							circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_OUTSIDE);
						GRActiveContext.gluDisk (quadric, radiusN1, radius,
							circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();
						GRActiveContext.glPopMatrix ();

						break;


					// TUBE_SEGMENT draws the part of a tube inside sweepAngle radians, centered on
					// local +y. gluPartialDisk measures angles from +y, so startDeg2 = -sweep/2
					// centers the end rings on +y. The wall quads below use alpha0 = pi/2 to
					// center on the same direction.
					case primitiveType.TUBE_SEGMENT:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);
						// Example: a sweepAngle of pi/2 gives sweepDeg2 = 90 and startDeg2 = -45,
						// so the rings run from -45 to +45 degrees around +y.
						float sweepDeg2 = (float) (180.0 * sonar.Model.objM [a].primData.sweepAngle / 
							Math.PI);
						float startDeg2 = -0.5f * sweepDeg2;

						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);
						radiusN1 = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius2 * openGL_FF);
						height = (float) (openGL_sizeFac * (sonar.Model.objM [a].primData.topPt.z - 
							sonar.Model.objM [a].primData.basisPt.z) * openGL_FF);

						alpha0 = Math.PI / 2.0;

						// cPt converted to GL units. The end rings are shifted by its y component
						// only, while the wall quads are shifted by all three components.
						x = openGL_sizeFac * sonar.Model.objM [a].cPt.x * openGL_FF;
						y = openGL_sizeFac * sonar.Model.objM [a].cPt.y * openGL_FF;
						z = openGL_sizeFac * sonar.Model.objM [a].cPt.z * openGL_FF;

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, (float) y, (float)(-height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);
						GRActiveContext.gluPartialDisk (quadric, radiusN1, radius,
							circleResolution, 1, startDeg2, sweepDeg2);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, (float) y, (float)(height / 2.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_OUTSIDE);
						GRActiveContext.gluPartialDisk (quadric, radiusN1, radius,
							circleResolution, 1, startDeg2, sweepDeg2);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						// Wall subdivision. no is twice the number of circleResolution steps that
						// fit into the sweep, with a minimum of 3, and deltaf is then reset so
						// that no steps exactly cover the sweep. Example: circleResolution 36 and
						// a sweep of pi/2 give a first deltaf of 10 degrees, no = 18, and a final
						// deltaf of 5 degrees.
						delta = sonar.Model.objM [a].primData.sweepAngle;
						deltaf = 2.0 * Math.PI / circleResolution;
						int no = (int) (2.0 * delta / deltaf);
						if (no < 3)
							no = 3;
						deltaf = delta / no;

						// radius is reloaded unscaled here because the scale factors are applied
						// inside each vertex expression. height is already in GL units, so the z
						// values are not scaled again.
						radius = (float) sonar.Model.objM [a].primData.radius;
						for (ie = 0; ie < no; ie++)
						{
							// Outer wall. Each step draws one quad between angles alpha and alpha
							// + deltaf, running top p1, bottom p2, bottom p3, top p4, with the
							// outward radial normal at alpha.
							alpha = ie * deltaf + alpha0 - 0.5 * delta;
							p1.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
							p1.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
							p1.z = 0.5 * height;
							p2.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
							p2.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
							p2.z = -0.5 * height;
							p3.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha + deltaf));
							p3.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha + deltaf));
							p3.z = -0.5 * height;
							p4.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha + deltaf));
							p4.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha + deltaf));
							p4.z = 0.5 * height;

							// The offset is added after scaling because x, y and z were already
							// converted to GL units.
							p1.x += x;
							p1.y += y;
							p1.z += z;
							p2.x += x;
							p2.y += y;
							p2.z += z;
							p3.x += x;
							p3.y += y;
							p3.z += z;
							p4.x += x;
							p4.y += y;
							p4.z += z;

							pn1.x = Math.Cos(alpha);
							pn1.y = Math.Sin(alpha);
							pn1.z = 0.0;
							GRActiveContext.glBegin(GRConstants.GL_QUADS);
							GRActiveContext.glNormal3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
							GRActiveContext.glVertex3f((float) p1.x, (float) p1.y, (float) p1.z);
							GRActiveContext.glVertex3f((float) p2.x, (float) p2.y, (float) p2.z);
							GRActiveContext.glVertex3f((float) p3.x, (float) p3.y, (float) p3.z);
							GRActiveContext.glVertex3f((float) p4.x, (float) p4.y, (float) p4.z);					
							GRActiveContext.glEnd();
						}

						// Inner wall at radius2. The corners are the same as for the outer wall,
						// but they are emitted p1, p4, p3, p2, which reverses the winding so the
						// front faces the axis and matches the inward normal.
						radius = (float) sonar.Model.objM [a].primData.radius2;
						for (ie = 0; ie < no; ie++)
						{
							alpha = ie * deltaf + alpha0 - 0.5 * delta;
							p1.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
							p1.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
							p1.z = 0.5 * height;
							p2.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
							p2.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
							p2.z = -0.5 * height;
							p3.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha + deltaf));
							p3.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha + deltaf));
							p3.z = -0.5 * height;
							p4.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha + deltaf));
							p4.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha + deltaf));
							p4.z = 0.5 * height;

							p1.x += x;
							p1.y += y;
							p1.z += z;
							p2.x += x;
							p2.y += y;
							p2.z += z;
							p3.x += x;
							p3.y += y;
							p3.z += z;
							p4.x += x;
							p4.y += y;
							p4.z += z;

							pn1.x = -Math.Cos(alpha);
							pn1.y = -Math.Sin(alpha);
							pn1.z = 0.0;
							GRActiveContext.glBegin(GRConstants.GL_QUADS);
							GRActiveContext.glNormal3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
							GRActiveContext.glVertex3f((float) p1.x, (float) p1.y, (float) p1.z);
							GRActiveContext.glVertex3f((float) p4.x, (float) p4.y, (float) p4.z);
							GRActiveContext.glVertex3f((float) p3.x, (float) p3.y, (float) p3.z);
							GRActiveContext.glVertex3f((float) p2.x, (float) p2.y, (float) p2.z);					
							GRActiveContext.glEnd();
						}

						// End cap at the start angle pi/2 - sweep/2: a flat quad from the outer
						// edge (p1, p2) to the inner edge (p3, p4), both offset by cPt.
						radius = (float) sonar.Model.objM [a].primData.radius;
						radiusN1 = (float) sonar.Model.objM [a].primData.radius2;
						alpha = alpha0 - 0.5 * delta;
						p1.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
						p1.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
						p1.z = 0.5 * height;
						p2.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
						p2.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
						p2.z = -0.5 * height;
						p3.x = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Cos(alpha));
						p3.y = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Sin(alpha));
						p3.z = -0.5 * height;
						p4.x = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Cos(alpha));
						p4.y = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Sin(alpha));
						p4.z = 0.5 * height;
					
						p1.x += x;
						p1.y += y;
						p1.z += z;
						p2.x += x;
						p2.y += y;
						p2.z += z;
						p3.x += x;
						p3.y += y;
						p3.z += z;
						p4.x += x;
						p4.y += y;
						p4.z += z;
					
						// Setting alpha to sweep/2 gives the normal (cos, -sin), which is
						// perpendicular to the cap's radial direction. The vertices were already
						// fixed above, so this only affects the normal.
						alpha = 0.5 * delta;
						pn1.x = Math.Cos(alpha);
						pn1.y = -Math.Sin(alpha);
						pn1.z = 0.0;
						GRActiveContext.glBegin(GRConstants.GL_QUADS);
						GRActiveContext.glNormal3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
						GRActiveContext.glVertex3f((float) p1.x, (float) p1.y, (float) p1.z);
						GRActiveContext.glVertex3f((float) p4.x, (float) p4.y, (float) p4.z);
						GRActiveContext.glVertex3f((float) p3.x, (float) p3.y, (float) p3.z);
						GRActiveContext.glVertex3f((float) p2.x, (float) p2.y, (float) p2.z);					
						GRActiveContext.glEnd();

						radius = (float) sonar.Model.objM [a].primData.radius;
						radiusN1 = (float) sonar.Model.objM [a].primData.radius2;
						// End cap at the stop angle pi/2 + sweep/2. It is emitted in the opposite
						// vertex order to the start cap, so the two caps face away from each
						// other, and its normal (-cos, -sin) of sweep/2 is perpendicular to this
						// cap's radial direction.
						alpha = alpha0 + 0.5 * delta;
						p1.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
						p1.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
						p1.z = 0.5 * height;
						p2.x = openGL_sizeFac * openGL_FF * (radius * Math.Cos(alpha));
						p2.y = openGL_sizeFac * openGL_FF * (radius * Math.Sin(alpha));
						p2.z = -0.5 * height;
						p3.x = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Cos(alpha));
						p3.y = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Sin(alpha));
						p3.z = -0.5 * height;
						p4.x = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Cos(alpha));
						p4.y = openGL_sizeFac * openGL_FF * (radiusN1 * Math.Sin(alpha));
						p4.z = 0.5 * height;
					
						p1.x += x;
						p1.y += y;
						p1.z += z;
						p2.x += x;
						p2.y += y;
						p2.z += z;
						p3.x += x;
						p3.y += y;
						p3.z += z;
						p4.x += x;
						p4.y += y;
						p4.z += z;
					
						alpha = 0.5 * delta;
						pn1.x = -Math.Cos(alpha);
						pn1.y = -Math.Sin(alpha);
						pn1.z = 0.0;
						GRActiveContext.glBegin(GRConstants.GL_QUADS);
						GRActiveContext.glNormal3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
						GRActiveContext.glVertex3f((float) p1.x, (float) p1.y, (float) p1.z);
						GRActiveContext.glVertex3f((float) p2.x, (float) p2.y, (float) p2.z);
						GRActiveContext.glVertex3f((float) p3.x, (float) p3.y, (float) p3.z);
						GRActiveContext.glVertex3f((float) p4.x, (float) p4.y, (float) p4.z);					
						GRActiveContext.glEnd();

						GRActiveContext.glPopMatrix ();
						break;


					// CONE is a frustum with 'radius' at the bottom and 'radius2' at the top, each
					// end closed by a disk. Its height is topPt.z minus basisPt.z in GL units.
					case primitiveType.CONE:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);
						radius = (float)(openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);
						radiusN1 = (float)(openGL_sizeFac * sonar.Model.objM [a].primData.radius2 * openGL_FF);
						height = (float)(openGL_sizeFac * (sonar.Model.objM [a].primData.topPt.z - 
							sonar.Model.objM [a].primData.basisPt.z) * openGL_FF);

						GRActiveContext.glPushMatrix ();
						// A truncated cone (radius2 > 0) starts at basisPt.z. A pointed cone
						// starts at -height/4, which puts its base a quarter of the height below
						// the local origin and its apex three quarters above, so the cone's
						// centroid sits at the origin. Example: height 8 gives the base at z = -2
						// and the apex at z = 6.
						if (radiusN1 > 0.0)
							GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(openGL_sizeFac * openGL_FF * sonar.Model.objM [a].primData.basisPt.z));
						else
							GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(-height / 4.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluCylinder (quadric, radius, radiusN1, height,
							circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);
						GRActiveContext.gluDisk (quadric, 0.0, radius, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();

						// The top disk follows the same rule: basisPt.z + height for a frustum,
						// 3/4 of the height for a pointed cone. When radius2 is 0 this disk has no
						// area.
						GRActiveContext.glPushMatrix ();
						if (radiusN1 > 0.0)
							GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(openGL_sizeFac * openGL_FF * sonar.Model.objM [a].primData.basisPt.z + height));
						else
							GRActiveContext.glTranslatef (0.0f, 0.0f, (float)(3.0 * height / 4.0));
						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_OUTSIDE);
						GRActiveContext.gluDisk (quadric, 0.0, radiusN1, circleResolution, 1);
						GRActiveContext.gluDeleteQuadric (quadric);
						GRActiveContext.glPopMatrix ();


						GRActiveContext.glPopMatrix ();
						break;


					// CUBOID corners are passed through RT.TransformCoord in code, so modelViewRow
					// is not pushed. Only the base-point translation is applied in GL.
					case primitiveType.CUBOID:

						// Surface s1 supplies corners 0 to 3 and surface s2 corners 4 to 7. Each
						// corner goes through RT.TransformCoord and is then scaled to GL units.
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s1.pt1);
						x1 = (float) (openGL_sizeFac * p1.x * openGL_FF);
						y1 = (float) (openGL_sizeFac * p1.y * openGL_FF);
						z1 = (float) (openGL_sizeFac * p1.z * openGL_FF);

						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s1.pt2);
						x2 = (float) (openGL_sizeFac * p2.x * openGL_FF);
						y2 = (float) (openGL_sizeFac * p2.y * openGL_FF);
						z2 = (float) (openGL_sizeFac * p2.z * openGL_FF);

						p3 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s1.pt3);
						x3 = (float) (openGL_sizeFac * p3.x * openGL_FF);
						y3 = (float) (openGL_sizeFac * p3.y * openGL_FF);
						z3 = (float) (openGL_sizeFac * p3.z * openGL_FF);

						p4 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s1.pt4);
						x4 = (float) (openGL_sizeFac * p4.x * openGL_FF);
						y4 = (float) (openGL_sizeFac * p4.y * openGL_FF);
						z4 = (float) (openGL_sizeFac * p4.z * openGL_FF);

						float[][] v = new float [8][]; // vertices
						v[0] = new float[]{x1, y1, z1};
						v[1] = new float[]{x2, y2, z2};
						v[2] = new float[]{x3, y3, z3};
						v[3] = new float[]{x4, y4, z4};

						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s2.pt1);
						x1 = (float) (openGL_sizeFac * p1.x * openGL_FF);
						y1 = (float) (openGL_sizeFac * p1.y * openGL_FF);
						z1 = (float) (openGL_sizeFac * p1.z * openGL_FF);

						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s2.pt2);
						x2 = (float) (openGL_sizeFac * p2.x * openGL_FF);
						y2 = (float) (openGL_sizeFac * p2.y * openGL_FF);
						z2 = (float) (openGL_sizeFac * p2.z * openGL_FF);

						p3 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s2.pt3);
						x3 = (float) (openGL_sizeFac * p3.x * openGL_FF);
						y3 = (float) (openGL_sizeFac * p3.y * openGL_FF);
						z3 = (float) (openGL_sizeFac * p3.z * openGL_FF);

						p4 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.surface.s2.pt4);
						x4 = (float) (openGL_sizeFac * p4.x * openGL_FF);
						y4 = (float) (openGL_sizeFac * p4.y * openGL_FF);
						z4 = (float) (openGL_sizeFac * p4.z * openGL_FF);

						v[4] = new float[]{x1, y1, z1};
						v[5] = new float[]{x2, y2, z2};
						v[6] = new float[]{x3, y3, z3};
						v[7] = new float[]{x4, y4, z4};

						// Each face lists four indices into v. Under back-face culling, changing
						// the order within a face can flip its winding and hide that face from the
						// pick.
						int[][] f = new int[6][]; // faces
						f[0] = new int[]{0, 1, 2, 3}; //bottom
						f[1] = new int[]{4, 5, 6, 7}; //top
						f[2] = new int[]{1, 4, 7, 2}; //front view
						f[3] = new int[]{5, 0, 3, 6}; //rear view
						f[4] = new int[]{7, 6, 3, 2}; //right side
						f[5] = new int[]{0, 5, 4, 1}; //left side

						// Each face normal is the difference of two points, both passed through
						// RT.TransformCoord and left unscaled.
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n1.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n1.pt2);
						x1 = (float) (p2.x - p1.x);
						y1 = (float) (p2.y - p1.y);
						z1 = (float) (p2.z - p1.z);
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n2.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n2.pt2);
						x2 = (float) (p2.x - p1.x);
						y2 = (float) (p2.y - p1.y);
						z2 = (float) (p2.z - p1.z);
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n3.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n3.pt2);
						x3 = (float) (p2.x - p1.x);
						y3 = (float) (p2.y - p1.y);
						z3 = (float) (p2.z - p1.z);
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n4.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n4.pt2);
						x4 = (float) (p2.x - p1.x);
						y4 = (float) (p2.y - p1.y);
						z4 = (float) (p2.z - p1.z);
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n5.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n5.pt2);
						x5 = (float) (p2.x - p1.x);
						y5 = (float) (p2.y - p1.y);
						z5 = (float) (p2.z - p1.z);
						p1 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n6.pt1);
						p2 = sonar.Model.objM [a].RT.TransformCoord 
							(sonar.Model.objM [a].primData.normVector.n6.pt2);
						x6 = (float) (p2.x - p1.x);
						y6 = (float) (p2.y - p1.y);
						z6 = (float) (p2.z - p1.z);

						float[][] nv = new float [6][]; // normal vectors
						nv[0] = new float[]{x1, y1, z1};
						nv[1] = new float[]{x2, y2, z2};
						nv[2] = new float[]{x3, y3, z3};
						nv[3] = new float[]{x4, y4, z4};
						// nv is indexed like f, so nv[i] is sent with face i. The right side
						// (index 4) takes the n6 difference and the left side (index 5) takes the
						// n5 difference.
						nv[4] = new float[]{x6, y6, z6};
						nv[5] = new float[]{x5, y5, z5};

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glBegin (GRConstants.GL_QUADS);
						// All six faces go into a single GL_QUADS batch, four vertices and one
						// normal per face.
						for (iV = 0; iV < 6; iV++) 
						{
							GRActiveContext.glNormal3fv (nv[iV]);
							GRActiveContext.glVertex3fv (v [f [iV] [0]]);
							GRActiveContext.glVertex3fv (v [f [iV] [1]]);
							GRActiveContext.glVertex3fv (v [f [iV] [2]]);
							GRActiveContext.glVertex3fv (v [f [iV] [3]]);
						}
						GRActiveContext.glEnd ();
						GRActiveContext.glPopMatrix ();


						break;

					// ROTATIONAL_LA is a surface of revolution about the local z axis, built from
					// profile elements. The axis itself is drawn as a single line from basisPt to
					// topPt.
					case primitiveType.ROTATIONAL_LA:

						basisPt = sonar.Model.objM [a].primData.basisPt;
						topPt = sonar.Model.objM [a].primData.topPt;
						x1 = (float) (openGL_sizeFac * openGL_FF * basisPt.x);
						y1 = (float) (openGL_sizeFac * openGL_FF * basisPt.y);
						z1 = (float) (openGL_sizeFac * openGL_FF * basisPt.z);
						x2 = (float) (openGL_sizeFac * openGL_FF * topPt.x);
						y2 = (float) (openGL_sizeFac * openGL_FF * topPt.y);
						z2 = (float) (openGL_sizeFac * openGL_FF * topPt.z);

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						// A GL line covers only the pixels it passes through, so the axis on its
						// own is a very narrow click target.
						GRActiveContext.glBegin (GRConstants.GL_LINES);
						GRActiveContext.glVertex3f (x1, y1, z1);
						GRActiveContext.glVertex3f (x2, y2, z2);
						GRActiveContext.glEnd ();

						// The profile is sectionLength consecutive objED entries starting at
						// crossSectionIdx. Each entry points to its own points in pData through
						// pDataIdx.
						sweepGD_Idx = sonar.Model.objM[a].primData.crossSectionIdx;
						int sectionLength = sonar.Model.objM [a].primData.sectionLength;

						for (int eI = 0; eI < sectionLength; eI++) 
						{ 
							pDataIdx = sonar.Model.objED[sweepGD_Idx + eI].pDataIdx;

							int elemOrient = sonar.Model.objED [sweepGD_Idx + eI].elemOrient;
							elementType elemType = sonar.Model.objED [sweepGD_Idx + eI].elemType;
							switch (elemType) 
							{
							case elementType.LINE:
								p1 = sonar.Model.pData [pDataIdx];
								p2 = sonar.Model.pData [pDataIdx + 1];
								pn1 = sonar.Model.objED [sweepGD_Idx + eI].normVector;

								// A LINE element sweeps the segment p1-p2 through a full circle.
								// r1 and r2 are the two points' distances from the z axis, so each
								// point keeps its height and radius as it turns.
								double r1 = Math.Sqrt (p1.x * p1.x + p1.y * p1.y);
								double r2 = Math.Sqrt (p2.x * p2.x + p2.y * p2.y);

								// RAD2DEG holds pi/2, a quarter turn. Each step uses it to rotate
								// the stored element normal into place.
								double RAD2DEG = Math.PI / 2.0;

								alpha0 = 0;
								double alpha_i;
								// circleResolution steps of 2 pi / circleResolution each. With 36
								// steps, for example, each quad spans 10 degrees.
								delta = 2.0 * Math.PI / circleResolution;

								for (ie = 0; ie < circleResolution; ie++)
								{
									// p11 and p14 are the first point at angles alpha0 and alpha0
									// + delta, and p12 and p13 are the second point at the same
									// two angles, which together form one band quad.
									alpha0 = ie * delta;
									alpha_i = alpha0 - RAD2DEG;

									p11.x = openGL_sizeFac * openGL_FF * r1 * Math.Cos(alpha0);
									p11.y = openGL_sizeFac * openGL_FF * r1 * Math.Sin(alpha0);
									p11.z = openGL_sizeFac * openGL_FF * p1.z;
									p12.x = openGL_sizeFac * openGL_FF * r2 * Math.Cos(alpha0);
									p12.y = openGL_sizeFac * openGL_FF * r2 * Math.Sin(alpha0);
									p12.z = openGL_sizeFac * openGL_FF * p2.z;
									p13.x = openGL_sizeFac * openGL_FF * r2 * Math.Cos(alpha0 + delta);
									p13.y = openGL_sizeFac * openGL_FF * r2 * Math.Sin(alpha0 + delta);
									p13.z = openGL_sizeFac * openGL_FF * p2.z;
									p14.x = openGL_sizeFac * openGL_FF * r1 * Math.Cos(alpha0 + delta);
									p14.y = openGL_sizeFac * openGL_FF * r1 * Math.Sin(alpha0 + delta);
									p14.z = openGL_sizeFac * openGL_FF * p1.z;

									// The element normal is rotated about z by alpha0 - pi/2 so it
									// follows the quad around the axis. Its z component is kept as
									// it is.
									pn2.x = pn1.x * Math.Cos (alpha_i) - pn1.y * Math.Sin (alpha_i);
									pn2.y = pn1.x * Math.Sin (alpha_i) + pn1.y * Math.Cos (alpha_i);
									pn2.z = pn1.z;

									GRActiveContext.glBegin(GRConstants.GL_QUADS);
									GRActiveContext.glNormal3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
									GRActiveContext.glVertex3f((float) p11.x, (float) p11.y, (float) p11.z);
									GRActiveContext.glVertex3f((float) p12.x, (float) p12.y, (float) p12.z);
									GRActiveContext.glVertex3f((float) p13.x, (float) p13.y, (float) p13.z);
									GRActiveContext.glVertex3f((float) p14.x, (float) p14.y, (float) p14.z);					
									GRActiveContext.glEnd();

								}

								break;

							case elementType.ARC:
							case elementType.ARC2:

								// For arcs, p1 is the pivot that the steps below rotate around,
								// and the other two points are the ends. With negative orientation
								// the ends are swapped, so p2 is always where the arc starts.
								if (elemOrient > 0) 
								{
									p1 = sonar.Model.pData [pDataIdx];
									p2 = sonar.Model.pData [pDataIdx + 1];
									p3 = sonar.Model.pData [pDataIdx + 2];
								} else 
								{
									p1 = sonar.Model.pData [pDataIdx];
									p2 = sonar.Model.pData [pDataIdx + 2];
									p3 = sonar.Model.pData [pDataIdx + 1];
								}												

								// Start and end angles of the arc around p1 in the y-z plane, each
								// taken as atan2(dy, dz).
								double alphaA2 = Math.Atan2 (p2.y - p1.y, p2.z - p1.z);
								double alphaE2 = Math.Atan2 (p3.y - p1.y, p3.z - p1.z);

								r1 = Math.Sqrt ((p2.x - p1.x) * (p2.x - p1.x) + (p2.y - p1.y) * (p2.y - p1.y));
								RAD2DEG = Math.PI / 2.0;

								// Unwrapping makes the sweep run the right way: positive
								// orientation forces the end to be at or past the start, and
								// negative orientation forces the reverse. Example: a start of 170
								// degrees and an end of -170 with positive orientation become 170
								// and 190, a 20-degree sweep. Orientation 0 keeps the raw
								// difference.
								if (sonar.Model.objED [sweepGD_Idx + eI].elemOrient > 0)
								{
									if (alphaE2 < alphaA2)
										alphaE2 = alphaE2 + 2.0 * Math.PI; 
								}
								else if (sonar.Model.objED [sweepGD_Idx + eI].elemOrient < 0)
								{
									if (alphaA2 < alphaE2) 
										alphaA2 = alphaA2 + 2.0 * Math.PI; 
								}

								// Each arc is split into 18 steps. In the 20-degree example each
								// step is about 1.11 degrees, and every step is revolved into its
								// own ring of quads.
								int num = 18;
								alpha2 = (alphaE2 - alphaA2) / num;

								// pn3 is the vector from the pivot to the start point. Rotating
								// its y and z components by multiples of alpha2 walks it along the
								// arc, while x stays fixed.
								pn3.x = p2.x - p1.x;
								pn3.y = p2.y - p1.y;
								pn3.z = p2.z - p1.z;

								for (i = 1; i <= num; i++) 
								{
									// p24 is the step's start at angle (i - 1) * alpha2 and p23 is
									// its end at i * alpha2, both shifted back to the pivot.
									p24.z = pn3.z * Math.Cos ((i - 1) * alpha2) - pn3.y * Math.Sin ((i - 1) * alpha2);
									p24.y = pn3.z * Math.Sin ((i - 1) * alpha2) + pn3.y * Math.Cos ((i - 1) * alpha2);
									p24.x = pn3.x;
									p24.x = p24.x + p1.x;
									p24.y = p24.y + p1.y;
									p24.z = p24.z + p1.z;

									p23.z = pn3.z * Math.Cos (i * alpha2) - pn3.y * Math.Sin (i * alpha2);
									p23.y = pn3.z * Math.Sin (i * alpha2) + pn3.y * Math.Cos (i * alpha2);
									p23.x = pn3.x;
									p23.x = p23.x + p1.x;
									p23.y = p23.y + p1.y;
									p23.z = p23.z + p1.z;

									// normDirection chooses whether the step normal points from
									// the pivot out to the step's midpoint or back toward the
									// pivot.
									iDirection = sonar.Model.objED [sweepGD_Idx + eI].normDirection;

									if (iDirection > 0) 
									{
										pn1.x = 0.5 * (p24.x + p23.x) - p1.x;
										pn1.y = 0.5 * (p24.y + p23.y) - p1.y;
										pn1.z = 0.5 * (p24.z + p23.z) - p1.z;
									} else 
									{
										pn1.x = p1.x - 0.5 * (p24.x + p23.x);
										pn1.y = p1.y - 0.5 * (p24.y + p23.y);
										pn1.z = p1.z - 0.5 * (p24.z + p23.z);
									}

									// As with LINE, the two step ends are revolved around z using
									// their distances from the axis. Each arc therefore adds 18 *
									// circleResolution quads.
									r1 = Math.Sqrt (p24.x * p24.x + p24.y * p24.y);
									r2 = Math.Sqrt (p23.x * p23.x + p23.y * p23.y);

									RAD2DEG = Math.PI / 2.0;

									delta = 2.0 * Math.PI / circleResolution;

									for (ie = 0; ie < circleResolution; ie++)
									{
										alpha0 = ie * delta;
										alpha_i = alpha0 - RAD2DEG;

										p11.x = openGL_sizeFac * openGL_FF * r1 * Math.Cos(alpha0);
										p11.y = openGL_sizeFac * openGL_FF * r1 * Math.Sin(alpha0);
										p11.z = openGL_sizeFac * openGL_FF * p24.z;
										p12.x = openGL_sizeFac * openGL_FF * r2 * Math.Cos(alpha0);
										p12.y = openGL_sizeFac * openGL_FF * r2 * Math.Sin(alpha0);
										p12.z = openGL_sizeFac * openGL_FF * p23.z;
										p13.x = openGL_sizeFac * openGL_FF * r2 * Math.Cos(alpha0 + delta);
										p13.y = openGL_sizeFac * openGL_FF * r2 * Math.Sin(alpha0 + delta);
										p13.z = openGL_sizeFac * openGL_FF * p23.z;
										p14.x = openGL_sizeFac * openGL_FF * r1 * Math.Cos(alpha0 + delta);
										p14.y = openGL_sizeFac * openGL_FF * r1 * Math.Sin(alpha0 + delta);
										p14.z = openGL_sizeFac * openGL_FF * p24.z;

										pn2.x = pn1.x * Math.Cos (alpha_i) - pn1.y * Math.Sin (alpha_i);
										pn2.y = pn1.x * Math.Sin (alpha_i) + pn1.y * Math.Cos (alpha_i);
										pn2.z = pn1.z;

										GRActiveContext.glBegin(GRConstants.GL_QUADS);
										GRActiveContext.glNormal3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
										GRActiveContext.glVertex3f((float) p11.x, (float) p11.y, (float) p11.z);
										GRActiveContext.glVertex3f((float) p12.x, (float) p12.y, (float) p12.z);
										GRActiveContext.glVertex3f((float) p13.x, (float) p13.y, (float) p13.z);
										GRActiveContext.glVertex3f((float) p14.x, (float) p14.y, (float) p14.z);					
										GRActiveContext.glEnd();
									}
								}
								break;
							}
						}

						GRActiveContext.glPopMatrix ();
						break;

					// PRISM, PRISM_QUAD_STRIP and TWIST draw end caps from the cross-section
					// elements, plus side walls that join the first two elements.
					case primitiveType.PRISM:
					case primitiveType.PRISM_QUAD_STRIP:
					case primitiveType.TWIST:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						sweepGD_Idx = sonar.Model.objM[a].primData.crossSectionIdx;
						sectionLength = sonar.Model.objM [a].primData.sectionLength;

						// TWIST always uses two sections, whatever sectionLength holds.
						if (sonar.Model.objM [a].primType == primitiveType.TWIST)
							sectionLength = 2;
						for (int eI = 0; eI < sectionLength; eI++) 
						{ 
							// Each section has elemLength points starting at pDataIdx in pData.
							pointSize = sonar.Model.objED [sweepGD_Idx + eI].elemLength;

							pDataIdx = sonar.Model.objED [sweepGD_Idx + eI].pDataIdx;

							elementType elemType = sonar.Model.objED [sweepGD_Idx + eI].elemType;
							switch (elemType) 
							{
							case elementType.POLYGON:

								GRActiveContext.glBegin (GRConstants.GL_POLYGON);

								// The cap normal is n1.pt1 for the first section and n2.pt1 for
								// every later one. It is used directly as a direction, without
								// scaling.
								if (eI == 0) 
									pR = sonar.Model.objM [a].primData.normVector.n1.pt1;
								else 
									pR = sonar.Model.objM [a].primData.normVector.n2.pt1;

								GRActiveContext.glNormal3f ((float) pR.x, (float) pR.y, (float)pR.z);

								for (i = 0; i < pointSize; i++) 
								{
									p = sonar.Model.pData [pDataIdx + i];
									p.x = openGL_sizeFac * p.x * openGL_FF;
									p.y = openGL_sizeFac * p.y * openGL_FF;
									p.z = openGL_sizeFac * p.z * openGL_FF;

									GRActiveContext.glVertex3f ((float) p.x, (float) p.y, (float) p.z);
								}

								GRActiveContext.glEnd ();

								// Side walls always use sections 0 and 1, whatever eI is, so they
								// are emitted again on each pass over a POLYGON section. A
								// repeated quad at equal depth passes LEQUAL and leaves the pixel
								// as it was.
								for (i = 0; i < pointSize - 1; i++) 
								{
									// Section 1 is walked backwards: quad i joins first[i+1] and
									// first[i] with second[n-1-i] and second[n-2-i]. Example with
									// n = 4 and i = 0: first[1], first[0], second[3], second[2].
									// So point i of section 0 pairs with point n-1-i of section 1.
									ptIdxP1 = sonar.Model.objED [sweepGD_Idx + 0].pDataIdx;
									ptIdxP2 = sonar.Model.objED [sweepGD_Idx + 1].pDataIdx;
									p1 = sonar.Model.pData [ptIdxP1 + i + 1];
									p2 = sonar.Model.pData [ptIdxP1 + i];
									p3 = sonar.Model.pData [ptIdxP2 + pointSize - 1 - i];
									p4 = sonar.Model.pData [ptIdxP2 + pointSize - 2 - i];

									pn1.x = openGL_sizeFac * p1.x * openGL_FF;
									pn1.y = openGL_sizeFac * p1.y * openGL_FF;
									pn1.z = openGL_sizeFac * p1.z * openGL_FF;
									pn2.x = openGL_sizeFac * p2.x * openGL_FF;
									pn2.y = openGL_sizeFac * p2.y * openGL_FF;
									pn2.z = openGL_sizeFac * p2.z * openGL_FF;
									pn3.x = openGL_sizeFac * p3.x * openGL_FF;
									pn3.y = openGL_sizeFac * p3.y * openGL_FF;
									pn3.z = openGL_sizeFac * p3.z * openGL_FF;
									pn4.x = openGL_sizeFac * p4.x * openGL_FF;
									pn4.y = openGL_sizeFac * p4.y * openGL_FF;
									pn4.z = openGL_sizeFac * p4.z * openGL_FF;

									// normal perpendicular to edge p1 - p2 in the xy plane
									pn5.x = p2.y - p1.y;
									// Example: p1 = (1, 0) and p2 = (0, 0) give (0, 1, 0). The
									// normal is built from unscaled points, and its length equals
									// the edge length.
									pn5.y = p1.x - p2.x;
									pn5.z = 0;

									GRActiveContext.glBegin(GRConstants.GL_QUADS);
									GRActiveContext.glNormal3f((float) pn5.x, (float) pn5.y, (float) pn5.z);
									GRActiveContext.glVertex3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
									GRActiveContext.glVertex3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
									GRActiveContext.glVertex3f((float) pn3.x, (float) pn3.y, (float) pn3.z);
									GRActiveContext.glVertex3f((float) pn4.x, (float) pn4.y, (float) pn4.z);					
									GRActiveContext.glEnd();
								}
							
								break;

							case elementType.QUAD_STRIP:

								// QUAD_STRIP caps are drawn as a strip, so the points come in
								// pairs and each new pair adds one quad.
								GRActiveContext.glBegin (GRConstants.GL_QUAD_STRIP);

								if (eI == 0) 
									pR = sonar.Model.objM [a].primData.normVector.n1.pt1;
								else 
									pR = sonar.Model.objM [a].primData.normVector.n2.pt1;

								GRActiveContext.glNormal3f ((float) pR.x, (float) pR.y, (float) pR.z);

								for (i = 0; i < pointSize; i++) 
								{
									p = sonar.Model.pData [pDataIdx + i];
									p.x = openGL_sizeFac * p.x * openGL_FF;
									p.y = openGL_sizeFac * p.y * openGL_FF;
									p.z = openGL_sizeFac * p.z * openGL_FF;

									GRActiveContext.glVertex3f ((float) p.x, (float) p.y, (float) p.z);
								}
								GRActiveContext.glEnd ();

								ptIdxP1 = sonar.Model.objED [sweepGD_Idx + 0].pDataIdx;
								ptIdxP2 = sonar.Model.objED [sweepGD_Idx + 1].pDataIdx;

								// First wall pass over the pairs: quad i uses first[i],
								// first[i+2], second[i+3] and second[i+1]. With n = 6 it runs for
								// i = 0 and i = 2.
								for (i = 0; i < pointSize - 2; i += 2) 
								{
									p1 = sonar.Model.pData [ptIdxP1 + i];
									p2 = sonar.Model.pData [ptIdxP1 + i + 2];
									p3 = sonar.Model.pData [ptIdxP2 + i + 3];
									p4 = sonar.Model.pData [ptIdxP2 + i + 1];

									pn1.x = openGL_sizeFac * p1.x * openGL_FF;
									pn1.y = openGL_sizeFac * p1.y * openGL_FF;
									pn1.z = openGL_sizeFac * p1.z * openGL_FF;
									pn2.x = openGL_sizeFac * p2.x * openGL_FF;
									pn2.y = openGL_sizeFac * p2.y * openGL_FF;
									pn2.z = openGL_sizeFac * p2.z * openGL_FF;
									pn3.x = openGL_sizeFac * p3.x * openGL_FF;
									pn3.y = openGL_sizeFac * p3.y * openGL_FF;
									pn3.z = openGL_sizeFac * p3.z * openGL_FF;
									pn4.x = openGL_sizeFac * p4.x * openGL_FF;
									pn4.y = openGL_sizeFac * p4.y * openGL_FF;
									pn4.z = openGL_sizeFac * p4.z * openGL_FF;

									// normal perpendicular to edge p1 - p2
									pn5.x = p2.y - p1.y;
									pn5.y = p1.x - p2.x;
									pn5.z = 0;

									GRActiveContext.glBegin(GRConstants.GL_QUADS);
									GRActiveContext.glNormal3f((float) pn5.x, (float) pn5.y, (float) pn5.z);
									GRActiveContext.glVertex3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
									GRActiveContext.glVertex3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
									GRActiveContext.glVertex3f((float) pn3.x, (float) pn3.y, (float) pn3.z);
									GRActiveContext.glVertex3f((float) pn4.x, (float) pn4.y, (float) pn4.z);					
									GRActiveContext.glEnd();

								}


								for (i = 0; i < pointSize - 2; i += 2) 
								{
									// Second wall pass over the same pairs, using the other point
									// of each pair: first[i+3], first[i+1], second[i] and
									// second[i+2].
									p1 = sonar.Model.pData [ptIdxP1 + i + 3];
									p2 = sonar.Model.pData [ptIdxP1 + i + 1];
									p3 = sonar.Model.pData [ptIdxP2 + i + 0];
									p4 = sonar.Model.pData [ptIdxP2 + i + 2];

									pn1.x = openGL_sizeFac * p1.x * openGL_FF;
									pn1.y = openGL_sizeFac * p1.y * openGL_FF;
									pn1.z = openGL_sizeFac * p1.z * openGL_FF;
									pn2.x = openGL_sizeFac * p2.x * openGL_FF;
									pn2.y = openGL_sizeFac * p2.y * openGL_FF;
									pn2.z = openGL_sizeFac * p2.z * openGL_FF;
									pn3.x = openGL_sizeFac * p3.x * openGL_FF;
									pn3.y = openGL_sizeFac * p3.y * openGL_FF;
									pn3.z = openGL_sizeFac * p3.z * openGL_FF;
									pn4.x = openGL_sizeFac * p4.x * openGL_FF;
									pn4.y = openGL_sizeFac * p4.y * openGL_FF;
									pn4.z = openGL_sizeFac * p4.z * openGL_FF;

									// normal perpendicular to edge p1 - p2
									pn5.x = p2.y - p1.y;
									pn5.y = p1.x - p2.x;
									pn5.z = 0;

									GRActiveContext.glBegin(GRConstants.GL_QUADS);
									GRActiveContext.glNormal3f((float) pn5.x, (float) pn5.y, (float) pn5.z);
									GRActiveContext.glVertex3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
									GRActiveContext.glVertex3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
									GRActiveContext.glVertex3f((float) pn3.x, (float) pn3.y, (float) pn3.z);
									GRActiveContext.glVertex3f((float) pn4.x, (float) pn4.y, (float) pn4.z);					
									GRActiveContext.glEnd();

								}

								// e.g. (0-2, 1-3)
								p1 = sonar.Model.pData [ptIdxP1 + 1];
								// Closing quad at the start of the strips, joining points 0 and 1
								// of both sections.
								p2 = sonar.Model.pData [ptIdxP1 + 0];
								p3 = sonar.Model.pData [ptIdxP2 + 1];
								p4 = sonar.Model.pData [ptIdxP2 + 0];

								pn1.x = openGL_sizeFac * p1.x * openGL_FF;
								pn1.y = openGL_sizeFac * p1.y * openGL_FF;
								pn1.z = openGL_sizeFac * p1.z * openGL_FF;
								pn2.x = openGL_sizeFac * p2.x * openGL_FF;
								pn2.y = openGL_sizeFac * p2.y * openGL_FF;
								pn2.z = openGL_sizeFac * p2.z * openGL_FF;
								pn3.x = openGL_sizeFac * p3.x * openGL_FF;
								pn3.y = openGL_sizeFac * p3.y * openGL_FF;
								pn3.z = openGL_sizeFac * p3.z * openGL_FF;
								pn4.x = openGL_sizeFac * p4.x * openGL_FF;
								pn4.y = openGL_sizeFac * p4.y * openGL_FF;
								pn4.z = openGL_sizeFac * p4.z * openGL_FF;

								// normal perpendicular to edge p1 - p2
								pn5.x = p2.y - p1.y;
								pn5.y = p1.x - p2.x;
								pn5.z = 0;

								GRActiveContext.glBegin(GRConstants.GL_QUADS);
								GRActiveContext.glNormal3f((float) pn5.x, (float) pn5.y, (float) pn5.z);
								GRActiveContext.glVertex3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
								GRActiveContext.glVertex3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
								GRActiveContext.glVertex3f((float) pn3.x, (float) pn3.y, (float) pn3.z);
								GRActiveContext.glVertex3f((float) pn4.x, (float) pn4.y, (float) pn4.z);					
								GRActiveContext.glEnd();

								// e.g. (n-1, n), (n-2, n-1)
								p1 = sonar.Model.pData [ptIdxP1 + pointSize - 2];
								// Closing quad at the end of the strips, joining points n-2 and
								// n-1 of both sections.
								p2 = sonar.Model.pData [ptIdxP1 + pointSize - 1];
								p3 = sonar.Model.pData [ptIdxP2 + pointSize - 2];
								p4 = sonar.Model.pData [ptIdxP2 + pointSize - 1];

								pn1.x = openGL_sizeFac * p1.x * openGL_FF;
								pn1.y = openGL_sizeFac * p1.y * openGL_FF;
								pn1.z = openGL_sizeFac * p1.z * openGL_FF;
								pn2.x = openGL_sizeFac * p2.x * openGL_FF;
								pn2.y = openGL_sizeFac * p2.y * openGL_FF;
								pn2.z = openGL_sizeFac * p2.z * openGL_FF;
								pn3.x = openGL_sizeFac * p3.x * openGL_FF;
								pn3.y = openGL_sizeFac * p3.y * openGL_FF;
								pn3.z = openGL_sizeFac * p3.z * openGL_FF;
								pn4.x = openGL_sizeFac * p4.x * openGL_FF;
								pn4.y = openGL_sizeFac * p4.y * openGL_FF;
								pn4.z = openGL_sizeFac * p4.z * openGL_FF;

								// normal perpendicular to edge p1 - p2
								pn5.x = p2.y - p1.y;
								pn5.y = p1.x - p2.x;
								pn5.z = 0;

								GRActiveContext.glBegin(GRConstants.GL_QUADS);
								GRActiveContext.glNormal3f((float) pn5.x, (float) pn5.y, (float) pn5.z);
								GRActiveContext.glVertex3f((float) pn1.x, (float) pn1.y, (float) pn1.z);
								GRActiveContext.glVertex3f((float) pn2.x, (float) pn2.y, (float) pn2.z);
								GRActiveContext.glVertex3f((float) pn3.x, (float) pn3.y, (float) pn3.z);
								GRActiveContext.glVertex3f((float) pn4.x, (float) pn4.y, (float) pn4.z);					
								GRActiveContext.glEnd();

								break;

							// Any other element type in a prism section draws nothing.
							default:
								break;
							}
						}

						GRActiveContext.glPopMatrix ();

						break;

					// PRISM_LINE_ARC draws only lines: the outline of each polygon contour plus
					// vertical edges. It can be picked only where those lines fall on screen.
					case primitiveType.PRISM_LINE_ARC:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);


						// draw lower basis
						cDataIdx = sonar.Model.objM [a].primData.contourDataIdx;
						// Contours form a linked list through nextContour, and each contour's
						// polygon elements form a list through nextElemIdx. Index 0 ends either
						// list, and a contourDataIdx of 0 draws no outline.
						while (cDataIdx > 0)
						{
							sweepGD_Idx = sonar.Model.objCD[cDataIdx].polygonDataIdx;
							while (sweepGD_Idx > 0)
							{ 
								pDataIdx = sonar.Model.objED[sweepGD_Idx].pDataIdx;
								pointSize = sonar.Model.objED [sweepGD_Idx].elemLength;

								GRActiveContext.glPushMatrix ();

								quadric = GRActiveContext.gluNewQuadric ();
								GRActiveContext.gluQuadricDrawStyle (quadric, GRConstants.GLU_SILHOUETTE);
								GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);

								// Each polygon element becomes a closed loop through its points. A
								// non-polygon element gives an empty loop.
								GRActiveContext.glBegin (GRConstants.GL_LINE_LOOP);

								elementType elemType = sonar.Model.objED [sweepGD_Idx].elemType;
								if (elemType == elementType.POLYGON) 
								{
									for (i = 0; i < pointSize; i ++)
									{ 
										p = sonar.Model.pData [pDataIdx + i];
										p1.x = openGL_sizeFac * p.x * openGL_FF;
										p1.y = openGL_sizeFac * p.y * openGL_FF;
										p1.z = openGL_sizeFac * p.z * openGL_FF;

										GRActiveContext.glVertex3f ((float) p1.x, (float) p1.y, (float) p1.z);

									}
								}

								GRActiveContext.glEnd ();
								GRActiveContext.gluDeleteQuadric (quadric);

								GRActiveContext.glPopMatrix ();

								sweepGD_Idx = sonar.Model.objED [sweepGD_Idx].nextElemIdx;
							}

							cDataIdx = sonar.Model.objCD [cDataIdx].nextContour;
						}

						// draw prism

						height = (float) (openGL_sizeFac * 
							(sonar.Model.objM [a].primData.topPt.z - 
								sonar.Model.objM [a].primData.basisPt.z) * openGL_FF);
						// deltaZ is the prism height in model units and is used to drop each edge
						// point before scaling. height is the same value in GL units.
						deltaZ = sonar.Model.objM [a].primData.topPt.z - sonar.Model.objM [a].primData.basisPt.z;

						// Vertical edges come only from the first contour's elemDataIdx list.
						cDataIdx = sonar.Model.objM [a].primData.contourDataIdx;
						sweepGD_Idx = sonar.Model.objCD[cDataIdx].polygonDataIdx;
						pDataIdx = sonar.Model.objED[sweepGD_Idx].pDataIdx;
						pointSize = sonar.Model.objED [sweepGD_Idx].elemLength;

						GRActiveContext.glPushMatrix ();

						quadric = GRActiveContext.gluNewQuadric ();
						GRActiveContext.gluQuadricDrawStyle (quadric, GRConstants.GLU_SILHOUETTE);
						GRActiveContext.gluQuadricOrientation (quadric, GRConstants.GLU_INSIDE);



						GRActiveContext.glBegin (GRConstants.GL_LINES);

						for (int elemIdx = sonar.Model.objCD [cDataIdx].elemDataIdx ; elemIdx > 0; 
						     elemIdx = sonar.Model.objED [elemIdx].nextElemIdx) 
						{ 

							pDataIdx = sonar.Model.objED [elemIdx].pDataIdx;

							int hilfsO = sonar.Model.objED [elemIdx].elemOrient;

							elementType elemType = sonar.Model.objED [elemIdx].elemType;

							switch (elemType) 
							{
							// Each element contributes one corner point. A LINE gives its first
							// stored point in either orientation, an arc gives its point at offset
							// 1 or 2 depending on orientation, and any other type gives its first
							// point.
							case elementType.LINE:
								{
									if (hilfsO > 0)
										p1 = sonar.Model.pData [pDataIdx];
									else
										p1 = sonar.Model.pData [pDataIdx];

									break;

								}

							case elementType.ARC:
							case elementType.ARC2: 
								{

									if (hilfsO > 0)
										p1 = sonar.Model.pData [pDataIdx + 1];
									else
										p1 = sonar.Model.pData [pDataIdx + 2];

									break;

								}

							default:
								{
									p1 = sonar.Model.pData [pDataIdx];
									break;
								}
							}												

							// draw vertical edges
							elemType = sonar.Model.objED [elemIdx].elemType;
							switch (elemType) 
							{
							case elementType.LINE:
							case elementType.ARC:
							case elementType.ARC2:
								{

									// The edge runs from that point down by deltaZ. Both ends are
									// scaled and sent as one GL_LINES pair.
									p2 = p1;
									p2.z = p2.z - deltaZ;

									p3.x = openGL_sizeFac * p1.x * openGL_FF;
									p3.y = openGL_sizeFac * p1.y * openGL_FF;
									p3.z = openGL_sizeFac * p1.z * openGL_FF;

									p4.x = openGL_sizeFac * p2.x * openGL_FF;
									p4.y = openGL_sizeFac * p2.y * openGL_FF;
									p4.z = openGL_sizeFac * p2.z * openGL_FF;

									GRActiveContext.glVertex3f ((float) p3.x, (float) p3.y, (float) p3.z);
									GRActiveContext.glVertex3f ((float) p4.x, (float) p4.y, (float) p4.z);

									break;

								}

							default:
								break;
							}

						}

						GRActiveContext.glEnd ();
						GRActiveContext.gluDeleteQuadric (quadric);

						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPopMatrix ();

						break;

					case primitiveType.GRID4:

						// GRID4 is a surface over a grid of points pt[j, i], with nx columns and
						// ny rows. No object transform is pushed, so its points are used directly
						// in the scene frame.
						dataIdx = sonar.Model.objM [a].gridDataIdx;

						// Each cell joins (j,i), (j+1,i), (j+1,i+1) and (j,i+1). A grid of 3 by 2
						// points gives 2 cells, and a grid with nx or ny below 2 draws nothing.
						for (j = 0; j < sonar.Model.objGD [dataIdx].ny-1; j++)
						{
							for (i = 0; i < sonar.Model.objGD [dataIdx].nx-1; i++) 
							{ 
								p1.x = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i].x;
								p1.y = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i].y;
								p1.z = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i].z;
								p2.x = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i].x;
								p2.y = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i].y;
								p2.z = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i].z;
								p3.x = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i+1].x;
								p3.y = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i+1].y;
								p3.z = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j+1, i+1].z;
								p4.x = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i+1].x;
								p4.y = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i+1].y;
								p4.z = openGL_sizeFac * openGL_FF * sonar.Model.objGD [dataIdx].pt [j, i+1].z;

								// The cell normal is normalVec[j, i].pt2, used as a direction. In
								// wireframe mode the cell is drawn as a line loop, so only its
								// border can be hit.
								pn1 = sonar.Model.objGD [dataIdx].normalVec [j, i].pt2;
								if (sonar.Model.objM [a].wireframe)
									GRActiveContext.glBegin (GRConstants.GL_LINE_LOOP);
								else
									GRActiveContext.glBegin (GRConstants.GL_QUADS);

								GRActiveContext.glNormal3f ((float) pn1.x, (float) pn1.y, (float) pn1.z);
								GRActiveContext.glVertex3f ((float) p1.x, (float) p1.y, (float) p1.z);
								GRActiveContext.glVertex3f ((float) p2.x, (float) p2.y, (float) p2.z);
								GRActiveContext.glVertex3f ((float) p3.x, (float) p3.y, (float) p3.z);
								GRActiveContext.glVertex3f ((float) p4.x, (float) p4.y, (float) p4.z);
								GRActiveContext.glEnd ();
							}
						}



						break;

					case primitiveType.MAIN_PLANE:
						// MAIN_PLANE is drawn only when sPt.x is within 1e-6 of zero and sPt.y is
						// not. Any other sPt draws nothing.
						if (Math.Abs (sonar.Model.objM [a].sPt.x) <= critRange)                      // only case A lower and upper surface view
						{
							if (Math.Abs (sonar.Model.objM [a].sPt.y) > critRange)                   // Case B upper view
							{
								// A 20 by 20 square in the x-z plane at the height of bPt.y,
								// centered on bPt's x and z. These coordinates are scaled by
								// openGL_sizeFac only, without openGL_FF. Example: sizeFac 1 and
								// bPt = (0, 5, 0) give corners at x and z of plus or minus 10,
								// with y = 5.
								x1 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.x + 10.0));
								y1 = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y);
								z1 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.z + 10.0));
								x2 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.x + 10.0));
								y2 = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y);
								z2 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.z - 10.0));
								x3 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.x - 10.0));
								y3 = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y);
								z3 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.z - 10.0));
								x4 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.x - 10.0));
								y4 = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y);
								z4 = (float) (openGL_sizeFac * (sonar.Model.objM [a].bPt.z + 10.0));


								v = new float [4][]; // vertices
								v[0] = new float[]{x1, y1, z1};
								v[1] = new float[]{x2, y2, z2};
								v[2] = new float[]{x3, y3, z3};
								v[3] = new float[]{x4, y4, z4};

								float[] normV1 = new float[] { 0.0f, 1.0f, 0.0f };

								// The translation is zero, so the square stays at the scene
								// coordinates computed above.
								cx = 0.0f;
								cy = 0.0f;
								cz = 0.0f;

								GRActiveContext.glPushMatrix ();
								GRActiveContext.glTranslatef (cx, cy, cz);
								GRActiveContext.glBegin (GRConstants.GL_QUADS);
								GRActiveContext.glNormal3fv (normV1);
								GRActiveContext.glVertex3fv (v[0]);
								GRActiveContext.glVertex3fv (v[1]);
								GRActiveContext.glVertex3fv (v[2]);
								GRActiveContext.glVertex3fv (v[3]);
								GRActiveContext.glEnd ();
								GRActiveContext.glPopMatrix ();

							}
						}

						break;

					case primitiveType.TORUS:

						GRActiveContext.glPushMatrix ();

						// The center is recomputed from bPt, giving the same values as before. The
						// shape comes from sonarSolidTorus, called with the scaled radius and
						// radius2 and the counts 24 and 64.
						cx = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.x * openGL_FF);
						cy = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.y * openGL_FF);
						cz = (float) (openGL_sizeFac * sonar.Model.objM [a].bPt.z * openGL_FF);
						radius = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius * openGL_FF);
						radiusN1 = (float) (openGL_sizeFac * sonar.Model.objM [a].primData.radius2 * openGL_FF);

						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						this.sonarSolidTorus (GRActiveContext, radius, radiusN1, 24, 64);

						GRActiveContext.glPopMatrix ();
						break;

					// TORUS_SEGMENT draws the whole torus, shifted by its scaled radius along
					// local +y, so the torus center sits one radius away from the object's base
					// point.
					case primitiveType.TORUS_SEGMENT:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						// get torus dimensions
						radius = (float) sonar.Model.objM[a].primData.radius;
						radiusN1 = (float) sonar.Model.objM[a].primData.radius2;

						radius = (float) (openGL_sizeFac * radius * openGL_FF);
						radiusN1 = (float) (openGL_sizeFac * radiusN1 * openGL_FF);
						y = radius;
					
						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (0.0f, (float) y, 0.0f);
						this.sonarSolidTorus (GRActiveContext, radius, radiusN1, 24, 64);
						GRActiveContext.glPopMatrix ();

						GRActiveContext.glPopMatrix ();
						break;

					// TORUS_SEGMENT_2 builds from quads only the part of the ring inside
					// sweepAngle, centered on local +y.
					case primitiveType.TORUS_SEGMENT_2:
					
						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						// Torus number for circle division
						ii = circleResolution / 2; // measurement variable for circles, arcs
					
						// get torus dimensions
						radius = (float) sonar.Model.objM[a].primData.radius;
						radiusN1 = (float) sonar.Model.objM[a].primData.radius2;
					
						// get opening angle
						alpha = sonar.Model.objM[a].primData.sweepAngle;
						// compute opening circle steps per circle depending on opening angle
						deltaf = 2.0 * Math.PI / ii;
						// ii is half of circleResolution by integer division. With
						// circleResolution 36, ii = 18 and deltaf is 20 degrees. pointNo is the
						// sweep divided by deltaf, with a minimum of 5, so a sweep of pi gives 9
						// segments of 20 degrees. segmentStep then splits the sweep exactly.
						pointNo = (int) (alpha / deltaf); // number of opening circle segments
						if (pointNo < 5)
							pointNo = 5;
						segmentStep = alpha / pointNo; // opening division steps
					
						// compute container center point - we need the torus center for torus center - not for segment on ring
						startAngle = -0.5 * alpha; // rotation angle at opening angle start
						// m1 is reset before each RotZ, so the rotation angles never accumulate
						// from one use to the next.
						sonar.Matrix3D m1 = new sonar.Matrix3D();
					
						// cPt is added to every vertex before scaling, so here it stays in model
						// units.
						x = sonar.Model.objM[a].cPt.x;
						y = sonar.Model.objM[a].cPt.y;
						z = sonar.Model.objM[a].cPt.z;
					
						// The outer loop runs over the sweep segments. The inner loop runs over ii
						// steps around the tube's cross-section circle, which has radius radius2
						// and is centered 'radius' out along y.
						for (i = 0; i < pointNo; i++) {
							// ring section
							for (j = 0; j < ii; j++) {
								// p1 and p2 lie on the cross-section at the segment's end angle,
								// and p3 and p4 on the cross-section at its start angle. Together
								// they form one quad of the ring surface.
								m1.Reset();
								m1.RotZ(startAngle + (i + 1) * segmentStep);
								p1.x = 0;
								p1.y = radius + radiusN1 * Math.Sin(j * deltaf);
								p1.z = radiusN1 * Math.Cos(j * deltaf);
								p1.inUse = true;
								p1 = m1.TransformCoord(p1);

								p2.x = 0;
								p2.y = radius + radiusN1 * Math.Sin((j + 1) * deltaf);
								p2.z = radiusN1 * Math.Cos((j + 1) * deltaf);
								p2.inUse = true;
								p2 = m1.TransformCoord (p2);

								m1.Reset ();
								m1.RotZ (startAngle + i * segmentStep);
								p3.x = 0;
								p3.y = radius + radiusN1 * Math.Sin((j + 1) * deltaf);
								p3.z = radiusN1 * Math.Cos((j + 1) * deltaf);
								p3.inUse = true;
								p3 = m1.TransformCoord (p3);

								p4.x = 0;
								p4.y = radius + radiusN1 * Math.Sin (j * deltaf);
								p4.z = radiusN1 * Math.Cos (j * deltaf);
								p4.inUse = true;
								p4 = m1.TransformCoord (p4);

								p1.x = p1.x + x;
								p1.y = p1.y + y;
								p1.z = p1.z + z;
								p2.x = p2.x + x;
								p2.y = p2.y + y;
								p2.z = p2.z + z;
								p3.x = p3.x + x;
								p3.y = p3.y + y;
								p3.z = p3.z + z;
								p4.x = p4.x + x;
								p4.y = p4.y + y;
								p4.z = p4.z + z;

								// Scaled copies of the corners. These are the vertices that are
								// actually sent to GL.
								pn1.x = openGL_sizeFac * openGL_FF * p1.x;
								pn1.y = openGL_sizeFac * openGL_FF * p1.y;
								pn1.z = openGL_sizeFac * openGL_FF * p1.z;
								pn1.inUse = true;
								pn2.x = openGL_sizeFac * openGL_FF * p2.x;
								pn2.y = openGL_sizeFac * openGL_FF * p2.y;
								pn2.z = openGL_sizeFac * openGL_FF * p2.z;
								pn2.inUse = true;
								pn3.x = openGL_sizeFac * openGL_FF * p3.x;
								pn3.y = openGL_sizeFac * openGL_FF * p3.y;
								pn3.z = openGL_sizeFac * openGL_FF * p3.z;
								pn3.inUse = true;
								pn4.x = openGL_sizeFac * openGL_FF * p4.x;
								pn4.y = openGL_sizeFac * openGL_FF * p4.y;
								pn4.z = openGL_sizeFac * openGL_FF * p4.z;
								pn4.inUse = true;
							
								// pR is zeroed before VektorProdukt fills it by reference from
								// pn1, pn2 and pn4.
								pR.x = 0;
								pR.y = 0;
								pR.z = 0;
								pR.inUse = true;

								// normal vector of the quad
								sonar.Model.calc3D.VektorProdukt (pn2, pn1, pn4, pn1, ref pR);

								GRActiveContext.glBegin (GRConstants.GL_QUADS);

								GRActiveContext.glNormal3f ((float) pR.x, (float) pR.y, (float) pR.z);
								GRActiveContext.glVertex3f ((float) pn1.x, (float) pn1.y, (float) pn1.z);
								GRActiveContext.glVertex3f ((float) pn2.x, (float) pn2.y, (float) pn2.z);
								GRActiveContext.glVertex3f ((float) pn3.x, (float) pn3.y, (float) pn3.z);
								GRActiveContext.glVertex3f ((float) pn4.x, (float) pn4.y, (float) pn4.z);					
								GRActiveContext.glEnd ();
							}
						}

						GRActiveContext.glPopMatrix ();
						break;

					// POLYEDER draws a list of polygon faces linked through nextElemIdx, starting
					// from crossSectionIdx. Index 0 ends the list, and non-polygon entries are
					// skipped.
					case primitiveType.POLYEDER:

						GRActiveContext.glPushMatrix ();
						GRActiveContext.glTranslatef (cx, cy, cz);
						GRActiveContext.glMultMatrixf (modelViewRow);

						sweepGD_Idx = sonar.Model.objM[a].primData.crossSectionIdx;

						while (sweepGD_Idx > 0)
						{
							pointSize = sonar.Model.objED [sweepGD_Idx].elemLength;
							pDataIdx = sonar.Model.objED [sweepGD_Idx].pDataIdx;

							if (sonar.Model.objED [sweepGD_Idx].elemType == elementType.POLYGON)
							{
								GRActiveContext.glBegin (GRConstants.GL_POLYGON);

								// The face normal is derived from the first three scaled points,
								// so each face needs at least three points.
								p1 = sonar.Model.pData [pDataIdx];
								p1.x = openGL_sizeFac * p1.x * openGL_FF;
								p1.y = openGL_sizeFac * p1.y * openGL_FF;
								p1.z = openGL_sizeFac * p1.z * openGL_FF;
								p2 = sonar.Model.pData [pDataIdx + 1];
								p2.x = openGL_sizeFac * p2.x * openGL_FF;
								p2.y = openGL_sizeFac * p2.y * openGL_FF;
								p2.z = openGL_sizeFac * p2.z * openGL_FF;
								p3 = sonar.Model.pData [pDataIdx + 2];
								p3.x = openGL_sizeFac * p3.x * openGL_FF;
								p3.y = openGL_sizeFac * p3.y * openGL_FF;
								p3.z = openGL_sizeFac * p3.z * openGL_FF;

								pR.x = 0;
								pR.y = 0;
								pR.z = 0;
								pR.inUse = true;

								// normal vector of the polygon from its first three points
								sonar.Model.calc3D.VektorProdukt (p2, p1, p3, p2, ref pR);

								GRActiveContext.glNormal3f ((float) pR.x, (float) pR.y, (float) pR.z);

								for (i = 0; i < pointSize; i++) 
								{
									p = sonar.Model.pData [pDataIdx + i];
									p.x = openGL_sizeFac * p.x * openGL_FF;
									p.y = openGL_sizeFac * p.y * openGL_FF;
									p.z = openGL_sizeFac * p.z * openGL_FF;

									GRActiveContext.glVertex3f ((float) p.x, (float) p.y, (float) p.z);
								}

								GRActiveContext.glEnd ();
							}

							sweepGD_Idx = sonar.Model.objED [sweepGD_Idx].nextElemIdx;
						}

						GRActiveContext.glPopMatrix ();
						break;

					default:
						break;
					}
				}


				// EXPLANATION: READING PIXEL PROPERTIES
				// magenta in 3-3-2 packed RGB is 227

				GRActiveContext.glReadPixels(Mx, arg_Height - My, 1, 1, GRConstants.GL_RGB,
					GRConstants.GL_UNSIGNED_BYTE_3_3_2, pixelColorRGBA);
				// The pixel under the mouse is read after every slot, with its row flipped because
				// the mouse origin is at the top and GL's is at the bottom: a height of 600 and My
				// of 100 read row 500. In 3-3-2 packing red fills bits 7-5, green bits 4-2 and
				// blue bits 1-0, so full red and blue give 224 + 3 = 227.
				if (pixelColorRGBA [0] == 227) 
				{
					GRActiveContext.glReadPixels(Mx, arg_Height - My, 1, 1, GRConstants.GL_DEPTH_COMPONENT,
						GRConstants.GL_FLOAT, pixelDepth);
					// Since the buffers keep every earlier object, this depth is the nearest
					// surface drawn so far. It drops only when the object just drawn is closer
					// than all the earlier ones, and that slot then becomes the pick. An object
					// that is behind, misses the pixel, or ties an earlier depth leaves the pick
					// unchanged, so ties go to the lower slot.
					if (pixelDepth[0] < zFinal) 
					{
						zFinal = pixelDepth [0];
						selectedObj = a;
					}
				}
			}
		}
		
		// Returns 0 when no drawn object covered the pixel, otherwise the objM slot of the nearest
		// one.
		return selectedObj;
	}


}
