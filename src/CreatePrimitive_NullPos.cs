/*
 * Creates a geometric primitive around the origin in the shared Model.objM list, or edits an
 * existing record, through one dialog. The sizes dx, dy, dz, R, r and phi are held in
 * Model.calcSystem units, with phi in radians. setupFields shows them converted to the chosen
 * display units, and each Leave handler parses one field, converts it back and range-checks it.
 * The form's Paint handler draws a scaled two-view sketch into pictureBox1 from the same fields.
 * OK copies geometry, volume, mass and centre of mass into the record, builds face normals, closes
 * the dialog and refreshes every view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sonar {
    /// <summary>
    /// All dialog state lives in instance fields except microbeNr, which is static. The constructor
    /// sets it, and the Load handler reads it when the form is first shown. Every other handler
    /// works on the fields below and touches Model only in Load, OK and the normal-vector helpers.
    /// </summary>
    public class CreatePrimitive_NullPos : Form {
        /// <summary>
        /// Index into Model.objM of the record being edited. 0 means a new primitive is being
        /// created; slot 0 is then cleared on Load and checked at the start of btn_ok_Click.
        /// Because the field is static, the number passed to the most recent constructor is the one
        /// every instance reads.
        /// </summary>
        private static int microbeNr;
        /// <summary>
        /// Display unit system, as an index into cbo_UnitSystem. setupAllUnits labels 0 as metres
        /// and both 1 and 2 as centimetres. Lengths are converted between this system and
        /// Model.calcSystem only when shown or entered, so the stored fields never change unit.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// Display unit for phi only, degrees (TYPE_GRAD) or radians (TYPE_RAD). phi itself always
        /// stays in radians. Load resets this to degrees every time the dialog opens.
        /// </summary>
        private angleType dlgAngleSystem;

        /// <summary>
        /// Integer primitive code set by the combo handler: 0 none, 1 sphere, 2 cuboid, 3 cylinder,
        /// 4 tube, 8 cone, 16 tube segment, 22 torus, 24 torus segment. Transfer_dlgData_toMicrobe
        /// casts it straight to primitiveType, so these numbers are the enum's underlying values.
        /// setupFields, the paint handler and btn_ok_Click all switch on the same codes.
        /// </summary>
        private int primType;
        /// <summary>
        /// Only read when primType is 8: 1 is a cone closed at the top, 2 a frustum whose top
        /// radius is r. It starts at 0, and in that case setupFields enables no field and the paint
        /// handler draws nothing for code 8.
        /// </summary>
        private int coneType;
        /// <summary>
        /// Cuboid edge lengths. dz is also the height or length of cylinder, cone, frustum, tube
        /// and tube segment. All three are in calculation units and must stay positive, which the
        /// Leave handlers enforce.
        /// </summary>
        private double dx;
        private double dy;
        private double dz;
        /// <summary>
        /// Main radius: sphere and cylinder radius, cone base radius, tube outer radius, and the
        /// radius of a torus's centre circle.
        /// </summary>
        private double R;
        /// <summary>
        /// Second radius: frustum top radius, tube bore and torus tube radius. setupFields and the
        /// paint handler both pull it down to 0.8·R whenever r ≥ R, so the display and the sketch
        /// always see r &lt; R.
        /// </summary>
        private double r;
        /// <summary>
        /// Sweep angle of torus and tube segments, in radians. fld_phi_Leave keeps it within (0,
        /// 2π].
        /// </summary>
        private double phi;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radio_rad;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton radio_Grad;
        private System.Windows.Forms.ComboBox cbo_primitiveType;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label txt_phi;
        private System.Windows.Forms.Label txt_ri;
        private System.Windows.Forms.Label txt_R;
        private System.Windows.Forms.Label txt_objSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fld_dx;
        private System.Windows.Forms.TextBox fld_phi;
        private System.Windows.Forms.TextBox fld_dy;
        private System.Windows.Forms.TextBox fld_ri;
        private System.Windows.Forms.TextBox fld_dz;
        private System.Windows.Forms.TextBox fld_R;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Load replaces this with the array in Model.unitSystem_model_Text, so the three-element
        /// array created here only matters before Load.
        /// </summary>
        private string[] unitsystem = new string[3];

    //===========================================
        public CreatePrimitive_NullPos(int nr) {
            // Creates the controls and wires their events. microbeNr is assigned afterwards, which
            // is still before the Load event that reads it.
            InitializeComponent();
            microbeNr = nr;
        }



    //===========================================
        private void CreatePrimitive_Load(object sender, EventArgs e) {
            // A positive index means editing, so the record's values are copied into the fields.
            // Otherwise slot 0 is cleared as the working record and fixed default sizes are used.
            if (microbeNr > 0) Transfer_toLocalVar();
            else {
                Model.objM[0].ClearRecord();
                // Changing SelectedIndex raises cbo_primitiveType_SelectedIndexChanged, which
                // already runs setupFields while the sizes are still zero; with R = r = 0 the
                // clamp sets r to 0. The defaults below are assigned after that, and setupFields
                // runs again at the end of Load with the real values.
                cbo_primitiveType.SelectedIndex = 0;
                primType = 0;

                // Defaults for a new primitive are a 1 × 1 × 0.2 slab, R = 0.5 and r = 0.3, so r <
                // R holds from the start and no clamp applies.
                dx = 1.0;                       // [m]
                dy = 1.0;                       // [m]
                dz = 0.2;                       // [m]
                R  = 0.5;                       // [m]
                r  = 0.3;                       // [m]

                // A quarter turn, shown as 90 in the default degree mode.
                phi = Math.PI/2.0;              // [rad]
            }

            unitsystem        = Model.unitSystem_model_Text;
            dlgUnitSystem     = Model.Pref_userUnitSystem;
            // This assignment can raise cbo_UnitSystem_SelectedIndexChanged, which refreshes
            // labels and fields before the angle mode below is set. The explicit setupFields and
            // setupAllUnits calls at the end of Load give the same final state whether or not that
            // event fired.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // Both radio buttons are set by hand so they agree with dlgAngleSystem. Degrees are
            // the starting mode on every Load, whatever was chosen last time.
            dlgAngleSystem    = angleType.TYPE_GRAD;
            radio_rad.Checked = false;
            radio_Grad.Checked= true;

            // Fields first, then unit labels. Both read the dlgUnitSystem and dlgAngleSystem
            // values set just above.
            setupFields();

            setupAllUnits();
        }

    //===========================================
        private void Transfer_toLocalVar() {

            // Only a cylinder is read back from the record: its height is the z distance from
            // basisPt to topPt, and its radius is the stored radius. Every other stored type sets
            // primType to 0, so the dialog opens with no field enabled. The primitive combo box is
            // not set here.
            switch (Model.objM[microbeNr].primType) {

                case primitiveType.CYLINDER:

                    // The enum is stored as its integer value, so the field, paint and OK code can
                    // switch on the same numbers the combo handler produces.
                    primType = (int)Model.objM[microbeNr].primType;

                    // Values a cylinder does not use are zeroed. With r = 0 the r < R clamp never
                    // fires, and setupFields then shows only dz and R.
                    dx = 0.0;
                    dy = 0.0;
                    // For example, basisPt.z = −0.1 and topPt.z = 0.1 give dz = 0.2. This mirrors
                    // how Transfer_dlgData_toMicrobe stores a cylinder centred on z = 0.
                    dz = (Model.objM[microbeNr].primData.topPt.z - Model.objM[microbeNr].primData.basisPt.z);
                    R  = Model.objM[microbeNr].primData.radius;
                    r  = 0.0;
                    phi= 0.0;

                    break;

                default:

                    primType = 0;
                    break;
            }
        }

    //===========================================
        private void setupFields() {

            // Every field is disabled and blanked first. Each case below then enables and fills
            // only the fields its primitive uses, so switching type never leaves a value visible
            // in a field that no longer applies.
            fld_dx.Enabled = false;
            fld_dy.Enabled = false;
            fld_dz.Enabled = false;
            fld_R.Enabled = false;
            fld_ri.Enabled = false;
            fld_phi.Enabled = false;

            fld_dx.Text = "";
            fld_dy.Text = "";
            fld_dz.Text = "";
            fld_R.Text = "";
            fld_ri.Text = "";
            fld_phi.Text = "";

            // Keeps the second radius inside R before anything is shown. For example, R = 0.5 and
            // r = 0.6 gives r = 0.4. The paint handler runs the same clamp, and it changes the
            // stored r, not only its display.
            if (r >= R) r = 0.80 * R;

            double f;

            switch (primType) {
                case 1:         // SPHERE
                    {
                        fld_R.Enabled = true;
                        // The factor converts from the calculation system to the display system.
                        // Each value is cast to float before ToString, which gives shorter text
                        // than a double would. With a factor of 100, for example, R = 0.5 shows as
                        // 50.
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_R.Text = ((float)(R * f)).ToString();
                        break;
                    }

                case 3:         // CYLINDER
                    {
                        fld_dz.Enabled = true;
                        fld_R.Enabled  = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_dz.Text = ((float)(dz * f)).ToString();
                        fld_R.Text  = ((float)(R  * f)).ToString();
                        break;
                    }

                case 2:         // CUBOID
                    {
                        fld_dx.Enabled = true;
                        fld_dy.Enabled = true;
                        fld_dz.Enabled = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_dx.Text = ((float)(dx * f)).ToString();
                        fld_dy.Text = ((float)(dy * f)).ToString();
                        fld_dz.Text = ((float)(dz * f)).ToString();
                        break;
                    }

                case 8:         // CONE
                    {
                        // Cone and frustum share code 8 and differ only by coneType. The closed
                        // cone needs R and the height; the frustum also needs the top radius r.
                        switch (coneType) {
                            case 1:     //  -> Closed off at the top
                                {
                                    fld_R.Enabled = true;
                                    fld_dz.Enabled = true;
                                    f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                                    fld_R.Text  = ((float)(R * f)).ToString();
                                    fld_dz.Text = ((float)(dz * f)).ToString();
                                    break;
                                }
                            case 2:     //  -> Open at the top
                                {
                                    fld_R.Enabled = true;
                                    fld_ri.Enabled = true;
                                    fld_dz.Enabled = true;
                                    f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                                    fld_R.Text  = ((float)(R  * f)).ToString();
                                    fld_ri.Text = ((float)(r  * f)).ToString();
                                    fld_dz.Text = ((float)(dz * f)).ToString();
                                    break;
                                }
                        }   // switch (coneType)
                            // Leaves the outer switch. A coneType of 0 falls through both inner
                            // cases, so every field stays disabled.
                            break;
                    }

                // A full torus needs only its two radii. Transfer_dlgData_toMicrobe fixes its
                // sweep angle at 2π.
                case 22:     // TORUS
                    {
                        fld_R.Enabled = true;
                        fld_ri.Enabled = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_R.Text  = ((float)(R * f)).ToString();
                        fld_ri.Text = ((float)(r * f)).ToString();
                        break;
                    }

                case 24:     // TORUS_SEGMENT_2
                    {
                        fld_R.Enabled = true;
                        fld_ri.Enabled = true;
                        fld_phi.Enabled = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_R.Text  = ((float)(R * f)).ToString();
                        fld_ri.Text = ((float)(r * f)).ToString();
                        // Only the text is converted; phi stays in radians. π/2 shows as 90 in
                        // degree mode and as about 1.5708 in radian mode.
                        switch (dlgAngleSystem) {
                            case angleType.TYPE_GRAD:
                                fld_phi.Text = ((float)(phi * 180.0 / Math.PI)).ToString();
                                break;
                            case angleType.TYPE_RAD:
                                fld_phi.Text = ((float)(phi)).ToString();
                                break;
                        }
                        break;
                    }

                // A tube needs outer radius R, bore r and length dz. The tube segment below adds
                // the sweep angle phi.
                case 4:     // TUBE
                    {
                        fld_R.Enabled = true;
                        fld_ri.Enabled = true;
                        fld_dz.Enabled = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_R.Text  = ((float)(R  * f)).ToString();
                        fld_ri.Text = ((float)(r  * f)).ToString();
                        fld_dz.Text = ((float)(dz * f)).ToString();
                        break;
                    }

                case 16:     // TUBE_SEGMENT
                    {
                        fld_R.Enabled = true;
                        fld_ri.Enabled = true;
                        fld_dz.Enabled = true;
                        fld_phi.Enabled = true;
                        f = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH);
                        fld_R.Text  = ((float)(R  * f)).ToString();
                        fld_ri.Text = ((float)(r  * f)).ToString();
                        fld_dz.Text = ((float)(dz * f)).ToString();
                        switch (dlgAngleSystem) {
                            case angleType.TYPE_GRAD:
                                fld_phi.Text = ((float)(phi * 180.0 / Math.PI)).ToString();
                                break;
                            case angleType.TYPE_RAD:
                                fld_phi.Text = ((float)(phi)).ToString();
                                break;
                        }
                        break;
                    }

                // These codes, and code 0, which has no case, leave every field disabled and
                // empty.
                case 5:      // TORUS_SEGMENT - not yet implemented

                case 6:      // UNKNOWN

                case 7:      // WEDGE - not yet implemented

                case 23:     // TUBE_SEGMENT_2 - not yet implemented

                    break;

            }
        }

    //===========================================
        private void setupAllUnits(){

            // Only the three length labels change. Systems 1 and 2 both show centimetres, because
            // their combo entries differ only in the time unit.
            switch (dlgUnitSystem) {

                case 0:     // ( m / kg / s )
                    {
                        txt_objSize.Text = "[m]";
                        txt_R.Text = "[m]";
                        txt_ri.Text = "[m]";
                        break;
                    }
                case 1:     // ( cm / g / µs )
                    {
                        txt_objSize.Text = "[cm]";
                        txt_R.Text = "[cm]";
                        txt_ri.Text = "[cm]";
                        break;
                    }
                case 2:     // ( cm / g / s )
                    {
                        txt_objSize.Text = "[cm]";
                        txt_R.Text = "[cm]";
                        txt_ri.Text = "[cm]";
                        break;
                    }
            }

            // The phi label follows the radio buttons and does not depend on the length unit
            // system.
            switch (dlgAngleSystem) {

                case angleType.TYPE_GRAD:
                    {
                        txt_phi.Text = "[°]";
                        break;
                    }

                case angleType.TYPE_RAD:
                    {
                        txt_phi.Text = "[rad]";
                        break;
                    }
            }

        }

    //===========================================
        private void cbo_UnitSystem_SelectedIndexChanged( object sender, EventArgs e ) {

            // Only the display changes. The stored lengths stay in calculation units and are shown
            // again through the new factor, so switching units never alters the geometry.
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;

            setupAllUnits();
            setupFields();

            Invalidate(true);          // repaint the dialog and its preview
        }


    //===========================================
        private void cbo_primitiveType_SelectedIndexChanged( object sender, EventArgs e ) {
            // Maps a combo row to a primitive code. Rows 2 and 3 give codes 3 and 2 because the
            // list order differs from the code order. Rows 4 and 5 both give 8 and are told apart
            // by coneType. Row 0 gives 0, which btn_ok_Click refuses.
            switch( cbo_primitiveType.SelectedIndex ) {
                case 0:     //  -> "(select a primitive type)"
                    primType = 0;
                    break;
                case 1:     //  -> "Sphere"
                    primType = 1;
                    break;
                case 2:     //  -> "Cylinder"
                    primType = 3;
                    break;
                case 3:     //  -> "Cuboid"
                    primType = 2;
                    break;
                case 4:     //  -> "Cone"
                    primType = 8;
                    coneType = 1;
                    break;
                case 5:     //  -> "Frustum"
                    primType = 8;
                    coneType = 2;
                    break;
                case 6:     //  -> "Torus"
                    primType = 22;
                    break;
                case 7:     //  -> "Torus Segment"
                    primType = 24;
                    break;
                case 8:     //  -> "Tube"
                    primType = 4;
                    break;
                case 9:     //  -> "Tube Segment"
                    primType = 16;
                    break;
                default:
                    break;
            }

            // The fields are rebuilt for the new type from the same stored sizes, so a value
            // entered for one type carries over to the next type that uses it.
            setupFields();
            Invalidate(true);          // repaint the dialog and its preview
        }


    //===========================================
        private void radio_Grad_Click( object sender, EventArgs e ) {
            // Checked states are set by hand on click. The phi label and text then switch unit
            // while the stored radian value stays unchanged.
            radio_rad.Checked  = false;
            radio_Grad.Checked = true;
            dlgAngleSystem     = angleType.TYPE_GRAD;
            setupAllUnits();
            setupFields();
        }

    //===========================================
        private void radio_rad_Click( object sender, EventArgs e ) {
            // Mirror of radio_Grad_Click for radians. Only the label and the field text change;
            // the stored phi stays the same.
            radio_Grad.Checked = false;
            radio_rad.Checked  = true;
            dlgAngleSystem      = angleType.TYPE_RAD;
            setupAllUnits();
            setupFields();
        }


    //===========================================
        private void CreatePrimitive_Paint(Object sender, PaintEventArgs e) {
            // Draws two views side by side on pictureBox1: the left half, centred at 0.25·width,
            // looks along the axis, and the right half, centred at 0.75·width, looks from the
            // side. Per case, a scale ff1 in pixels per calculation unit is the smallest ratio of
            // available pixels to shape extent, cut to 60 %. Dimension texts use the display-unit
            // factor while outlines use calculation values, so a unit change alters only the
            // printed numbers.
            ext3D Pt1, Pt2, Pt3, Pt4;
            int x1, y1, x2, y2, x3, y3, x4, y4;
            int midx, midy, y11, y22;
            int dwgArea_width, dwgArea_height;

            // Same r < R clamp as in setupFields, so the sketch never draws an inner radius beyond
            // the outer one, even before the fields are refreshed.
            if (r >= R) r = 0.80 * R;

            double d1, d2, d3, s1, s2, s3;
            double ff, ff1, h1, ya, yya;

            // The drawing goes to the picture box's surface rather than to e.Graphics, and is
            // redone only when the form's Paint event runs. The other handlers trigger that with
            // Invalidate(true).
            Graphics dwg = pictureBox1.CreateGraphics();

            // Dash-dot pen for centre lines: 8 on, 3 off, 1 on, 3 off, measured in multiples of
            // the pen width.
            Pen dashPen8_3_1_3 = new Pen(Color.FromArgb(255, 176, 176, 176));
            dashPen8_3_1_3.Width = 1.0f;
            float[] pattern = { 8f, 3f, 1f, 3f };
            dashPen8_3_1_3.DashPattern = pattern;

            // Near-black solid pen for outlines. The 216-grey pens draw extension lines and
            // double-headed dimension arrows, and the 176-grey dashed pen draws hidden edges.
            Pen solid_norm = new Pen(Color.FromArgb(255, 32, 32, 32));
            solid_norm.Width = 1.0f;
            solid_norm.DashStyle = DashStyle.Solid;
            Pen solid_norm_216 = new Pen(Color.FromArgb(255, 216, 216, 216));
            solid_norm_216.Width = 1.0f;
            Pen arrow_norm_216 = new Pen(Color.FromArgb(255, 216, 216, 216));
            arrow_norm_216.Width = 1.0f;
            arrow_norm_216.StartCap = LineCap.ArrowAnchor;
            arrow_norm_216.EndCap = LineCap.ArrowAnchor;
            Pen dash_176 = new Pen(Color.FromArgb(255, 176, 176, 176));
            dash_176.Width = 1.0f;
            dash_176.DashStyle = DashStyle.Dash;

            // Diagonal hatch used to fill the cut cross-sections of a torus in side view.
            HatchBrush brushv = new HatchBrush(HatchStyle.DarkUpwardDiagonal, Color.LightGray, Color.White);

            Font mFont = new Font("Arial", 9);
            StringFormat strFormatC = new StringFormat();
            strFormatC.Alignment = StringAlignment.Center;
            StringFormat strFormatL = new StringFormat();
            strFormatL.Alignment = StringAlignment.Near;

            // As laid out, the box is 400 × 200, so each view gets a 200 × 200 half. The worked
            // examples below use that size.
            dwgArea_width  = pictureBox1.Bounds.Width;
            dwgArea_height = pictureBox1.Bounds.Height;

            // Margin factor: the fitted scale is reduced to 60 % to leave room for dimension lines
            // and text.
            ff = 0.6;

            switch (primType) {
                case 1:         // SPHERE

                    // For a sphere, the scale fits the diameter to the full height. With R = 0.5,
                    // ff1 = 200 / 1 · 0.6 = 120 pixels per unit, so the circle's box starts at
                    // (40, 40) with size 120. The second copy is shifted by half the width to x =
                    // 240.
                    d1  = 2.0 * R;         // diameter of sphere from two different viewpoints
                    ff1 = dwgArea_height / d1;
                    ff1 *= ff;

                    x1 = (int)(0.25 * dwgArea_width - ff1 * R);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = (int)(ff1 * 2.0 * R);
                    y2 = (int)(ff1 * 2.0 * R);
                    midy = (int)(0.5 * dwgArea_height);
                    // Extension lines drop from mid-height to 30 px below the circle, and the
                    // double arrow runs between them 4 px higher.
                    dwg.DrawLine(solid_norm_216, x1, midy, x1, y1 + y2 + 30);
                    dwg.DrawLine(solid_norm_216, x1 + x2, midy, x1 + x2, y1 + y2 + 30);
                    dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);
                    dwg.DrawEllipse(solid_norm, x1 + dwgArea_width / 2, y1, x2, y2);

                    // Horizontal centre line reaching 1.4·R on each side. For a sphere ff1·R is
                    // always 0.3·height, here 60 px, so the line is 168 px long and the 40 px
                    // minimum below is never needed at this box size.
                    Pt1.x =  1.4 * R;
                    Pt1.y =  0.0 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    // A centre line shorter than 40 px is widened symmetrically to 40 px about its
                    // midpoint so the dash pattern stays visible. The same rule appears throughout
                    // this method.
                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        midy = (y1+y2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);
                    dwg.DrawLine(dashPen8_3_1_3, x1 + dwgArea_width / 2, y1, x2 + dwgArea_width / 2, y2);


                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * 2.0 * R;
                    // The printed value is the diameter in display units, s1·2R. For example, R =
                    // 0.5 with a factor of 1 reads "2R = 1".
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2-30), strFormatC);


                    Pt1.x =  0.0 * R;
                    Pt1.y =  1.4 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (y2-y1<40) {
                        midy = (y1 + y2) / 2;
                        y1 = midy - 20;
                        y2 = midy + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);
                    dwg.DrawLine(dashPen8_3_1_3, x1 + dwgArea_width / 2, y1, x2 + dwgArea_width / 2, y2);

                    break;

                case 3:         // CYLINDER

                    // Side-view corners, with z along the screen x axis and y pointing up. After y
                    // is flipped for the screen, Pt1 is upper left, Pt2 lower left, Pt3 lower
                    // right and Pt4 upper right.
                    Pt1.z = -0.5 * dz;		Pt1.y = R;		// coordinates of the points on the
                    Pt2.z = -0.5 * dz;		Pt2.y = -R;		// cylinder surface seen from two
                    Pt3.z = +0.5 * dz;		Pt3.y = -R;		// different viewpoints
                    Pt4.z = +0.5 * dz;		Pt4.y = R;

                    d1 = Math.Abs(Pt3.z-Pt1.z);     // cylinder length
                    d2 = 2.0*R;                     // cylinder diameter

                    // Length gets half the width and diameter the full height, and the smaller
                    // ratio wins. The defaults dz = 0.2 and R = 0.5 give s1 = 200 / 0.2 = 1000 and
                    // s2 = 200 / 1 = 200, so ff1 = 200 · 0.6 = 120.
                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = dwgArea_height / d2;

                    ff1 = s1;
                    if (s2 < s1) ff1 = s2;
                    ff1 *= ff;

                    x1= (int)(0.25 * dwgArea_width -ff1*R);
                    y1= (int)(0.50 * dwgArea_height-ff1*R);
                    x2= (int)(ff1 * 2.0 * R);
                    y2= (int)(ff1 * 2.0 * R);
                    midy = (int)(0.5 * dwgArea_height);
                    dwg.DrawLine(solid_norm_216, x1, midy, x1, y1 + y2 + 30);
                    dwg.DrawLine(solid_norm_216, x1 + x2, midy, x1 + x2, y1 + y2 + 30);
                    dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * 2.0 * R;
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2+10), strFormatC);


                    // Screen y is mid-height minus ff1·y, so positive y points up. With ff1 = 120
                    // the side view spans x from 288 to 312 and y from 40 to 160.
                    x1= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.75 * dwgArea_width +ff1*Pt2.z);
                    y2= (int)(0.50 * dwgArea_height-ff1*Pt2.y);
                    x3 = (int)(0.75 * dwgArea_width + ff1 * Pt3.z);
                    y3 = (int)(0.50 * dwgArea_height - ff1 * Pt3.y);
                    x4 = (int)(0.75 * dwgArea_width + ff1 * Pt4.z);
                    y4 = (int)(0.50 * dwgArea_height - ff1 * Pt4.y);

                    // Extension lines run 30 px down from the two bottom corners, and the dz arrow
                    // sits 26 px below them.
                    dwg.DrawLine(solid_norm_216, x2, y2, x2, y2 + 30);
                    dwg.DrawLine(solid_norm_216, x3, y3, x3, y3 + 30);
                    dwg.DrawLine(arrow_norm_216, x2, y2 + 26, x3, y3 + 26);

                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                    dwg.DrawLine(solid_norm, x2, y2, x3, y3);
                    dwg.DrawLine(solid_norm, x3, y3, x4, y4);
                    dwg.DrawLine(solid_norm, x4, y4, x1, y1);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * dz;
                    dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2+x3)/2, y3+10), strFormatC);


                    Pt1.x =  1.4 * R;
                    Pt1.y =  0.0 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    Pt1.x =  0.0 * R;
                    Pt1.y =  1.4 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (y2-y1<40) {
                        midy = (y1 + y2) / 2;
                        y1 = midy - 20;
                        y2 = midy + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    // Axis line of the side view, 0.7·dz on each side of centre. With dz = 0.2 and
                    // ff1 = 120 it would span 283 to 316, only 33 px, so the widening makes it 279
                    // to 319 around the midpoint 299.
                    Pt1.z =  0.7 * dz;
                    Pt1.y =  0.0 * R;

                    x1= (int)(0.75 * dwgArea_width -ff1*Pt1.z);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    break;

                case 8:         // CONE
                    switch (coneType) {
                        case 1:     //  -> Closed off at the top

                            // Same corner layout and scale as the cylinder, but only the base
                            // corners and an apex on the axis at Pt3.z are drawn, which gives a
                            // triangle.
                            Pt1.z = -0.5 * dz;		Pt1.y = R;		// coordinates of the points on the
                            Pt2.z = -0.5 * dz;		Pt2.y = -R;		// cone surface seen from two
                            Pt3.z = +0.5 * dz;		Pt3.y = -R;		// different viewpoints
                            Pt4.z = +0.5 * dz;		Pt4.y = R;

                            d1 = Math.Abs(Pt3.z-Pt1.z);     // cone height
                            d2 = 2.0*R;                     // cone diameter

                            s1 = 0.5 * dwgArea_width / d1;
                            s2 = dwgArea_height / d2;

                            ff1 = s1;
                            if (s2 < s1) ff1 = s2;
                            ff1 *= ff;

                            x1= (int)(0.25 * dwgArea_width -ff1*R);
                            y1= (int)(0.50 * dwgArea_height-ff1*R);
                            x2= (int)(ff1 * 2.0 * R);
                            y2= (int)(ff1 * 2.0 * R);
                            midy = (int)(0.5 * dwgArea_height);
                            dwg.DrawLine(solid_norm_216, x1, midy, x1, y1 + y2 + 30);
                            dwg.DrawLine(solid_norm_216, x1 + x2, midy, x1 + x2, y1 + y2 + 30);
                            dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                            dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                            s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                            d1 =  s1 * 2.0 * R;
                            dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2+10), strFormatC);


                            x1= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.75 * dwgArea_width +ff1*Pt2.z);
                            y2= (int)(0.50 * dwgArea_height-ff1*Pt2.y);
                            x3= (int)(0.75 * dwgArea_width +ff1*Pt3.z);
                            // The apex lies on the axis, so its screen y is exactly mid-height.
                            y3= (int)(0.50 * dwgArea_height);

                            dwg.DrawLine(solid_norm_216, x2, y2, x2, y2 + 30);
                            // The apex extension line runs down to the base corner's level, y2 +
                            // 30, so both extension lines end together even though the apex is
                            // higher.
                            dwg.DrawLine(solid_norm_216, x3, y3, x3, y2 + 30);
                            dwg.DrawLine(arrow_norm_216, x2, y2 + 26, x3, y2 + 26);

                            dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                            dwg.DrawLine(solid_norm, x2, y2, x3, y3);
                            dwg.DrawLine(solid_norm, x3, y3, x1, y1);

                            s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                            d1 =  s1 * dz;
                            dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2+x3)/2, y2+10), strFormatC);


                            Pt1.x =  1.4 * R;
                            Pt1.y =  0.0 * R;

                            x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                            y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                            if (x2-x1<40) {
                                midx = (x1+x2)/2;
                                x1 = midx-20;
                                x2 = midx+20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                            Pt1.x =  0.0 * R;
                            Pt1.y =  1.4 * R;

                            x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                            y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                            if (y2-y1<40) {
                                midy = (y1 + y2) / 2;
                                y1 = midy - 20;
                                y2 = midy + 20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                            Pt1.z =  0.7 * dz;
                            Pt1.y =  0.0 * R;

                            x1= (int)(0.75 * dwgArea_width -ff1*Pt1.z);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                            y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                            if (x2-x1<40) {
                                midx = (x1+x2)/2;
                                x1 = midx-20;
                                x2 = midx+20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                            break;

                        case 2:     //  -> Open at the top

                            // Frustum: the top corners use the smaller radius r, so the side view
                            // is a trapezoid. The scale still comes from the base diameter 2R.
                            Pt1.z = -0.5 * dz;		Pt1.y = R;		// coordinates of the points on the
                            Pt2.z = -0.5 * dz;		Pt2.y = -R;	    // cone surface seen from two
                            Pt3.z = +0.5 * dz;		Pt3.y = -r;		// different viewpoints
                            Pt4.z = +0.5 * dz;		Pt4.y = r;

                            d1 = Math.Abs(Pt3.z-Pt1.z);     // cone height
                            d2 = 2.0*R;                     // base diameter

                            s1 = 0.5 * dwgArea_width / d1;
                            s2 = dwgArea_height / d2;

                            ff1 = s1;
                            if (s2 < s1) ff1 = s2;
                            ff1 *= ff;

                            // The front view draws the top circle of radius r first. Its 2r
                            // dimension goes above the figure, placed from the outer circle's top
                            // (y22 is half the outer diameter in pixels), so it does not collide
                            // with the 2R dimension below.
                            x1= (int)(0.25 * dwgArea_width -ff1*r);
                            y1= (int)(0.50 * dwgArea_height-ff1*r);
                            x2= (int)(ff1 * 2.0 * r);
                            y2= (int)(ff1 * 2.0 * r);

                            y11 = (int)(0.5 * dwgArea_height);
                            y22 = (int)(ff1 * 2.0 * R) / 2;

                            dwg.DrawLine(solid_norm_216, x1, y11, x1, y11 - y22 - 15);
                            dwg.DrawLine(solid_norm_216, x1 + x2, y11, x1 + x2, y11 - y22 - 15);
                            dwg.DrawLine(arrow_norm_216, x1, y11 - y22 - 10, x1 + x2, y11 - y22 - 10);

                            dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                            s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                            d1 =  s1 * 2.0 * r;
                            // Here x2 is a width, so (x1·2 + x2)/2 is the circle's horizontal
                            // centre, x1 + x2/2.
                            dwg.DrawString("2r = " + d1.ToString(), mFont, Brushes.Gray, new Point((x1*2+x2)/2, y11-y22-26), strFormatC);


                            x1= (int)(0.25 * dwgArea_width -ff1*R);
                            y1= (int)(0.50 * dwgArea_height-ff1*R);
                            x2= (int)(ff1 * 2.0 * R);
                            y2= (int)(ff1 * 2.0 * R);

                            y11 = (int)(0.5 * dwgArea_height);

                            dwg.DrawLine(solid_norm_216, x1, y11, x1, y1 + y2 + 30);
                            dwg.DrawLine(solid_norm_216, x1 + x2, y11, x1 + x2, y1 + y2 + 30);
                            dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                            dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                            s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                            d1 =  s1 * 2.0 * R;
                            dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2+10), strFormatC);


                            x1= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.75 * dwgArea_width +ff1*Pt2.z);
                            y2= (int)(0.50 * dwgArea_height-ff1*Pt2.y);
                            x3= (int)(0.75 * dwgArea_width +ff1*Pt3.z);
                            y3= (int)(0.50 * dwgArea_height-ff1*Pt3.y);
                            x4= (int)(0.75 * dwgArea_width +ff1*Pt4.z);
                            y4= (int)(0.50 * dwgArea_height-ff1*Pt4.y);

                            dwg.DrawLine(solid_norm_216, x2, y2, x2, y2 + 30);
                            dwg.DrawLine(solid_norm_216, x3, y3, x3, y3 + 30);
                            // The arrow uses the base corner's height at both ends, because the
                            // top corner Pt3 sits higher than Pt2 by R − r.
                            dwg.DrawLine(arrow_norm_216, x2, y2 + 26, x3, y2 + 26);

                            dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                            dwg.DrawLine(solid_norm, x2, y2, x3, y3);
                            dwg.DrawLine(solid_norm, x3, y3, x4, y4);
                            dwg.DrawLine(solid_norm, x4, y4, x1, y1);

                            s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                            d1 =  s1 * dz;
                            dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2+x3)/2, y2+10), strFormatC);


                            Pt1.x =  1.4 * R;
                            Pt1.y =  0.0 * R;

                            x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                            y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                            if (x2-x1<40) {
                                midx = (x1+x2)/2;
                                x1 = midx-20;
                                x2 = midx+20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                            Pt1.x =  0.0 * R;
                            Pt1.y =  1.4 * R;

                            x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                            y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                            x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                            y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                            if (y2-y1<40) {
                                midy = (y1 + y2) / 2;
                                y1 = midy - 20;
                                y2 = midy + 20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                            Pt1.z =  0.7 * dz;
                            Pt1.y =  0.0 * R;

                            x1 = (int)(0.75 * dwgArea_width - ff1 * Pt1.z);
                            y1 = (int)(0.50 * dwgArea_height - ff1 * Pt1.y);
                            x2 = (int)(0.75 * dwgArea_width + ff1 * Pt1.z);
                            y2 = (int)(0.50 * dwgArea_height + ff1 * Pt1.y);

                            if (x2 - x1 < 40) {
                                midx = (x1 + x2) / 2;
                                x1 = midx - 20;
                                x2 = midx + 20;
                            }
                            dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                            break;
                    }
                    break;

                case 2:      // CUBOID

                    // Cuboid: the front view shows dx by dy and the side view dz by dy. The
                    // defaults 1, 1 and 0.2 give s1 = 200, s2 = 200 and s3 = 1000, so ff1 = 120.
                    // The front square is 120 px wide from (40, 40), and the side rectangle is 24
                    // px wide from x = 288.
                    d1 = dx;
                    d2 = dy;
                    d3 = dz;

                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = 1.0 * dwgArea_height/ d2;
                    s3 = 0.5 * dwgArea_width / d3;

                    ff1 = s1;
                    if (s2 < ff1) ff1 = s2;
                    if (s3 < ff1) ff1 = s3;
                    ff1 *= ff;

                    x1 = (int)(0.25 * dwgArea_width -ff1*dx/2);
                    y1 = (int)(0.50 * dwgArea_height-ff1*dy/2);
                    x2 = (int)(ff1 * dx);
                    y2 = (int)(ff1 * dy);

                    // DrawRectangle takes position and size, so x2 and y2 here are width and
                    // height rather than corner coordinates.
                    dwg.DrawRectangle(solid_norm, x1, y1, x2, y2);

                    dwg.DrawLine(solid_norm_216, x1, y1 + y2, x1, y1 + y2 + 30);
                    dwg.DrawLine(solid_norm_216, x1 + x2, y1 + y2, x1 + x2, y1 + y2 + 30);
                    dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1 * dx;
                    dwg.DrawString("dx = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2 + 10), strFormatC);

                    // The vertical dy dimension sits to the right of the front view. Its label is
                    // left-aligned 20 px past the edge and raised 8 px to centre it on the arrow.
                    dwg.DrawLine(solid_norm_216, x1 + x2, y1, x1 + x2 + 20, y1);
                    dwg.DrawLine(solid_norm_216, x1 + x2, y1 + y2, x1 + x2 + 20, y1 + y2);
                    dwg.DrawLine(arrow_norm_216, x1 + x2 + 16, y1, x1 + x2 + 16, y1 + y2);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1*dy;
                    dwg.DrawString("dy = " + d1.ToString(), mFont, Brushes.Gray, new PointF(x1+x2+20, y1+y2/2-8), strFormatL);


                    x1 = (int)(0.75 * dwgArea_width -ff1*dz/2);
                    y1 = (int)(0.50 * dwgArea_height-ff1*dy/2);
                    x2 = (int)(ff1 * dz);
                    y2 = (int)(ff1 * dy);

                    dwg.DrawRectangle(solid_norm, x1, y1, x2, y2);

                    dwg.DrawLine(solid_norm_216, x1, y1 + y2, x1, y1 + y2 + 30);
                    dwg.DrawLine(solid_norm_216, x1 + x2, y1 + y2, x1 + x2, y1 + y2 + 30);
                    dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1*dz;
                    dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2+10), strFormatC);

                    break;

                case 4:      // TUBE

                    // Tube: same outline and scale as the cylinder. The bore r adds an inner
                    // circle in the front view and two dashed hidden lines in the side view.
                    Pt1.z = -0.5 * dz;		Pt1.y = R;		// coordinates of the points on the
                    Pt2.z = -0.5 * dz;		Pt2.y = -R;		// tube surface seen from two
                    Pt3.z = +0.5 * dz;		Pt3.y = -R;		// different viewpoints
                    Pt4.z = +0.5 * dz;		Pt4.y = R;

                    d1 =  Math.Abs(Pt3.z-Pt1.z);    // tube length
                    d2 = 2.0*R;                     // tube diameter

                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = dwgArea_height / d2;

                    ff1 = s1;
                    if (s2 < s1) ff1 = s2;
                    ff1 *= ff;

                    // The inner circle comes first, with its 2r dimension placed above the outer
                    // circle as for the frustum.
                    x1 = (int)(0.25 * dwgArea_width -ff1*r);
                    y1 = (int)(0.50 * dwgArea_height-ff1*r);
                    x2 = (int)(ff1 * 2.0 * r);
                    y2 = (int)(ff1 * 2.0 * r);
                    y11 = (int)(0.5 * dwgArea_height);
                    y22 = (int)(ff1 * 2.0 * R) / 2;
                    dwg.DrawLine(solid_norm_216, x1, y11, x1, y11 - y22 -15);
                    dwg.DrawLine(solid_norm_216, x1+x2, y11, x1+x2, y11 - y22 -15);
                    dwg.DrawLine(arrow_norm_216, x1, y11 - y22 -10, x1 + x2, y11-y22-10);

                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1 * 2.0 * r;
                    dwg.DrawString("2r = " + d1.ToString(), mFont, Brushes.Gray, new Point((x1*2+x2)/2, y11-y22-26), strFormatC);


                    x1 = (int)(0.25 * dwgArea_width -ff1*R);
                    y1 = (int)(0.50 * dwgArea_height-ff1*R);
                    x2 = (int)(ff1 * 2.0 * R);
                    y2 = (int)(ff1 * 2.0 * R);
                    y11 = (int)(0.5 * dwgArea_height);
                    dwg.DrawLine(solid_norm_216, x1, y11, x1, y1 + y2 + 30);
                    dwg.DrawLine(solid_norm_216, x1 + x2, y11, x1 + x2, y1 + y2 + 30);
                    dwg.DrawLine(arrow_norm_216, x1, y1 + y2 + 26, x1 + x2, y1 + y2 + 26);

                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1 * 2.0 * R;
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point(x1 + x2/2, y1 + y2+10), strFormatC);


                    x1= (int)(0.75 * dwgArea_width +ff1*Pt1.z);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.75 * dwgArea_width +ff1*Pt2.z);
                    y2= (int)(0.50 * dwgArea_height-ff1*Pt2.y);
                    x3= (int)(0.75 * dwgArea_width +ff1*Pt3.z);
                    y3= (int)(0.50 * dwgArea_height-ff1*Pt3.y);
                    x4= (int)(0.75 * dwgArea_width +ff1*Pt4.z);
                    y4= (int)(0.50 * dwgArea_height-ff1*Pt4.y);

                    dwg.DrawLine(solid_norm_216, x2, y2, x2, y2 + 30);
                    dwg.DrawLine(solid_norm_216, x3, y3, x3, y3 + 30);
                    dwg.DrawLine(arrow_norm_216, x2, y2 + 26, x3, y3 + 26);

                    // Hidden bore edges lie at ±ff1·r about mid-height and span the whole length
                    // from x1 to x3.
                    midy = (int)(0.5 * dwgArea_height);
                    y22 = (int)(ff1 * r);
                    dwg.DrawLine(dash_176, x1, midy+y22, x3, midy+y22);
                    dwg.DrawLine(dash_176, x1, midy-y22, x3, midy-y22);

                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                    dwg.DrawLine(solid_norm, x2, y2, x3, y3);
                    dwg.DrawLine(solid_norm, x3, y3, x4, y4);
                    dwg.DrawLine(solid_norm, x4, y4, x1, y1);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * dz;
                    dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2+x3)/2, y3+10), strFormatC);


                    Pt1.x =  1.4 * R;
                    Pt1.y =  0.0 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    Pt1.x =  0.0 * R;
                    Pt1.y =  1.4 * R;

                    x1= (int)(0.25 * dwgArea_width -ff1*Pt1.x);
                    y1= (int)(0.50 * dwgArea_height-ff1*Pt1.y);
                    x2= (int)(0.25 * dwgArea_width +ff1*Pt1.x);
                    y2= (int)(0.50 * dwgArea_height+ff1*Pt1.y);

                    if (y2-y1<40) {
                        midy = (y1 + y2) / 2;
                        y1 = midy - 20;
                        y2 = midy + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    // The axis line extends 20 % past each end of the tube, ±0.6·dz, before the 40
                    // px minimum applies.
                    x1= (int)(0.75 * dwgArea_width -ff1*1.2*dz/2);
                    y1= (int)(0.50 * dwgArea_height);
                    x2= (int)(0.75 * dwgArea_width +ff1*1.2*dz/2);
                    y2 = y1;

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    break;

                case 22:      // TORUS

                    // h1 stretches the centre lines to 1.2 times the outer radius R + r.
                    h1 = 1.2;      // 20% empty space in picturebox

                    // Both views are 2(R + r) across. With R = 0.5 and r = 0.3, s1 = s2 = 200 /
                    // 1.6 = 125, so ff1 = 75. The outer circle then has a radius of 60 px and the
                    // inner one 15 px.
                    d1 = 2.0 * (R + r);
                    d2 = 2.0 * (R + r);

                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = 1.0 * dwgArea_height/ d2;

                    ff1 = s1;
                    if (s2 < s1) ff1 = s2;
                    ff1 *= ff;

                    // The 2R dimension spans the centre circle. Its extension lines drop from
                    // mid-height to 30 px below the outer edge.
                    x1 = (int)(0.25 * dwgArea_width - ff1 * R);
                    y1 = (int)(0.50 * dwgArea_height);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * (R + r));
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3 = (int)(0.25 * dwgArea_width + ff1 * R);
                    x4 = x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1*2.0*R;
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, y2+10), strFormatC);


                    // The 2r dimension in side view spans the lower cross-section. Its extension
                    // lines start at that section's centre height and end 30 px below the outer
                    // edge.
                    x1 = (int)(0.75 * dwgArea_width - ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height + ff1 * R);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * (R + r));
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3 = (int)(0.75 * dwgArea_width + ff1 * r);
                    x4 = x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1*2.0*r;
                    dwg.DrawString("2r = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, y2+10), strFormatC);


                    // Front view: the inner edge R − r and outer edge R + r are solid, and the
                    // centre circle R is dash-dotted.
                    x1 = (int)(0.25 * dwgArea_width - ff1 * (R - r));
                    y1 = (int)(0.50 * dwgArea_height - ff1 * (R - r));
                    x2 = (int)(ff1 * 2.0 * (R - r));
                    y2 = x2;
                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.25 * dwgArea_width - ff1 * (R + r));
                    y1 = (int)(0.50 * dwgArea_height - ff1 * (R + r));
                    x2 = (int)(ff1 * 2.0 * (R + r));
                    y2 = x2;
                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.25 * dwgArea_width - ff1 * R);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = (int)(ff1 * 2.0 * R);
                    y2 = x2;
                    dwg.DrawEllipse(dashPen8_3_1_3, x1, y1, x2, y2);


                    // The side view cuts through the ring: two hatched circles of radius r centred
                    // R above and below mid-height, joined by vertical tangent lines at ±r.
                    x1 = (int)(0.75 * dwgArea_width - ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * (R + r));
                    x2 = (int)(ff1 * 2.0 * r);
                    y2 = x2;
                    dwg.FillEllipse(brushv, x1, y1, x2, y2);
                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.75 * dwgArea_width - ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height + ff1 * (R - r));
                    x2 = (int)(ff1 * 2.0 * r);
                    y2 = x2;
                    dwg.FillEllipse(brushv, x1, y1, x2, y2);
                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.75 * dwgArea_width - ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * R);
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.75 * dwgArea_width + ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * R);
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);


                    // Centre cross of the front view, 1.2·(R + r) each way. The side view's
                    // horizontal axis spans exactly the outer extent.
                    x1 = (int)(0.25 * dwgArea_width - ff1 * h1 * (R + r));
                    y1 = (int)(0.50 * dwgArea_height);
                    x2 = (int)(0.25 * dwgArea_width + ff1 * h1 * (R + r));
                    y2 = y1;
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    x1 = (int)(0.25 * dwgArea_width);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * h1 * (R + r));
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * h1 * (R + r));
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    x1 = (int)(0.75 * dwgArea_width - ff1 * (R + r));
                    y1 = (int)(0.50 * dwgArea_height);
                    x2 = (int)(0.75 * dwgArea_width + ff1 * (R + r));
                    y2 = y1;
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x1 = (int)(0.75 * dwgArea_width - ff1 * h1 * r);
                    // Local horizontal centre lines through the lower and upper cross-sections,
                    // 1.2·r on each side and widened to 40 px if shorter. With r = 0.3 and ff1 =
                    // 75 they are 54 px long and stay as computed.
                    y1 = (int)(0.50 * dwgArea_height + ff1 * R);
                    x2 = (int)(0.75 * dwgArea_width + ff1 * h1 * r);
                    y2 = y1;

                    if (x2 - x1 < 40) {
                        midx = (x1 + x2) / 2;
                        x1 = midx - 20;
                        x2 = midx + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x1 = (int)(0.75 * dwgArea_width - ff1 * h1 * r);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = (int)(0.75 * dwgArea_width + ff1 * h1 * r);
                    y2 = y1;

                    if (x2 - x1 < 40) {
                        midx = (x1 + x2) / 2;
                        x1 = midx - 20;
                        x2 = midx + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);


                    //===========
                    x1 = (int)(0.75 * dwgArea_width);
                    // The vertical axis of the side view is drawn in two pieces starting 0.8·(R −
                    // r) from the centre, so the gap between the cross-sections stays clear. With
                    // the defaults each piece runs from 12 px to 72 px away from mid-height.
                    y1 = (int)(0.50 * dwgArea_height + ff1 * 0.8 * (R - r));
                    y2 = (int)(0.50 * dwgArea_height + ff1 * h1 * (R + r));
                    x2 = x1;

                    if (y2 - y1 < 40) {
                        midy = (y1 + y2) / 2;
                        y1 = midy - 20;
                        y2 = midy + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x1 = (int)(0.75 * dwgArea_width);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * 0.8 * (R - r));
                    y2 = (int)(0.50 * dwgArea_height - ff1 * h1 * (R + r));
                    x2 = x1;

                    // This piece runs upward, so its length is y1 − y2. A widening swaps the ends'
                    // order, which makes no difference for a line.
                    if (y1 - y2 < 40) {
                        midy = (y1 + y2) / 2;
                        y1 = midy - 20;
                        y2 = midy + 20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    break;

                case 24:      // TORUS_SEGMENT_2

                    // Torus segment: same scale and dimensions as the full torus. The front view
                    // shows only the swept part, centred on the upward direction.
                    h1 = 1.2;      // 20% empty space in picturebox

                    d1 = 2.0 * (R + r);
                    d2 = 2.0 * (R + r);

                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = 1.0 * dwgArea_height/ d2;

                    ff1 = s1;
                    if (s2 < s1) ff1 = s2;
                    ff1 *= ff;

                    x1 = (int)(0.25 * dwgArea_width - ff1 * R);
                    y1 = (int)(0.50 * dwgArea_height);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * (R + r));
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3 = (int)(0.25 * dwgArea_width + ff1 * R);
                    x4 = x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * 2.0 * R;
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, y2 + 10), strFormatC);


                    x1 = (int)(0.75 * dwgArea_width - ff1 * r);
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = x1;
                    y2 = (int)(0.50 * dwgArea_height + ff1 * (R + r));
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3 = (int)(0.75 * dwgArea_width + ff1 * r);
                    x4 = x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 =  s1 * 2.0 * r;
                    dwg.DrawString("2r = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, y2 + 10), strFormatC);


                    // The angle arrow arc sits 10 px outside the outer edge. GDI+ takes angles in
                    // degrees clockwise from +x, and 57.2957… is 180/π. The start angle is −(90° +
                    // φ/2) and the sweep is φ, so for φ = π/2 the arc runs from −135° to −45°,
                    // symmetric about straight up.
                    x3 = (int)(0.25 * dwgArea_width - ff1 * (R + r) - 10);
                    y3 = (int)(0.50 * dwgArea_height - ff1 * (R + r) - 10);
                    x4 = (int)(ff1 * 2.0 * (R + r) + 20);
                    y4 = (int)(ff1 * 2.0 * (R + r) + 20);
                    ya = -57.29577951308232 * (Math.PI / 2.0 + 0.5 * phi);
                    yya = 57.29577951308232 * phi;
                    dwg.DrawArc(arrow_norm_216, x3, y3, x4, y4, (int)ya, (int)yya);

                    // The angle label is always printed in degrees, whatever the radio buttons
                    // select.
                    d1 = 180.0 * phi / Math.PI;
                    midx = (int)(0.25 * dwgArea_width);
                    dwg.DrawString(" phi = " + d1.ToString() + "°", mFont, Brushes.Gray, new Point(midx, y3 - 16), strFormatC);

                    x1= (int)(0.25 * dwgArea_width -ff1*(R-r));
                    y1= (int)(0.50 * dwgArea_height-ff1*(R-r));
                    x2= (int)(ff1 * 2.0 * (R-r));
                    y2 = x2;
                    dwg.DrawArc(solid_norm, x1, y1, x2, y2, (int)ya, (int)yya);

                    x3= (int)(0.25 * dwgArea_width -ff1*(R+r));
                    y3= (int)(0.50 * dwgArea_height-ff1*(R+r));
                    x4= (int)(ff1 * 2.0 * (R+r));
                    y4 = x4;
                    dwg.DrawArc(solid_norm, x3, y3, x4, y4, (int)ya, (int)yya);

                    //--> draw the cut faces of the segment
                    x1= (int)(0.25 * dwgArea_width -ff1*(R+r)*Math.Cos(Math.PI/2.0+0.5*phi));
                    // The end points lie at angles π/2 ± φ/2 on the outer and inner edges. x is
                    // mirrored by the minus cosine, so the π/2 + φ/2 line lands at the arc's right
                    // end and the other at its left end, closing both ends of the ring.
                    y1= (int)(0.50 * dwgArea_height-ff1*(R+r)*Math.Sin(Math.PI/2.0+0.5*phi));
                    x2= (int)(0.25 * dwgArea_width -ff1*(R-r)*Math.Cos(Math.PI/2.0+0.5*phi));
                    y2= (int)(0.50 * dwgArea_height-ff1*(R-r)*Math.Sin(Math.PI/2.0+0.5*phi));
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1= (int)(0.25 * dwgArea_width -ff1*(R+r)*Math.Cos(Math.PI/2.0-0.5*phi));
                    y1= (int)(0.50 * dwgArea_height-ff1*(R+r)*Math.Sin(Math.PI/2.0-0.5*phi));
                    x2= (int)(0.25 * dwgArea_width -ff1*(R-r)*Math.Cos(Math.PI/2.0-0.5*phi));
                    y2= (int)(0.50 * dwgArea_height-ff1*(R-r)*Math.Sin(Math.PI/2.0-0.5*phi));
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    //--> draw the centre line of the torus
                    x1= (int)(0.25 * dwgArea_width -ff1*R);
                    // The centre circle is drawn in full even though the solid arcs cover only φ.
                    y1= (int)(0.50 * dwgArea_height-ff1*R);
                    x2= (int)(ff1 * 2.0 * R);
                    y2 = x2;
                    dwg.DrawEllipse(dashPen8_3_1_3, x1, y1, x2, y2);

                    // Top cross-section in side view, hatched as for the full torus.
                    x1= (int)(0.75 * dwgArea_width -ff1*r);
                    y1= (int)(0.50 * dwgArea_height-ff1*(R+r));
                    x2= (int)(ff1 * 2.0 * r);
                    y2 = x2;
                    dwg.FillEllipse(brushv, x1, y1, x2, y2);
                    dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    //===========
                    x1= (int)(0.75 * dwgArea_width -ff1*r);
                    // The lower end of the swept ring seen from the side is an ellipse flattened
                    // by sin(π/2 − φ/2), about 0.707 for φ = π/2. That factor is 0 at φ = π and −1
                    // at φ = 2π, so width and height are raised to at least 1 px before drawing.
                    y1= (int)(0.50 * dwgArea_height-ff1*(R+r)*Math.Sin(Math.PI/2.0-0.5*phi));
                    x2= (int)(ff1 * 2.0 * r);
                    y2= (int)(ff1 * 2.0 * r *Math.Sin(Math.PI/2.0-0.5*phi));
                    if (x2<=0) x2=1;
                    if (y2<=0) y2=1;
                    // Below π only the half of the ellipse spanning 0° to 180° clockwise is drawn,
                    // which is its lower half on screen. From π on, the full ellipse is drawn.
                    if (phi < Math.PI) dwg.DrawArc(solid_norm, x1, y1, x2, y2, 0, 180);
                    else               dwg.DrawEllipse(solid_norm, x1, y1, x2, y2);

                    //===========
                    x1= (int)(0.75 * dwgArea_width -ff1*r);
                    // Vertical edges at ±r run from the height of the end cross-section,
                    // ff1·R·sin(π/2 − φ/2) above the axis, up to the top cross-section's centre at
                    // ff1·R.
                    y1= (int)(0.50 * dwgArea_height-ff1*R*Math.Sin(Math.PI/2.0-0.5*phi));
                    x2= x1;
                    y2= (int)(0.50 * dwgArea_height-ff1*R);
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1= (int)(0.75 * dwgArea_width +ff1*r);
                    x2= x1;
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    // Centre lines as for the full torus, except that the side view gets only the
                    // upper local line and the upper vertical piece.
                    x1= (int)(0.25 * dwgArea_width -ff1*h1*(R+r));
                    y1= (int)(0.50 * dwgArea_height);
                    x2= (int)(0.25 * dwgArea_width +ff1*h1*(R+r));
                    y2= y1;
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    x1= (int)(0.25 * dwgArea_width);
                    y1= (int)(0.50 * dwgArea_height -ff1*h1*(R+r));
                    x2= x1;
                    y2= (int)(0.50 * dwgArea_height + ff1*h1*(R+r));
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    x1= (int)(0.75 * dwgArea_width -ff1*(R+r));
                    y1= (int)(0.50 * dwgArea_height);
                    x2= (int)(0.75 * dwgArea_width +ff1*(R+r));
                    y2= y1;
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x1= (int)(0.75 * dwgArea_width -ff1*h1*r);
                    y1= (int)(0.50 * dwgArea_height -ff1*R);
                    x2= (int)(0.75 * dwgArea_width +ff1*h1*r);
                    y2 = y1;

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x1= (int)(0.75 * dwgArea_width);
                    y1= (int)(0.50 * dwgArea_height -ff1*0.8*(R-r));
                    y2= (int)(0.50 * dwgArea_height -ff1*h1*(R+r));
                    x2= x1;

                    if (y1-y2<40) {
                        midy = (y1+y2)/2;
                        y1 = midy-20;
                        y2 = midy+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    break;

                case 16:      // TUBE_SEGMENT

                    // Tube segment: dz is fitted to half the width and 2R to the height, as for
                    // the tube. The front view shows the annular sector and the side view the
                    // length dz.
                    h1 = 1.2;     // 20% empty space in picturebox

                    d1 =  dz;
                    d2 = 2.0*R;

                    s1 = 0.5 * dwgArea_width / d1;
                    s2 = dwgArea_height / d2;

                    ff1 = s1;
                    if (s2 < s1) ff1 = s2;
                    ff1 *= ff;

                    x1= (int)(0.25 * dwgArea_width -ff1*R);
                    y1= (int)(0.50 * dwgArea_height);
                    x2= x1;
                    y2= (int)(0.50 * dwgArea_height + ff1*R);
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3= (int)(0.25 * dwgArea_width +ff1*R);
                    x4= x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1 * 2.0 * R;
                    dwg.DrawString("2R = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, y2 + 10), strFormatC);


                    x1= (int)(0.75 * dwgArea_width -ff1*dz/2);
                    y1= (int)(0.50 * dwgArea_height-ff1*R);
                    x2= x1;
                    y2= (int)(0.50 * dwgArea_height+ff1*R);
                    dwg.DrawLine(solid_norm_216, x1, y1, x2, y2 + 30);

                    x3= (int)(0.75 * dwgArea_width +ff1*dz/2);
                    x4= x3;
                    dwg.DrawLine(solid_norm_216, x3, y1, x4, y2 + 30);

                    dwg.DrawLine(arrow_norm_216, x1, y2 + 25, x3, y2 + 25);


                    // Angle arrow and label as for the torus segment, 10 px outside radius R. ya
                    // and yya keep their values and are reused for the outer arc at the end of
                    // this case.
                    x3 = (int)(0.25 * dwgArea_width - ff1 * R - 10);
                    y3 = (int)(0.50 * dwgArea_height - ff1 * R - 10);
                    x4 = (int)(ff1 * 2.0 * R + 20);
                    y4 = (int)(ff1 * 2.0 * R + 20);
                    ya = -57.29577951308232 * (Math.PI / 2.0 + 0.5 * phi);
                    yya = 57.29577951308232 * phi;
                    dwg.DrawArc(arrow_norm_216, x3, y3, x4, y4, (int)ya, (int)yya);

                    d1 = 180.0 * phi / Math.PI;
                    midx = (int)(0.25 * dwgArea_width);
                    dwg.DrawString(" phi = " + d1.ToString() + "°", mFont, Brushes.Gray, new Point(midx, y3 - 16), strFormatC);


                    // Inner arc of radius r over the same angles. The outer arc at R is drawn
                    // last, after the end lines and the centre circle.
                    x1= (int)(0.25 * dwgArea_width -ff1*r);
                    y1= (int)(0.50 * dwgArea_height -ff1*r);
                    x2= (int)(ff1 * 2.0 * r);
                    y2 = x2;
                    dwg.DrawArc(solid_norm, x1, y1, x2, y2, (int)ya, (int)yya);

                    // Radial end lines from R to r at π/2 ± φ/2, mirrored in x as in the torus
                    // segment case.
                    x1= (int)(0.25 * dwgArea_width -ff1*R*Math.Cos(Math.PI/2.0+0.5*phi));
                    y1= (int)(0.50 * dwgArea_height-ff1*R*Math.Sin(Math.PI/2.0+0.5*phi));
                    x2= (int)(0.25 * dwgArea_width -ff1*r* Math.Cos(Math.PI/2.0+0.5*phi));
                    y2= (int)(0.50 * dwgArea_height-ff1*r* Math.Sin(Math.PI/2.0+0.5*phi));
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1= (int)(0.25 * dwgArea_width -ff1*R*Math.Cos(Math.PI/2.0-0.5*phi));
                    y1= (int)(0.50 * dwgArea_height-ff1*R*Math.Sin(Math.PI/2.0-0.5*phi));
                    x2= (int)(0.25 * dwgArea_width -ff1*r* Math.Cos(Math.PI/2.0-0.5*phi));
                    y2= (int)(0.50 * dwgArea_height-ff1*r* Math.Sin(Math.PI/2.0-0.5*phi));
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1= (int)(0.25 * dwgArea_width -ff1*R);
                    y1= (int)(0.50 * dwgArea_height-ff1*R);
                    x2= (int)(ff1 * 2.0 * R);
                    y2 = x2;
                    dwg.DrawEllipse(dashPen8_3_1_3, x1, y1, x2, y2);

                    // Side-view top edge at full height R, with a dashed hidden line at r for the
                    // bore.
                    x1= (int)(0.75 * dwgArea_width -ff1*dz/2);
                    y1= (int)(0.50 * dwgArea_height-ff1*R);
                    x2= (int)(0.75 * dwgArea_width +ff1*dz/2);
                    y2 = y1;
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                    y2 = (int)(0.50 * dwgArea_height-ff1*r);
                    dwg.DrawLine(dash_176, x1, y2, x2, y2);

                    //===========
                    x1 = (int)(0.75 * dwgArea_width - ff1 * dz/2);
                    // The sector's cut faces reach the heights R·sin(π/2 + φ/2) and r·sin(π/2 +
                    // φ/2) above the axis, about 0.707 of each radius for φ = π/2. For φ > π the
                    // factor turns negative and the lines fall below the axis, and from φ = π on
                    // the inner line is dashed.
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R * Math.Sin(Math.PI / 2.0 + 0.5 * phi));
                    x2 = (int)(0.75 * dwgArea_width + ff1 * dz/2);
                    y2 = y1;
                    x3 = x1;
                    y3 = (int)(0.50 * dwgArea_height - ff1 * r * Math.Sin(Math.PI / 2.0 + 0.5 * phi));
                    x4 = x2;
                    y4 = y3;
                    // midy is the bottom of the R extent, and the dz label is placed 10 px below
                    // it.
                    midy = (int)(0.50 * dwgArea_height + ff1 * R);
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);
                    if (phi < Math.PI) dwg.DrawLine(solid_norm, x3, y3, x4, y4);
                    else               dwg.DrawLine(dash_176, x3, y3, x4, y4);

                    s1 = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, (int)quantityType.LENGTH );
                    d1 = s1*dz;
                    dwg.DrawString("dz = " + d1.ToString(), mFont, Brushes.Gray, new Point((x2 + x3)/2, midy + 10), strFormatC);

                    //===========
                    x1 = (int)(0.75 * dwgArea_width - ff1 * dz/2);
                    // Vertical end edges run from the top edge down to the lowest visible cut
                    // line: the inner one below π, the outer one from π on.
                    y1 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x2 = x1;
                    if (phi < Math.PI) y2 = (int)(0.50 * dwgArea_height - ff1 * r * Math.Sin(Math.PI / 2.0 + 0.5 * phi));
                    else               y2 = (int)(0.50 * dwgArea_height - ff1 * R * Math.Sin(Math.PI / 2.0 + 0.5 * phi));
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    x1 = (int)(0.75 * dwgArea_width + ff1 * dz/2);
                    x2 = x1;
                    dwg.DrawLine(solid_norm, x1, y1, x2, y2);

                    // Front-view centre cross at 1.2·R, then the side-view axis at 1.2·dz/2 on
                    // each side, widened to 40 px if shorter.
                    x1= (int)(0.25 * dwgArea_width -ff1*h1*R);
                    y1= (int)(0.50 * dwgArea_height);
                    x2= (int)(0.25 * dwgArea_width +ff1*h1*R);
                    y2= y1;
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    x1= (int)(0.25 * dwgArea_width);
                    y1= (int)(0.50 * dwgArea_height -ff1*h1*R);
                    x2= x1;
                    y2= (int)(0.50 * dwgArea_height +ff1*h1*R);
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    x1= (int)(0.75 * dwgArea_width -ff1*(h1*dz/2));
                    y1= (int)(0.50 * dwgArea_height);
                    x2= (int)(0.75 * dwgArea_width +ff1*(h1*dz/2));
                    y2= y1;

                    if (x2-x1<40) {
                        midx = (x1+x2)/2;
                        x1 = midx-20;
                        x2 = midx+20;
                    }
                    dwg.DrawLine(dashPen8_3_1_3, x1, y1, x2, y2);

                    //===========
                    x3 = (int)(0.25 * dwgArea_width - ff1 * R);
                    y3 = (int)(0.50 * dwgArea_height - ff1 * R);
                    x4 = (int)(ff1 * 2.0 * R);
                    y4 = (int)(ff1 * 2.0 * R);
                    // The outer arc reuses ya and yya from the angle arrow, so the swept outline
                    // matches the arrow's angles.
                    dwg.DrawArc(solid_norm, x3, y3, x4, y4, (int)ya, (int)yya);
                    break;
            }
        }


    //===========================================
        private void fld_dx_Leave(object sender, EventArgs e) {
            // Parses the text in display units and converts it back with the two system arguments
            // in the reverse order from setupFields. Text that fails to parse leaves dx unchanged.
            // A parsed value ≤ 0 beeps and restores the previous dx. The field text is not
            // rewritten, so it still shows what was typed.
            double d;
            double dxOld = dx;

            // For example, with a display-to-model factor of 0.01, typing 50 stores dx = 0.5.
            if (Double.TryParse( fld_dx.Text, out d )) dx = d * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.LENGTH );

            if (dx <= 0.0) {
                dx = dxOld;
                Model.Beep();
            }
            Invalidate(true);          // repaint the dialog and its preview
        }


    //===========================================
        private void fld_dy_Leave(object sender, EventArgs e) {
            // Same parse, convert and reject rule as fld_dx_Leave, applied to dy, which only
            // cuboids use.
            double d;
            double dyOld = dy;

            if (Double.TryParse(fld_dy.Text, out d)) dy = d * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.LENGTH );

            if (dy <= 0.0) {
                dy = dyOld;
                Model.Beep();
            }
            Invalidate(true);          // repaint the dialog and its preview
        }



    //===========================================
        private void fld_dz_Leave( object sender, EventArgs e ) {
            // Same rule for dz, which is the height or length of every shape except sphere and
            // torus. The new value therefore reaches both the sketch and the stored axis points.
            double d;
            double dzOld = dz;

            if (Double.TryParse(fld_dz.Text, out d)) dz = d * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.LENGTH );

            if (dz <= 0.0) {
                dz = dzOld;
                Model.Beep();
            }
            Invalidate(true);          // repaint the dialog and its preview
        }

    //===========================================
        private void fld_R_Leave(object sender, EventArgs e) {
            // The previous R is kept so a refused entry can be undone. When a value is refused,
            // setupFields rewrites the field with the restored value.
            double d;
            double Rold = R;

            if (Double.TryParse(fld_R.Text, out d)) R = d * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.LENGTH );

            // Only ring and tube shapes require R > r. For a sphere, cylinder or cone, R only has
            // to be positive.
            switch (primType) {
                case 1:     // -> SPHERE
                case 3:     // -> CYLINDER
                case 8:     // -> CONE
                    {
                        if (R <= 0.0) {
                            Model.Beep();
                            R = Rold;
                            setupFields();
                        }
                        break;
                    }
                case 4:     // -> TUBE
                case 16:    // -> TUBE_SEGMENT
                case 22:    // -> TORUS
                case 24:    // -> TORUS_SEGMENT
                    {
                        // Ring-type shapes refuse both R ≤ r and R ≤ 0. For example, with r = 0.3,
                        // entering R = 0.3 beeps and keeps the old R. Cuboid has no case, so any
                        // parsed value is stored without a check.
                        if (R <= r || R <= 0.0) {
                            Model.Beep();
                            R = Rold;
                            setupFields();
                        }
                        break;
                    }
                case 23:     // (unused case)
                    break;
            }
            Invalidate(true);          // repaint the dialog and its preview
        }



    //===========================================
        private void fld_ri_Leave(object sender, EventArgs e) {
            // The second radius is checked only for the four ring-type codes, where it must stay
            // above 0 and below R. For cone, frustum and the other codes the parsed value is
            // stored as is; setupFields and the paint handler later pull any r ≥ R down to 0.8·R.
            double d;
            double old = r;

            if (Double.TryParse( fld_ri.Text, out d )) r = d * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, (int)quantityType.LENGTH );

            switch (primType) {
                case 4:     // -> TUBE
                case 16:    // -> TUBE_SEGMENT
                case 22:    // -> TORUS
                case 24:    // -> TORUS_SEGMENT
                    {
                        if (r >= R || r <= 0.0) {
                            Model.Beep();
                            r = old;
                            setupFields(); ;
                        }
                        break;
                    }
                case 23:     // (unused case)
                    break;
            }
            Invalidate(true);          // repaint the dialog and its preview
        }



    //===========================================
        private void fld_phi_Leave(object sender, EventArgs e) {
            double d;
            double old = phi;

            // Parses in the unit that is currently selected. Text that fails to parse keeps the
            // old value.
            if (Double.TryParse( fld_phi.Text, out d )) {
                // In degree mode the value is converted to radians: 90 becomes π/2. 400° is about
                // 6.98 rad, above 2π, so the check below beeps and restores the old value.
                phi = d;

                if (dlgAngleSystem == angleType.TYPE_GRAD) phi = Math.PI * phi / 180.0;
            }

            // Both bounds restore the value held before this edit rather than clamping to the
            // limit. Zero is refused, and exactly 2π is allowed.
            if (phi <= 0.0) {
                phi=old;
                Model.Beep();
            }
            if (phi > 2.0 * Math.PI) {
                phi=old;
                Model.Beep();
            }
            Invalidate(true);          // repaint the dialog and its preview
        }


    //===========================================
        void setNormVectors( int oIdx ) {

            // Writes normals into record oIdx, each as a start point on the surface and an end
            // point one unit further out. It switches on this dialog's primType, takes cuboid
            // sizes from its dx, dy and dz, and reads cylinder and cone axis points from the
            // record, so Transfer_dlgData_toMicrobe must run first. Codes without a case leave the
            // record's normals as they were.
            switch (primType) {
                case 3:     // CYLINDER

                    ext3D Pt1, Pt2;
                    // The base normal points along −z from basisPt and the top normal along +z
                    // from topPt, matching the z-aligned axis that Transfer_dlgData_toMicrobe
                    // stores.
                    Pt1 = Model.objM[oIdx].primData.basisPt;
                    Pt2 = Model.objM[oIdx].primData.topPt;

                    Model.objM[oIdx].primData.normVector.n1.pt1.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt1.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt1.z = Pt1.z;
                    Model.objM[oIdx].primData.normVector.n1.pt2.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt2.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z = Pt1.z - 1.0;

                    Model.objM[oIdx].primData.normVector.n2.pt1.x = Pt2.x;
                    Model.objM[oIdx].primData.normVector.n2.pt1.y = Pt2.y;
                    Model.objM[oIdx].primData.normVector.n2.pt1.z = Pt2.z;
                    Model.objM[oIdx].primData.normVector.n2.pt2.x = Pt2.x;
                    Model.objM[oIdx].primData.normVector.n2.pt2.y = Pt2.y;
                    Model.objM[oIdx].primData.normVector.n2.pt2.z = Pt2.z + 1.0;

                    break;

                case 8:     // CONE
                    Pt1 = Model.objM[oIdx].primData.basisPt;

                    Model.objM[oIdx].primData.normVector.n1.pt1.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt1.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt1.z = Pt1.z;
                    Model.objM[oIdx].primData.normVector.n1.pt2.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt2.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z = Pt1.z - 1.0;

                    // A closed cone has radius2 = 0 and gets only the base normal; n2 is then not
                    // written.
                    if (Model.objM[oIdx].primData.radius2 > 0.0) {  // open at the top: second cap
                        Pt2 = Model.objM[oIdx].primData.topPt;

                        Model.objM[oIdx].primData.normVector.n2.pt1.x = Pt2.x;
                        Model.objM[oIdx].primData.normVector.n2.pt1.y = Pt2.y;
                        Model.objM[oIdx].primData.normVector.n2.pt1.z = Pt2.z;
                        Model.objM[oIdx].primData.normVector.n2.pt2.x = Pt2.x;
                        Model.objM[oIdx].primData.normVector.n2.pt2.y = Pt2.y;
                        Model.objM[oIdx].primData.normVector.n2.pt2.z = Pt2.z + 1.0;
                    }
                    break;

                case 2:     // CUBOID

                    // These locals are filled field by field without a constructor, so ext3D is a
                    // struct and every later assignment copies a corner.
                    ext3D Pts1, Pts2, Pts3, Pts4, Pts5, Pts6, Pts7, Pts8;
                    double xv, yv, zv;

                    xv = 0.5 * dx;
                    yv = 0.5 * dy;
                    zv = 0.5 * dz;

                    // Corners 1–4 lie on the +z face at (−x,+y), (+x,+y), (+x,−y), (−x,−y), and
                    // corners 5–8 repeat that order on −z. For example, dx = dy = 1 and dz = 0.2
                    // put Pts2 at (0.5, 0.5, 0.1).
                    Pts1.x = -xv;
                    Pts1.y = yv;
                    Pts1.z = zv;

                    Pts2.x = xv;
                    Pts2.y = yv;
                    Pts2.z = zv;

                    Pts3.x = xv;
                    Pts3.y = -yv;
                    Pts3.z = zv;

                    Pts4.x = -xv;
                    Pts4.y = -yv;
                    Pts4.z = zv;

                    Pts5.x = -xv;
                    Pts5.y = yv;
                    Pts5.z = -zv;

                    Pts6.x = xv;
                    Pts6.y = yv;
                    Pts6.z = -zv;

                    Pts7.x = xv;
                    Pts7.y = -yv;
                    Pts7.z = -zv;

                    Pts8.x = -xv;
                    Pts8.y = -yv;
                    Pts8.z = -zv;

                    Pts1.inUse = true;
                    Pts2.inUse = true;
                    Pts3.inUse = true;
                    Pts4.inUse = true;
                    Pts5.inUse = true;
                    Pts6.inUse = true;
                    Pts7.inUse = true;
                    Pts8.inUse = true;

                    // Faces: s1 is +z, s2 −z, s3 −x (corners 1, 5, 8, 4), s4 +x, s5 +y and s6 −y.
                    // The corner order differs per face, but each face's pt2 is a corner lying on
                    // that face.
                    Model.objM[oIdx].primData.surface.s1.pt1 = Pts2;
                    Model.objM[oIdx].primData.surface.s1.pt2 = Pts1;
                    Model.objM[oIdx].primData.surface.s1.pt3 = Pts4;
                    Model.objM[oIdx].primData.surface.s1.pt4 = Pts3;

                    Model.objM[oIdx].primData.surface.s2.pt1 = Pts5;
                    Model.objM[oIdx].primData.surface.s2.pt2 = Pts6;
                    Model.objM[oIdx].primData.surface.s2.pt3 = Pts7;
                    Model.objM[oIdx].primData.surface.s2.pt4 = Pts8;

                    Model.objM[oIdx].primData.surface.s3.pt1 = Pts1;
                    Model.objM[oIdx].primData.surface.s3.pt2 = Pts5;
                    Model.objM[oIdx].primData.surface.s3.pt3 = Pts8;
                    Model.objM[oIdx].primData.surface.s3.pt4 = Pts4;

                    Model.objM[oIdx].primData.surface.s4.pt1 = Pts6;
                    Model.objM[oIdx].primData.surface.s4.pt2 = Pts2;
                    Model.objM[oIdx].primData.surface.s4.pt3 = Pts3;
                    Model.objM[oIdx].primData.surface.s4.pt4 = Pts7;

                    Model.objM[oIdx].primData.surface.s5.pt1 = Pts1;
                    Model.objM[oIdx].primData.surface.s5.pt2 = Pts2;
                    Model.objM[oIdx].primData.surface.s5.pt3 = Pts6;
                    Model.objM[oIdx].primData.surface.s5.pt4 = Pts5;

                    Model.objM[oIdx].primData.surface.s6.pt1 = Pts3;
                    Model.objM[oIdx].primData.surface.s6.pt2 = Pts4;
                    Model.objM[oIdx].primData.surface.s6.pt3 = Pts8;
                    Model.objM[oIdx].primData.surface.s6.pt4 = Pts7;


                    // Each normal starts at its face's pt2 and ends one unit along that face's
                    // outward axis. Because the point is a value type, += and −= change only the
                    // normal's copy, not the surface corner.
                    Model.objM[oIdx].primData.normVector.n1.pt1 = Model.objM[oIdx].primData.surface.s1.pt2;
                    Model.objM[oIdx].primData.normVector.n1.pt2 = Model.objM[oIdx].primData.surface.s1.pt2;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z += 1.0;

                    Model.objM[oIdx].primData.normVector.n2.pt1 = Model.objM[oIdx].primData.surface.s2.pt2;
                    Model.objM[oIdx].primData.normVector.n2.pt2 = Model.objM[oIdx].primData.surface.s2.pt2;
                    Model.objM[oIdx].primData.normVector.n2.pt2.z -= 1.0;

                    Model.objM[oIdx].primData.normVector.n3.pt1 = Model.objM[oIdx].primData.surface.s3.pt2;
                    Model.objM[oIdx].primData.normVector.n3.pt2 = Model.objM[oIdx].primData.surface.s3.pt2;
                    Model.objM[oIdx].primData.normVector.n3.pt2.x -= 1.0;

                    Model.objM[oIdx].primData.normVector.n4.pt1 = Model.objM[oIdx].primData.surface.s4.pt2;
                    Model.objM[oIdx].primData.normVector.n4.pt2 = Model.objM[oIdx].primData.surface.s4.pt2;
                    Model.objM[oIdx].primData.normVector.n4.pt2.x += 1.0;

                    Model.objM[oIdx].primData.normVector.n5.pt1 = Model.objM[oIdx].primData.surface.s5.pt2;
                    Model.objM[oIdx].primData.normVector.n5.pt2 = Model.objM[oIdx].primData.surface.s5.pt2;
                    Model.objM[oIdx].primData.normVector.n5.pt2.y += 1.0;

                    Model.objM[oIdx].primData.normVector.n6.pt1 = Model.objM[oIdx].primData.surface.s6.pt2;
                    Model.objM[oIdx].primData.normVector.n6.pt2 = Model.objM[oIdx].primData.surface.s6.pt2;
                    Model.objM[oIdx].primData.normVector.n6.pt2.y -= 1.0;

                    break;

                case 1:     // SPHERE
                    break;
            }
        }


    //===========================================
        bool Transfer_dlgData_toMicrobe( int oIdx ) {

            // Stores the integer code as the record's enum type, then the geometry for that code.
            // Axial shapes get basisPt and topPt on the z axis at ∓dz/2. objSize is the distance
            // from the origin to the farthest rim or corner.
            Model.objM[oIdx].primType = (primitiveType)primType;

            switch (primType) {

                case 1:     // -> SPHERE
                    Model.objM[oIdx].primData.radius = R;
                    Model.objM[oIdx].objSize = R;
                    break;

                case 3:     // -> CYLINDER
                        Model.objM[oIdx].primData.radius = R;
                        Model.objM[oIdx].primData.basisPt.x = 0.0;
                        Model.objM[oIdx].primData.basisPt.y = 0.0;
                        Model.objM[oIdx].primData.basisPt.z = -dz / 2.0;
                        Model.objM[oIdx].primData.topPt.x = 0.0;
                        Model.objM[oIdx].primData.topPt.y = 0.0;
                        Model.objM[oIdx].primData.topPt.z = dz / 2.0;
                        // With R = 0.5 and dz = 0.2 this gives sqrt(0.25 + 0.01) ≈ 0.510, the
                        // distance from the centre to the rim of an end face.
                        Model.objM[oIdx].objSize = Math.Sqrt(R * R + dz * dz / 4.0);
                    break;

                case 2:     // -> CUBOID
                        Model.objM[oIdx].primData.size.x = dx;
                        Model.objM[oIdx].primData.size.y = dy;
                        Model.objM[oIdx].primData.size.z = dz;
                        // Half the space diagonal: dx = dy = 1 and dz = 0.2 give sqrt(2.04 / 4) ≈
                        // 0.714.
                        Model.objM[oIdx].objSize = Math.Sqrt((dx * dx + dy * dy + dz * dz) / 4.0);
                    break;

                case 8:     // -> CONE
                    switch (coneType) {
                        case 1:   // % closed off at the top
                            Model.objM[oIdx].primData.radius = R;
                            // radius2 = 0 marks a closed cone; both normal-vector methods test it
                            // and then write no top normal.
                            Model.objM[oIdx].primData.radius2 = 0.0;
                            Model.objM[oIdx].primData.basisPt.x = 0.0;
                            Model.objM[oIdx].primData.basisPt.y = 0.0;
                            Model.objM[oIdx].primData.basisPt.z = -dz / 2.0;
                            Model.objM[oIdx].primData.topPt.x = 0.0;
                            Model.objM[oIdx].primData.topPt.y = 0.0;
                            Model.objM[oIdx].primData.topPt.z = dz / 2.0;
                            Model.objM[oIdx].objSize = Math.Sqrt(R * R + dz * dz / 4.0);
                            break;
                        case 2:  //  % open at the top
                            Model.objM[oIdx].primData.radius = R;
                            Model.objM[oIdx].primData.radius2 = r;
                            Model.objM[oIdx].primData.basisPt.x = 0.0;
                            Model.objM[oIdx].primData.basisPt.y = 0.0;
                            Model.objM[oIdx].primData.basisPt.z = -dz / 2.0;
                            Model.objM[oIdx].primData.topPt.x = 0.0;
                            Model.objM[oIdx].primData.topPt.y = 0.0;
                            Model.objM[oIdx].primData.topPt.z = dz / 2.0;
                            Model.objM[oIdx].objSize = Math.Sqrt(R * R + dz * dz / 4.0);
                            break;
                    }
                    break;

                case 22:     // -> TORUS
                    Model.objM[oIdx].primData.radius = R;
                    Model.objM[oIdx].primData.radius2 = r;
                    // A full torus is stored with a 2π sweep, while the segment below stores phi.
                    Model.objM[oIdx].primData.sweepAngle = 2.0 * Math.PI;
                    Model.objM[oIdx].objSize = R + r;
                    break;

                case 24:     // -> TORUS_SEGMENT
                    Model.objM[oIdx].primData.radius = R;
                    Model.objM[oIdx].primData.radius2 = r;
                    Model.objM[oIdx].primData.sweepAngle = phi;
                    Model.objM[oIdx].objSize = R + r;
                    break;

                case 4:     // -> TUBE
                    Model.objM[oIdx].primData.radius = R;
                    Model.objM[oIdx].primData.radius2 = r;
                    Model.objM[oIdx].primData.basisPt.x = 0.0;
                    Model.objM[oIdx].primData.basisPt.y = 0.0;
                    Model.objM[oIdx].primData.basisPt.z = -dz / 2.0;
                    Model.objM[oIdx].primData.topPt.x = 0.0;
                    Model.objM[oIdx].primData.topPt.y = 0.0;
                    Model.objM[oIdx].primData.topPt.z = dz / 2.0;
                    Model.objM[oIdx].objSize = Math.Sqrt(R * R + dz * dz / 4.0);
                    break;

                case 16:     // -> TUBE_SEGMENT
                    Model.objM[oIdx].primData.radius = R;
                    Model.objM[oIdx].primData.radius2 = r;
                    Model.objM[oIdx].primData.sweepAngle = phi;
                    Model.objM[oIdx].primData.basisPt.x = 0.0;
                    Model.objM[oIdx].primData.basisPt.y = 0.0;
                    Model.objM[oIdx].primData.basisPt.z = -dz / 2.0;
                    Model.objM[oIdx].primData.topPt.x = 0.0;
                    Model.objM[oIdx].primData.topPt.y = 0.0;
                    Model.objM[oIdx].primData.topPt.z = dz / 2.0;
                    Model.objM[oIdx].objSize = Math.Sqrt(R * R + dz * dz / 4.0);
                    break;

                case 5:     // -> TORUS_SEGMENT - not yet implemented
                case 7:     // -> WEDGE - not yet implemented
                case 23:    // -> TUBE_SEGMENT_2 - not yet implemented
                default:
                    // These codes only show a message. The method returns true on every path, so
                    // callers cannot detect this case from the result.
                    MessageBox.Show("unimplemented case in function 'Dialog CreatePrimitive_NullPos/Transfer_dlgData_toMicrobe()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;

            }
            return true;
        }


    //===========================================
        private void btn_cancel_Click(object sender, EventArgs e) {
            // Closes without adding anything to the model, because objM grows only in
            // btn_ok_Click. For a new primitive, the ClearRecord on slot 0 done at Load has
            // already happened.
            Close();
        }


    //===========================================
        public bool setPrimitive_Geometry(
                   int microbeNr,
                   primitiveType primType,
                   double R,
                   double ri,
                   double phi,
                   double dx,
                   double dy,
                   double dz ) {
            // Sets volume, mass and inertia from the given dimensions, bypassing the dialog's
            // fields, for sphere, cylinder and cuboid; any other type goes straight to the
            // normals. The parameter microbeNr hides the static field: 0 targets Model.lastMicrobe
            // with density 1, and any other index keeps that record's ro. setNormVectors then
            // reads this instance's primType and dx, dy, dz fields, not these arguments. The
            // method always returns true.
            double ro, V;

            switch (primType) {
                case primitiveType.SPHERE:
                    if (microbeNr == 0) {
                        Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                        // Sphere volume 4πR³/3: R = 0.5 gives about 0.5236, which with ro = 1 is
                        // also the mass.
                        Model.objM[Model.lastMicrobe].V   = V  = 4.0 * Math.PI * R*R*R / 3.0;
                        Model.objM[Model.lastMicrobe].M   = ro * V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();
                    }
                    else {
                        ro = Model.objM[microbeNr].ro;
                        Model.objM[microbeNr].V   = V  = 4.0 * Math.PI * R*R*R / 3.0;
                        Model.objM[microbeNr].M   = ro * V;
                        Model.objM[microbeNr].setMomentOfInertia();
                    }
                    break;

                case primitiveType.CYLINDER:
                    if (microbeNr == 0) {
                        Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                        // Cylinder volume πR²·dz: R = 0.5 and dz = 0.2 give about 0.157.
                        Model.objM[Model.lastMicrobe].V   = V  = Math.PI * R*R * dz;
                        Model.objM[Model.lastMicrobe].M   = ro * V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();
                    }
                    else {
                        ro = Model.objM[microbeNr].ro;
                        Model.objM[microbeNr].V   = V  = Math.PI * R*R * dz;
                        Model.objM[microbeNr].M   = ro * V;
                        Model.objM[microbeNr].setMomentOfInertia();
                    }
                    break;

                case primitiveType.CUBOID:
                    if (microbeNr == 0) {
                        Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                        // Cuboid volume dx·dy·dz: 1 · 1 · 0.2 = 0.2.
                        Model.objM[Model.lastMicrobe].V   = V  = dx*dy*dz;
                        Model.objM[Model.lastMicrobe].M   = ro * V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();
                    }
                    else {
                        ro = Model.objM[microbeNr].ro;
                        Model.objM[microbeNr].V   = V  = dx*dy*dz;
                        Model.objM[microbeNr].M   = ro * V;
                        Model.objM[microbeNr].setMomentOfInertia();
                    }
                    break;

            }
            // A new record also goes into the object tree, under its name, when that tool is
            // active.
            if (microbeNr == 0) {
                setNormVectors(Model.lastMicrobe);
                if (ObjectTool.Active) ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            }
            else setNormVectors(microbeNr);

            // All views are refreshed once, after the normals are in place.
            Model.UpdateAllViews();
            return true;
        }

    //===========================================
        private void btn_ok_Click( object sender, EventArgs e ) {

            // If the record's primData has no type yet, that is, the enum's default value, it is
            // copied from the record's own primType before anything else. With microbeNr = 0 this
            // touches the working slot 0, not the record that is about to be appended.
            if (Model.objM[microbeNr].primData.primType == default(primitiveType))
                Model.objM[microbeNr].primData.primType = Model.objM[microbeNr].primType;

            double ro, V;     // density and volume of the microbe to be added
            bool abort = false;

            // First pass: each valid code either appends a new Microbe or reuses slot microbeNr,
            // then copies the dialog geometry into it. Code 0 and the unimplemented codes show a
            // message and set abort, so the dialog stays open and nothing further is written.
            switch (primType) {

                case 1:     // SPHERE
                case 2:     // CUBOID
                case 3:     // CYLINDER
                case 4:     // TUBE
                case 8:     // CONE
                case 16:    // TUBE_SEGMENT
                case 22:    // TORUS
                case 24:    // TORUS_SEGMENT
                    if (microbeNr == 0) {
                        // The ID counter is incremented and the new value is passed to the
                        // constructor in one expression. lastMicrobe then points at the appended
                        // entry, which every new-record branch below writes to.
                        Model.objM.Add(new Microbe(Model.microbeID = Model.microbeID + 1));
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNew();
                        Transfer_dlgData_toMicrobe(Model.lastMicrobe);
                    }
                    else Transfer_dlgData_toMicrobe(microbeNr);
                    break;

                case 0:     // -> "(select a primitive type)"
                case 5:     // -> TORUS_SEGMENT - not yet implemented
                case 6:     // -> UNKNOWN
                case 7:     // -> WEDGE - not yet implemented
                case 23:    // -> TUBE_SEGMENT_2 - not yet implemented
                default:
                    MessageBox.Show("please select a valid primitive type", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    abort = true;
                    break;

            }

            // Second pass: volume V and mass M = ro·V for each shape, then centre of mass and
            // inertia. New records get density 1. Edited records keep their ro, so resizing
            // changes only V and M.
            if (!abort) {

                switch (primType) {
                    case 1:     // SPHERE
                        if (microbeNr == 0) {
                            // Sphere, cylinder, cuboid, torus and tube put the centre of mass sPt
                            // at the origin, since each shape is stored symmetric about it.
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            Model.objM[Model.lastMicrobe].V   = V  = 4.0 * Math.PI * R*R*R / 3.0;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;
                        }
                        else {
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = 4.0 * Math.PI * R*R*R / 3.0;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                            Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                        }
                        break;

                    case 3:     // CYLINDER
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            Model.objM[Model.lastMicrobe].V   = V  = Math.PI * R*R * dz;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;
                        }
                        else {
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = Math.PI * R*R * dz;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                            Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                        }
                        break;

                    case 2:     // CUBOID
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            Model.objM[Model.lastMicrobe].V   = V  = dx*dy*dz;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;
                        }
                        else {
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = dx*dy*dz;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                            Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                        }
                        break;

                    case 8:     // CONE
                        switch (coneType) {

                            case 1:     //  -> CLOSED OFF AT THE TOP
                                if (microbeNr == 0) {
                                    Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                                    // Cone volume πR²·dz/3. The centroid lies a quarter of the
                                    // height above the base at −dz/2, hence sPt.z = −dz/4. The
                                    // defaults R = 0.5 and dz = 0.2 give V ≈ 0.0524 and sPt.z =
                                    // −0.05. translateToOrigin then runs on the new record.
                                    Model.objM[Model.lastMicrobe].V   = V  = Math.PI * R*R * dz/3.0;
                                    Model.objM[Model.lastMicrobe].M   = ro * V;
                                    Model.objM[Model.lastMicrobe].setMomentOfInertia();
                                    Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = 0.0;
                                    Model.objM[Model.lastMicrobe].sPt.z = -dz/4.0;
                                    Model.objM[Model.lastMicrobe].bPt.x = Model.objM[Model.lastMicrobe].bPt.y = Model.objM[Model.lastMicrobe].bPt.z = 0.0;
                                    Model.objM[Model.lastMicrobe].translateToOrigin();
                                }
                                else {
                                    ro = Model.objM[microbeNr].ro;
                                    Model.objM[microbeNr].V   = V  = Math.PI * R*R * dz/3.0;
                                    Model.objM[microbeNr].M   = ro * V;
                                    Model.objM[microbeNr].setMomentOfInertia();
                                    // This edit branch writes to the microbeNr slot.
                                    Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                                    Model.objM[microbeNr].cPt.x = Model.objM[microbeNr].cPt.y = 0.0;
                                    Model.objM[microbeNr].cPt.z = dz/4.0;
                                    Model.objM[microbeNr].translateToOrigin();
                                }
                                break;

                            case 2:     //  -> OPEN AT THE TOP
                                if (microbeNr == 0) {
                                    Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                                    // Frustum volume π·dz·(R² + Rr + r²)/3, where d is the
                                    // centroid's height above the base. With the defaults, R² + Rr
                                    // + r² = 0.49, V ≈ 0.1026 and d = 0.82 / 0.49 · 0.05 ≈ 0.0837,
                                    // so sPt.z ≈ −0.0163. Inertia is computed after sPt is set.
                                    Model.objM[Model.lastMicrobe].V   = V  = Math.PI*(R*R + R*r + r*r)*dz/3.0;
                                    Model.objM[Model.lastMicrobe].M   = ro * V;
                                    Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = 0.0;
                                    double d = (R*R + 2.0*R*r + 3.0*r*r) / (R*R + R*r + r*r) * dz / 4.0;
                                    Model.objM[Model.lastMicrobe].sPt.z = -0.5 * dz + d;
                                    Model.objM[Model.lastMicrobe].setMomentOfInertia();
                                }
                                else {
                                    ro = Model.objM[microbeNr].ro;
                                    Model.objM[microbeNr].V   = V  = Math.PI * (R*R + R*r + r*r) * dz/3.0;
                                    Model.objM[microbeNr].M   = ro * V;
                                    Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = 0.0;
                                    double d = (R*R + 2.0*R*r +3.0*r*r) / (R*R + R*r + r*r) * dz/4.0;
                                    Model.objM[microbeNr].sPt.z = -0.5 * dz + d;
                                    Model.objM[microbeNr].setMomentOfInertia();
                                }
                                break;
                        }

                        break;

                    case 22:    // TORUS
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            // Torus volume 2π²Rr²: R = 0.5 and r = 0.3 give about 0.888.
                            Model.objM[Model.lastMicrobe].V   = V  = 2.0*R*Math.PI*r*r*Math.PI;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;
                        }
                        else {
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = 2.0*R*Math.PI*r*r*Math.PI;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                            Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                        }
                        break;

                    case 24:    // TORUS_SEGMENT_2
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro = ro = 1.0;
                            // Volume of the segment, phi × R × π r².
                            Model.objM[Model.lastMicrobe].V = V = phi * R * r * r * Math.PI;
                            Model.objM[Model.lastMicrobe].M = ro * V;
                            // Centre of mass and inertia come from CreateTorusSegment.calc_SP_TM
                            // with the same R, r and phi. For φ = π/2 and the default radii the
                            // volume above is about 0.222.
                            CreateTorusSegment.calc_SP_TM(Model.lastMicrobe, R, r, phi);

                            // transform it into the reference frame of this software
                            Model.objM[Model.lastMicrobe].bPt.y -= Model.objM[Model.lastMicrobe].cPt.y;
                            // Name and both type fields are set to TORUS_SEGMENT_2 after the
                            // calculation and the frame shift.
                            Model.objM[Model.lastMicrobe].name = "TORUS_SEGMENT_2";
                            Model.objM[Model.lastMicrobe].primType = primitiveType.TORUS_SEGMENT_2;
                            Model.objM[Model.lastMicrobe].primData.primType = primitiveType.TORUS_SEGMENT_2;
                        }
                        else {
                            // The edit branch recomputes V, M and inertia only, without calc_SP_TM
                            // and without the frame shift.
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V = V = phi * R * r * r * Math.PI;
                            Model.objM[microbeNr].M = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                        }
                        break;

                    case 4:     // TUBE
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            // Tube volume π(R² − r²)·dz: 0.5, 0.3 and 0.2 give about 0.1005.
                            Model.objM[Model.lastMicrobe].V   = V  = Math.PI*(R*R - r*r) * dz;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                            Model.objM[Model.lastMicrobe].sPt.x = Model.objM[Model.lastMicrobe].sPt.y = Model.objM[Model.lastMicrobe].sPt.z = 0.0;
                        }
                        else {
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = Math.PI*(R*R - r*r) * dz;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setMomentOfInertia();
                            Model.objM[microbeNr].sPt.x = Model.objM[microbeNr].sPt.y = Model.objM[microbeNr].sPt.z = 0.0;
                        }
                        break;

                    case 16:    // TUBE_SEGMENT
                        if (microbeNr == 0) {
                            Model.objM[Model.lastMicrobe].ro  = ro = 1.0;
                            // Annular-sector area φ(R² − r²)/2 times the length; φ = π/2 with the
                            // defaults gives about 0.0251. The centre of mass is computed, the
                            // record moved to the origin, the centre computed again, and inertia
                            // last, so inertia sees the state after the move.
                            Model.objM[Model.lastMicrobe].V   = V  = 0.5 * phi*(R*R - r*r) * dz;
                            Model.objM[Model.lastMicrobe].M   = ro * V;
                            Model.objM[Model.lastMicrobe].setCenterOfMass();
                            Model.objM[Model.lastMicrobe].translateToOrigin();
                            Model.objM[Model.lastMicrobe].setCenterOfMass();
                            Model.objM[Model.lastMicrobe].setMomentOfInertia();
                        }
                        else {
                            // Editing keeps the stored density, and the calls below work on the
                            // microbeNr slot.
                            ro = Model.objM[microbeNr].ro;
                            Model.objM[microbeNr].V   = V  = 0.5 * phi*(R*R - r*r) * dz;
                            Model.objM[microbeNr].M   = ro * V;
                            Model.objM[microbeNr].setCenterOfMass();
                            Model.objM[microbeNr].translateToOrigin();
                            Model.objM[microbeNr].setCenterOfMass();
                            Model.objM[microbeNr].setMomentOfInertia();
                        }
                        break;

                }
                // Normals are written after the mass properties; new records are also added to the
                // object tree when it is active.
                if (microbeNr == 0) {
                    setNormVectors(Model.lastMicrobe);
                    if (ObjectTool.Active) ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
                }
                else setNormVectors(microbeNr);

                // The dialog closes before the views refresh.
                Close();
                Model.UpdateAllViews();
            }
        }


    //===========================================
        public static void setNormVectors_External( int oIdx ) {

            // Static counterpart of setNormVectors that needs only the record. It switches on the
            // stored primType and reads cuboid sizes from primData.size, so for the same stored
            // data it writes the same normals as the dialog method.
            switch (Model.objM[oIdx].primType) {
                case primitiveType.CYLINDER:     // CYLINDER

                    ext3D Pt1, Pt2;
                    Pt1 = Model.objM[oIdx].primData.basisPt;
                    Pt2 = Model.objM[oIdx].primData.topPt;

                    Model.objM[oIdx].primData.normVector.n1.pt1.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt1.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt1.z = Pt1.z;
                    Model.objM[oIdx].primData.normVector.n1.pt2.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt2.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z = Pt1.z - 1.0;

                    Model.objM[oIdx].primData.normVector.n2.pt1.x = Pt2.x;
                    Model.objM[oIdx].primData.normVector.n2.pt1.y = Pt2.y;
                    Model.objM[oIdx].primData.normVector.n2.pt1.z = Pt2.z;
                    Model.objM[oIdx].primData.normVector.n2.pt2.x = Pt2.x;
                    Model.objM[oIdx].primData.normVector.n2.pt2.y = Pt2.y;
                    Model.objM[oIdx].primData.normVector.n2.pt2.z = Pt2.z + 1.0;

                    break;

                case primitiveType.CONE:     // CONE

                    Pt1 = Model.objM[oIdx].primData.basisPt;

                    Model.objM[oIdx].primData.normVector.n1.pt1.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt1.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt1.z = Pt1.z;
                    Model.objM[oIdx].primData.normVector.n1.pt2.x = Pt1.x;
                    Model.objM[oIdx].primData.normVector.n1.pt2.y = Pt1.y;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z = Pt1.z - 1.0;

                    if (Model.objM[oIdx].primData.radius2 > 0.0) {  // open at the top: second cap
                        Pt2 = Model.objM[oIdx].primData.topPt;

                        Model.objM[oIdx].primData.normVector.n2.pt1.x = Pt2.x;
                        Model.objM[oIdx].primData.normVector.n2.pt1.y = Pt2.y;
                        Model.objM[oIdx].primData.normVector.n2.pt1.z = Pt2.z;
                        Model.objM[oIdx].primData.normVector.n2.pt2.x = Pt2.x;
                        Model.objM[oIdx].primData.normVector.n2.pt2.y = Pt2.y;
                        Model.objM[oIdx].primData.normVector.n2.pt2.z = Pt2.z + 1.0;
                    }
                    break;

                case primitiveType.CUBOID:     // CUBOID

                    ext3D Pts1, Pts2, Pts3, Pts4, Pts5, Pts6, Pts7, Pts8;
                    double xv, yv, zv;
                    // These are the sizes Transfer_dlgData_toMicrobe writes. The corner, face and
                    // normal layout below is the same as in setNormVectors.
                    double dx = Model.objM[oIdx].primData.size.x;
                    double dy = Model.objM[oIdx].primData.size.y;
                    double dz = Model.objM[oIdx].primData.size.z;

                    xv = 0.5 * dx;
                    yv = 0.5 * dy;
                    zv = 0.5 * dz;

                    Pts1.x = -xv;
                    Pts1.y = yv;
                    Pts1.z = zv;

                    Pts2.x = xv;
                    Pts2.y = yv;
                    Pts2.z = zv;

                    Pts3.x = xv;
                    Pts3.y = -yv;
                    Pts3.z = zv;

                    Pts4.x = -xv;
                    Pts4.y = -yv;
                    Pts4.z = zv;

                    Pts5.x = -xv;
                    Pts5.y = yv;
                    Pts5.z = -zv;

                    Pts6.x = xv;
                    Pts6.y = yv;
                    Pts6.z = -zv;

                    Pts7.x = xv;
                    Pts7.y = -yv;
                    Pts7.z = -zv;

                    Pts8.x = -xv;
                    Pts8.y = -yv;
                    Pts8.z = -zv;

                    Pts1.inUse = true;
                    Pts2.inUse = true;
                    Pts3.inUse = true;
                    Pts4.inUse = true;
                    Pts5.inUse = true;
                    Pts6.inUse = true;
                    Pts7.inUse = true;
                    Pts8.inUse = true;

                    Model.objM[oIdx].primData.surface.s1.pt1 = Pts2;
                    Model.objM[oIdx].primData.surface.s1.pt2 = Pts1;
                    Model.objM[oIdx].primData.surface.s1.pt3 = Pts4;
                    Model.objM[oIdx].primData.surface.s1.pt4 = Pts3;

                    Model.objM[oIdx].primData.surface.s2.pt1 = Pts5;
                    Model.objM[oIdx].primData.surface.s2.pt2 = Pts6;
                    Model.objM[oIdx].primData.surface.s2.pt3 = Pts7;
                    Model.objM[oIdx].primData.surface.s2.pt4 = Pts8;

                    Model.objM[oIdx].primData.surface.s3.pt1 = Pts1;
                    Model.objM[oIdx].primData.surface.s3.pt2 = Pts5;
                    Model.objM[oIdx].primData.surface.s3.pt3 = Pts8;
                    Model.objM[oIdx].primData.surface.s3.pt4 = Pts4;

                    Model.objM[oIdx].primData.surface.s4.pt1 = Pts6;
                    Model.objM[oIdx].primData.surface.s4.pt2 = Pts2;
                    Model.objM[oIdx].primData.surface.s4.pt3 = Pts3;
                    Model.objM[oIdx].primData.surface.s4.pt4 = Pts7;

                    Model.objM[oIdx].primData.surface.s5.pt1 = Pts1;
                    Model.objM[oIdx].primData.surface.s5.pt2 = Pts2;
                    Model.objM[oIdx].primData.surface.s5.pt3 = Pts6;
                    Model.objM[oIdx].primData.surface.s5.pt4 = Pts5;

                    Model.objM[oIdx].primData.surface.s6.pt1 = Pts3;
                    Model.objM[oIdx].primData.surface.s6.pt2 = Pts4;
                    Model.objM[oIdx].primData.surface.s6.pt3 = Pts8;
                    Model.objM[oIdx].primData.surface.s6.pt4 = Pts7;


                    Model.objM[oIdx].primData.normVector.n1.pt1 = Model.objM[oIdx].primData.surface.s1.pt2;
                    Model.objM[oIdx].primData.normVector.n1.pt2 = Model.objM[oIdx].primData.surface.s1.pt2;
                    Model.objM[oIdx].primData.normVector.n1.pt2.z += 1.0;

                    Model.objM[oIdx].primData.normVector.n2.pt1 = Model.objM[oIdx].primData.surface.s2.pt2;
                    Model.objM[oIdx].primData.normVector.n2.pt2 = Model.objM[oIdx].primData.surface.s2.pt2;
                    Model.objM[oIdx].primData.normVector.n2.pt2.z -= 1.0;

                    Model.objM[oIdx].primData.normVector.n3.pt1 = Model.objM[oIdx].primData.surface.s3.pt2;
                    Model.objM[oIdx].primData.normVector.n3.pt2 = Model.objM[oIdx].primData.surface.s3.pt2;
                    Model.objM[oIdx].primData.normVector.n3.pt2.x -= 1.0;

                    Model.objM[oIdx].primData.normVector.n4.pt1 = Model.objM[oIdx].primData.surface.s4.pt2;
                    Model.objM[oIdx].primData.normVector.n4.pt2 = Model.objM[oIdx].primData.surface.s4.pt2;
                    Model.objM[oIdx].primData.normVector.n4.pt2.x += 1.0;

                    Model.objM[oIdx].primData.normVector.n5.pt1 = Model.objM[oIdx].primData.surface.s5.pt2;
                    Model.objM[oIdx].primData.normVector.n5.pt2 = Model.objM[oIdx].primData.surface.s5.pt2;
                    Model.objM[oIdx].primData.normVector.n5.pt2.y += 1.0;

                    Model.objM[oIdx].primData.normVector.n6.pt1 = Model.objM[oIdx].primData.surface.s6.pt2;
                    Model.objM[oIdx].primData.normVector.n6.pt2 = Model.objM[oIdx].primData.surface.s6.pt2;
                    Model.objM[oIdx].primData.normVector.n6.pt2.y -= 1.0;

                    break;

                case primitiveType.SPHERE:     // SPHERE
                    break;
            }
        }


    //===========================================
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container when present, then the form's own
            // resources through the base class.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    //===========================================
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.radio_rad = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.radio_Grad = new System.Windows.Forms.RadioButton();
            this.cbo_primitiveType = new System.Windows.Forms.ComboBox();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_phi = new System.Windows.Forms.Label();
            this.txt_ri = new System.Windows.Forms.Label();
            this.txt_R = new System.Windows.Forms.Label();
            this.txt_objSize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fld_dx = new System.Windows.Forms.TextBox();
            this.fld_phi = new System.Windows.Forms.TextBox();
            this.fld_dy = new System.Windows.Forms.TextBox();
            this.fld_ri = new System.Windows.Forms.TextBox();
            this.fld_dz = new System.Windows.Forms.TextBox();
            this.fld_R = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(435, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "use unit system :";
            //
            // radio_rad
            //
            this.radio_rad.AutoSize = true;
            this.radio_rad.Location = new System.Drawing.Point(597, 45);
            this.radio_rad.Name = "radio_rad";
            this.radio_rad.Size = new System.Drawing.Size(52, 17);
            this.radio_rad.TabIndex = 56;
            this.radio_rad.Text = "rad [-]";
            this.radio_rad.UseVisualStyleBackColor = true;
            this.radio_rad.Click += new System.EventHandler(this.radio_rad_Click);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(435, 49);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 13);
            this.label12.TabIndex = 54;
            this.label12.Text = "use angle units:";
            //
            // radio_Grad
            //
            this.radio_Grad.AutoSize = true;
            this.radio_Grad.Checked = true;
            this.radio_Grad.Location = new System.Drawing.Point(528, 45);
            this.radio_Grad.Name = "radio_Grad";
            this.radio_Grad.Size = new System.Drawing.Size(61, 17);
            this.radio_Grad.TabIndex = 55;
            this.radio_Grad.TabStop = true;
            this.radio_Grad.Text = "Grad [°]";
            this.radio_Grad.UseVisualStyleBackColor = true;
            this.radio_Grad.Click += new System.EventHandler(this.radio_Grad_Click);
            //
            // cbo_primitiveType
            //
            this.cbo_primitiveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_primitiveType.FormattingEnabled = true;
            this.cbo_primitiveType.Items.AddRange(new object[] {
            "(select a primitive type)",
            "Sphere",
            "Cylinder",
            "Cuboid",
            "Cone",
            "Frustum",
            "Torus",
            "Torus Segment",
            "Tube",
            "Tube Segment"});
            this.cbo_primitiveType.Location = new System.Drawing.Point(114, 16);
            this.cbo_primitiveType.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.cbo_primitiveType.Name = "cbo_primitiveType";
            this.cbo_primitiveType.Size = new System.Drawing.Size(300, 21);
            this.cbo_primitiveType.TabIndex = 49;
            this.cbo_primitiveType.SelectedIndexChanged += new System.EventHandler(this.cbo_primitiveType_SelectedIndexChanged);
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
            this.cbo_UnitSystem.Location = new System.Drawing.Point(524, 16);
            this.cbo_UnitSystem.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(282, 21);
            this.cbo_UnitSystem.TabIndex = 46;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            //
            // btn_cancel
            //
            this.btn_cancel.Location = new System.Drawing.Point(620, 243);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 24);
            this.btn_cancel.TabIndex = 52;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            //
            // btn_ok
            //
            this.btn_ok.Location = new System.Drawing.Point(716, 243);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 24);
            this.btn_ok.TabIndex = 51;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(751, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 13);
            this.label16.TabIndex = 45;
            this.label16.Text = "dz";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(656, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.TabIndex = 44;
            this.label15.Text = "dy";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(559, 88);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "dx";
            //
            // txt_phi
            //
            this.txt_phi.AutoSize = true;
            this.txt_phi.Location = new System.Drawing.Point(620, 201);
            this.txt_phi.Name = "txt_phi";
            this.txt_phi.Size = new System.Drawing.Size(28, 13);
            this.txt_phi.TabIndex = 41;
            this.txt_phi.Text = "[rad]";
            //
            // txt_ri
            //
            this.txt_ri.AutoSize = true;
            this.txt_ri.Location = new System.Drawing.Point(620, 175);
            this.txt_ri.Name = "txt_ri";
            this.txt_ri.Size = new System.Drawing.Size(21, 13);
            this.txt_ri.TabIndex = 40;
            this.txt_ri.Text = "[m]";
            //
            // txt_R
            //
            this.txt_R.AutoSize = true;
            this.txt_R.Location = new System.Drawing.Point(620, 149);
            this.txt_R.Name = "txt_R";
            this.txt_R.Size = new System.Drawing.Size(21, 13);
            this.txt_R.TabIndex = 39;
            this.txt_R.Text = "[m]";
            //
            // txt_objSize
            //
            this.txt_objSize.AutoSize = true;
            this.txt_objSize.Location = new System.Drawing.Point(812, 108);
            this.txt_objSize.Name = "txt_objSize";
            this.txt_objSize.Size = new System.Drawing.Size(21, 13);
            this.txt_objSize.TabIndex = 38;
            this.txt_objSize.Text = "[m]";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(435, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "object size";
            //
            // fld_dx
            //
            this.fld_dx.Location = new System.Drawing.Point(524, 105);
            this.fld_dx.Name = "fld_dx";
            this.fld_dx.Size = new System.Drawing.Size(90, 20);
            this.fld_dx.TabIndex = 26;
            this.fld_dx.Leave += new System.EventHandler(this.fld_dx_Leave);
            //
            // fld_phi
            //
            this.fld_phi.Location = new System.Drawing.Point(524, 198);
            this.fld_phi.Name = "fld_phi";
            this.fld_phi.Size = new System.Drawing.Size(90, 20);
            this.fld_phi.TabIndex = 36;
            this.fld_phi.Leave += new System.EventHandler(this.fld_phi_Leave);
            //
            // fld_dy
            //
            this.fld_dy.Location = new System.Drawing.Point(620, 105);
            this.fld_dy.Name = "fld_dy";
            this.fld_dy.Size = new System.Drawing.Size(90, 20);
            this.fld_dy.TabIndex = 27;
            this.fld_dy.Leave += new System.EventHandler(this.fld_dy_Leave);
            //
            // fld_ri
            //
            this.fld_ri.Location = new System.Drawing.Point(524, 172);
            this.fld_ri.Name = "fld_ri";
            this.fld_ri.Size = new System.Drawing.Size(90, 20);
            this.fld_ri.TabIndex = 35;
            this.fld_ri.Leave += new System.EventHandler(this.fld_ri_Leave);
            //
            // fld_dz
            //
            this.fld_dz.Location = new System.Drawing.Point(716, 105);
            this.fld_dz.Name = "fld_dz";
            this.fld_dz.Size = new System.Drawing.Size(90, 20);
            this.fld_dz.TabIndex = 28;
            this.fld_dz.Leave += new System.EventHandler(this.fld_dz_Leave);
            //
            // fld_R
            //
            this.fld_R.Location = new System.Drawing.Point(524, 146);
            this.fld_R.Name = "fld_R";
            this.fld_R.Size = new System.Drawing.Size(90, 20);
            this.fld_R.TabIndex = 34;
            this.fld_R.Leave += new System.EventHandler(this.fld_R_Leave);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(435, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Radius R";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(435, 173);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Radius r";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(435, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "angle phi";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Primitive Type :";
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new System.Drawing.Point(14, 56);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 200);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            //
            // CreatePrimitive_NullPos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 283);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.radio_rad);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txt_phi);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_ri);
            this.Controls.Add(this.radio_Grad);
            this.Controls.Add(this.txt_R);
            this.Controls.Add(this.cbo_primitiveType);
            this.Controls.Add(this.txt_objSize);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbo_UnitSystem);
            this.Controls.Add(this.fld_dx);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.fld_phi);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.fld_dy);
            this.Controls.Add(this.fld_ri);
            this.Controls.Add(this.fld_dz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fld_R);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreatePrimitive_NullPos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create a Primitive in its Null-Position";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CreatePrimitive_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CreatePrimitive_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
