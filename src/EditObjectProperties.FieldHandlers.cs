/*
 * Event handlers for the object-properties dialog that read edited values from the form's controls
 * into record 0 of Model.objM, which acts as the edit buffer, and write derived values back to the
 * controls. Numeric entries are parsed with double.TryParse, converted from the dialog's unit
 * system into the calculation system by SystemFactor.SysFactor, and stored. Many handlers then
 * call setupAllVariables to redisplay every field. The flag setupAllVar_active blocks many field
 * handlers, SetMaterialData and the inertia step of CalcData_Object while it is set. On OK,
 * volume, mass and inertia are recomputed and the buffer is copied into record microbeNr, and only
 * then is the form closed and all views redrawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
    public partial class EditObjectProperties : Form {
        /// <summary>
        /// Opens the color dialog and, only on OK, stores the chosen R, G and B bytes in record 0
        /// and sets the color combo to index 1. The stored colorName joins the three components
        /// with the color's Name: red 255, green 0, blue 0 gives "RGB = (255,0,0), " followed by
        /// that Name. The same text is shown in fld_colorName.
        /// </summary>
        private void btnGetColor_Click(object sender, EventArgs e) {
            if (this.colorDialog1.ShowDialog() != DialogResult.OK) return;
            cbo_Color.SelectedIndex = 1;
            Color aColor = this.colorDialog1.Color;
            Model.objM[0].cRed = aColor.R;
            Model.objM[0].cGreen = aColor.G;
            Model.objM[0].cBlue = aColor.B;
            Model.objM[0].colorName = "RGB = (" + aColor.R.ToString() + "," + aColor.G.ToString() + ","
                             + aColor.B.ToString() + "), " + aColor.Name;
            fld_colorName.Text = Model.objM[0].colorName;
        }

        /// <summary>
        /// Closes without calling Transfer_toMicrobe_Edit, so this handler does not copy buffer
        /// record 0 into record microbeNr.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        // ************************************************
        private void btnOK_Click(object sender, EventArgs e) {
            // update_fld_sizeZ_information runs before CalcData_Object, so the recomputed volume
            // and mass see whatever it changes. The recomputation in turn precedes the copy, so
            // the target record receives the derived values.
            this.update_fld_sizeZ_information();
            CalcData_Object(0);

            // nur neue Objektdaten!!!
            Transfer_toMicrobe_Edit(microbeNr);

            this.Close();
            // UpdateAllViews runs after the copy into record microbeNr, so the views redraw from
            // the updated record.
            Model.UpdateAllViews();
        }

        /// <summary>
        /// simMember is set from the fixed-in-space radio just before the copy, so the copied
        /// record reflects the radio even if its CheckedChanged handlers did not fire. Then buffer
        /// record 0 is copied into the given index.
        /// </summary>
        private void Transfer_toMicrobe_Edit(int microbeNr) {
            Model.objM[0].simMember = !(radio_FixedInSpace.Checked);
            Model.objM[0].copyToIndex_noNewData(microbeNr);
        }

        /// <summary>
        /// Loads record microbeNr into buffer record 0, the reverse of Transfer_toMicrobe_Edit. The
        /// height correction below runs after the copy, so the copy does not overwrite it.
        /// </summary>
        private void Transfer_toZeroRecord() {
            // die editierten Daten werden am Ende in den Microbe[0] eingetragen
            Model.objM[microbeNr].copyToIndex_noNewData(0);

            // For the bodies defined by their two end points the height is recomputed from them,
            // e.g. topPt.z 5 and basisPt.z 2 give 3; a cuboid or prism keeps its own size.z.
            primitiveType t = Model.objM[0].primType;
            if (t == primitiveType.CYLINDER || t == primitiveType.CYLINDER_BEVELLED || t == primitiveType.CONE
                || t == primitiveType.FRUSTUM || t == primitiveType.TUBE || t == primitiveType.TUBE_SEGMENT)
                Model.objM[0].primData.size.z = Model.objM[0].primData.topPt.z - Model.objM[0].primData.basisPt.z;
        }


        /// <summary>
        /// Parses the density, converts it with quantity code 13 and sets the mass from it and the
        /// stored volume. Unparseable text leaves ro unchanged, but the mass and material are still
        /// updated. Entering a density forces the material combo to index 0, and SetMaterialData
        /// has no case for 0, so the typed ro survives. CalcData_Object then recomputes V and M
        /// from the geometry, and setupAllVariables redisplays all fields.
        /// </summary>
        private void fld_Density_Leave(object sender, EventArgs e) {
            double ro;
            if (double.TryParse(fld_Density.Text, out ro)) {
                Model.objM[0].ro = ro * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 13);
            }

            Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V;
            this.cbo_Material.SelectedIndex = 0;
            Model.objM[0].matRefNr = this.cbo_Material.SelectedIndex;
            SetMaterialData(Model.objM[0].matRefNr);

            CalcData_Object(0);
            setupAllVariables();
        }

        /// <summary>
        /// Mirror of fld_Density_Leave. The parsed mass, converted with code 14, sets ro = M / V,
        /// e.g. M 78 and V 10 give ro 7.8. With a V of zero, the double division yields infinity or
        /// NaN instead of throwing. CalcData_Object afterwards sets M = ro * V again, so M and ro
        /// match the freshly computed volume.
        /// </summary>
        private void fld_Mass_Leave(object sender, EventArgs e) {
            double M;
            if (double.TryParse(fld_Mass.Text, out M)) {
                Model.objM[0].M = M * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 14);
            }
            Model.objM[0].ro = Model.objM[0].M / Model.objM[0].V;
            this.cbo_Material.SelectedIndex = 0;
            Model.objM[0].matRefNr = this.cbo_Material.SelectedIndex;
            SetMaterialData(Model.objM[0].matRefNr);

            CalcData_Object(0);
            setupAllVariables();
        }

        /// <summary>
        /// Runs on every keystroke. The value is only taken while the form is not being filled and
        /// check_AutoMOF is unchecked. Partial or invalid text is ignored, so the last parsed value
        /// stays stored. No refresh is done here, so typing is not interrupted by fields being
        /// rewritten.
        /// </summary>
        private void fld_ttm_x_TextChanged(object sender, EventArgs e) {
            double TM_x;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                // Programmsteuerung: Feld darf auf keinen Fall gesperrt werden 
                if (!this.check_AutoMOF.Checked) {
                    if (double.TryParse(fld_ttm_x.Text, out TM_x)) {
                        Model.objM[0].tta.x = TM_x * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 12);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as fld_ttm_x_TextChanged, for the y component, with conversion code 12.
        /// </summary>
        private void fld_ttm_y_TextChanged(object sender, EventArgs e) {
            double TM_y;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                // Programmsteuerung: Feld darf auf keinen Fall gesperrt werden
                if (!this.check_AutoMOF.Checked) {
                    if (double.TryParse(fld_ttm_y.Text, out TM_y)) {
                        Model.objM[0].tta.y = TM_y * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 12);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as fld_ttm_x_TextChanged, for the z component, with conversion code 12.
        /// </summary>
        private void fld_ttm_z_TextChanged(object sender, EventArgs e) {
            double TM_z;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                // Programmsteuerung: Feld darf auf keinen Fall gesperrt werden
                if (!this.check_AutoMOF.Checked) {
                    if (double.TryParse(fld_ttm_z.Text, out TM_z)) {
                        Model.objM[0].tta.z = TM_z * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 12);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the converted x force (code 0) and recomputes f_extern_abs from all three
        /// components, e.g. (3, 4, 0) gives 5. The form is redisplayed only when the text parsed.
        /// </summary>
        private void fld_extForce_x_Leave(object sender, EventArgs e) {
            double fx;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extForce_x.Text, out fx)) {
                    Model.objM[0].f_extern.x = fx * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
                    Model.objM[0].f_extern_abs = Math.Sqrt(Model.objM[0].f_extern.x * Model.objM[0].f_extern.x
                                               + Model.objM[0].f_extern.y * Model.objM[0].f_extern.y
                                               + Model.objM[0].f_extern.z * Model.objM[0].f_extern.z);
                    this.setupAllVariables();
                }
            }
        }

        /// <summary>
        /// Unlike the x handler, setupAllVariables is called outside the guard. It therefore also
        /// runs when the text does not parse, which shows the stored value again, and while
        /// setupAllVar_active is set.
        /// </summary>
        private void fld_extForce_y_Leave(object sender, EventArgs e) {
            double fy;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extForce_y.Text, out fy)) {
                    Model.objM[0].f_extern.y = fy * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
                    Model.objM[0].f_extern_abs = Math.Sqrt(Model.objM[0].f_extern.x * Model.objM[0].f_extern.x
                                               + Model.objM[0].f_extern.y * Model.objM[0].f_extern.y
                                               + Model.objM[0].f_extern.z * Model.objM[0].f_extern.z);
                }
            }
            this.setupAllVariables();
        }

        /// <summary>
        /// Same as fld_extForce_y_Leave, for the z component, including the refresh outside the
        /// guard.
        /// </summary>
        private void fld_extForce_z_Leave(object sender, EventArgs e) {
            double fz;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extForce_z.Text, out fz)) {
                    Model.objM[0].f_extern.z = fz * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
                    Model.objM[0].f_extern_abs = Math.Sqrt(Model.objM[0].f_extern.x * Model.objM[0].f_extern.x
                                               + Model.objM[0].f_extern.y * Model.objM[0].f_extern.y
                                               + Model.objM[0].f_extern.z * Model.objM[0].f_extern.z);
                }
            }
            this.setupAllVariables();
        }


        /// <summary>
        /// Moment counterpart of fld_extForce_x_Leave: conversion code 4, with dm_extern_abs from
        /// all three components, e.g. (1, 2, 2) gives 3. The refresh runs only after a successful
        /// parse.
        /// </summary>
        private void fld_extMOF_x_Leave(object sender, EventArgs e) {
            double mx;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extMOF_x.Text, out mx)) {
                    Model.objM[0].dm_extern.x = mx * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 4);
                    Model.objM[0].dm_extern_abs = Math.Sqrt(Model.objM[0].dm_extern.x * Model.objM[0].dm_extern.x
                                               + Model.objM[0].dm_extern.y * Model.objM[0].dm_extern.y
                                               + Model.objM[0].dm_extern.z * Model.objM[0].dm_extern.z);
                    this.setupAllVariables();
                }
            }
        }

        /// <summary>
        /// Same as fld_extMOF_x_Leave, for the y component.
        /// </summary>
        private void fld_extMOF_y_Leave(object sender, EventArgs e) {
            double my;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extMOF_y.Text, out my)) {
                    Model.objM[0].dm_extern.y = my * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 4);
                    Model.objM[0].dm_extern_abs = Math.Sqrt(Model.objM[0].dm_extern.x * Model.objM[0].dm_extern.x
                                               + Model.objM[0].dm_extern.y * Model.objM[0].dm_extern.y
                                               + Model.objM[0].dm_extern.z * Model.objM[0].dm_extern.z);
                    this.setupAllVariables();
                }
            }
        }

        /// <summary>
        /// Same as fld_extMOF_x_Leave, for the z component.
        /// </summary>
        private void fld_extMOF_z_Leave(object sender, EventArgs e) {
            double mz;
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_extMOF_z.Text, out mz)) {
                    Model.objM[0].dm_extern.z = mz * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 4);
                    Model.objM[0].dm_extern_abs = Math.Sqrt(Model.objM[0].dm_extern.x * Model.objM[0].dm_extern.x
                                               + Model.objM[0].dm_extern.y * Model.objM[0].dm_extern.y
                                               + Model.objM[0].dm_extern.z * Model.objM[0].dm_extern.z);
                    this.setupAllVariables();
                }
            }
        }

        /// <summary>
        /// Velocity components use conversion code 2. The refresh runs even on unparseable text, so
        /// the field shows the stored value again.
        /// </summary>
        private void fld_velocity_x_Leave(object sender, EventArgs e) {
            double u_x;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_velocity_x.Text, out u_x)) {
                    Model.objM[0].u.x = u_x * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 2);
                }
                this.setupAllVariables();
            }
        }
        /// <summary>
        /// Same as fld_velocity_x_Leave, for the y component.
        /// </summary>
        private void fld_velocity_y_Leave(object sender, EventArgs e) {
            double u_y;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_velocity_y.Text, out u_y)) {
                    Model.objM[0].u.y = u_y * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 2);
                }
                this.setupAllVariables();
            }
        }

        /// <summary>
        /// Same as fld_velocity_x_Leave, for the z component.
        /// </summary>
        private void fld_velocity_z_Leave(object sender, EventArgs e) {
            double u_z;
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                if (double.TryParse(fld_velocity_z.Text, out u_z)) {
                    Model.objM[0].u.z = u_z * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 2);
                }
                this.setupAllVariables();
            }
        }

        /// <summary>
        /// Not guarded by setupAllVar_active. After the converted x rate (code 6) is stored,
        /// omg_abs becomes the vector's length from the origin, computed by VectorLength against a
        /// zero vector. It is shown in fld_omega_abs converted back with SysFactor's first two
        /// arguments swapped, i.e. from calculation units to dialog units. Only that field is
        /// rewritten; there is no full refresh.
        /// </summary>
        private void fld_omega_x_Leave(object sender, EventArgs e) {
            double omg_x;
            if (double.TryParse(fld_omega_x.Text, out omg_x)) {
                Model.objM[0].omg.x = omg_x * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroVector = new ext3D {
                    x = 0d,
                    y = 0d,
                    z = 0d,
                    inUse = true
                };
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroVector);
                double omg_abs = Model.objM[0].omg_abs;
                double fact_System = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 6);
                double result = omg_abs * fact_System;
                this.fld_omega_abs.Text = result.ToString();
            }
        }
        /// <summary>
        /// Same as fld_omega_x_Leave, for the y component.
        /// </summary>
        private void fld_omega_y_Leave(object sender, EventArgs e) {
            double omg_y;
            if (double.TryParse(fld_omega_y.Text, out omg_y)) {
                Model.objM[0].omg.y = omg_y * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroVector = new ext3D {
                    x = 0d,
                    y = 0d,
                    z = 0d,
                    inUse = true
                };
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroVector);
                double omg_abs = Model.objM[0].omg_abs;
                double fact_System = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 6);
                double result = omg_abs * fact_System;
                this.fld_omega_abs.Text = result.ToString();
            }
        }

        /// <summary>
        /// Same as fld_omega_x_Leave, for the z component.
        /// </summary>
        private void fld_omega_z_Leave(object sender, EventArgs e) {
            double omg_z;
            if (double.TryParse(fld_omega_z.Text, out omg_z)) {
                Model.objM[0].omg.z = omg_z * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroVector = new ext3D {
                    x = 0d,
                    y = 0d,
                    z = 0d,
                    inUse = true
                };
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroVector);
                double omg_abs = Model.objM[0].omg_abs;
                double fact_System = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 6);
                double result = omg_abs * fact_System;
                this.fld_omega_abs.Text = result.ToString();
            }
        }

        /// <summary>
        /// The constant is stored as typed, with no unit factor. The refresh puts the stored value
        /// back if the text did not parse.
        /// </summary>
        private void fld_iActConst_Linear_Leave(object sender, EventArgs e) {
            if (!this.setupAllVar_active) {
                // wird nur beim aktiven Schreiben mit der Maus aufgerufen
                double iActLin;
                if (double.TryParse(fld_iActConst_Linear.Text, out iActLin)) {
                    Model.objM[0].c_iActLinear = iActLin;
                }
                setupAllVariables();
            }
        }


        /// <summary>
        /// Same as fld_iActConst_Linear_Leave, for the quadratic constant, also stored without a
        /// unit factor.
        /// </summary>
        private void fld_iActConst_Quad_Leave(object sender, EventArgs e) {
            if (!this.setupAllVar_active) {
                double iActQuad;
                if (double.TryParse(fld_iActConst_Quad.Text, out iActQuad)) {
                    Model.objM[0].c_iActQuad = iActQuad;
                }
                setupAllVariables();
            }
        }

        /// <summary>
        /// The elastic percentage K sets iActAbsorbFactor = 0.01 * (100 - K). Values outside 0..100
        /// or unparseable text leave the factor unchanged. Both percentage fields are then
        /// rewritten from the stored factor, so a rejected entry reverts. The plastic percentage
        /// picks the interaction method by exact match: 0, 10, 25, 50, 75, 90 and 100 map to
        /// indices 1 to 7, and anything else maps to 0. Example: elastic 25 gives factor 0.75,
        /// plastic 75 and index 5; elastic 30 gives plastic 70 and index 0.
        /// </summary>
        private void fld_Elastic_Leave(object sender, EventArgs e) {

            double K_elast;
            if (double.TryParse(fld_Elastic.Text, out K_elast)) {
                if (K_elast >= 0d && K_elast <= 100d) {
                    Model.objM[0].iActAbsorbFactor = 0.01d * (100d - K_elast);
                }
            }
            double K_elast1 = 100d * (1d - Model.objM[0].iActAbsorbFactor);
            double K_plast = 100d * Model.objM[0].iActAbsorbFactor;
            fld_Elastic.Text = K_elast1.ToString();
            fld_Plastic.Text = K_plast.ToString();

            bool iActselected = false;
            if (K_plast == 100.0) {
                cbo_iActMethod.SelectedIndex = 7;
                Model.objM[0].iActMethod = 7;
                iActselected = true;
            }
            if (K_plast == 90.0) {
                cbo_iActMethod.SelectedIndex = 6;
                Model.objM[0].iActMethod = 6;
                iActselected = true;
            }
            if (K_plast == 75.0) {
                cbo_iActMethod.SelectedIndex = 5;
                Model.objM[0].iActMethod = 5;
                iActselected = true;
            }
            if (K_plast == 50.0) {
                cbo_iActMethod.SelectedIndex = 4;
                Model.objM[0].iActMethod = 4;
                iActselected = true;
            }
            if (K_plast == 25.0) {
                cbo_iActMethod.SelectedIndex = 3;
                Model.objM[0].iActMethod = 3;
                iActselected = true;
            }
            if (K_plast == 10.0) {
                cbo_iActMethod.SelectedIndex = 2;
                Model.objM[0].iActMethod = 2;
                iActselected = true;
            }
            if (K_plast == 0.0) {
                cbo_iActMethod.SelectedIndex = 1;
                Model.objM[0].iActMethod = 1;
                iActselected = true;
            }
            if (!iActselected) {
                this.cbo_iActMethod.SelectedIndex = 0;
                Model.objM[0].iActMethod = 0;
            }
        }

        /// <summary>
        /// Plastic counterpart: the factor is 0.01 * K directly, e.g. 25 gives 0.25 and elastic 75,
        /// selecting index 3. The method is reset to 0 before the exact-match tests, which use the
        /// same mapping as fld_Elastic_Leave.
        /// </summary>
        private void fld_Plastic_Leave(object sender, EventArgs e) {

            double K_plast;
            if (double.TryParse(fld_Plastic.Text, out K_plast)) {
                if (K_plast >= 0d && K_plast <= 100d) {
                    Model.objM[0].iActAbsorbFactor = 0.01d * K_plast;
                }
            }
            double K_elast = 100d * (1d - Model.objM[0].iActAbsorbFactor);
            K_plast = 100d * Model.objM[0].iActAbsorbFactor;
            fld_Elastic.Text = K_elast.ToString();
            fld_Plastic.Text = K_plast.ToString();

            this.cbo_iActMethod.SelectedIndex = 0;
            Model.objM[0].iActMethod = 0;
            bool iActselected = false;
            if (K_plast == 100.0) {
                cbo_iActMethod.SelectedIndex = 7;
                Model.objM[0].iActMethod = 7;
                iActselected = true;
            }
            if (K_plast == 90.0) {
                cbo_iActMethod.SelectedIndex = 6;
                Model.objM[0].iActMethod = 6;
                iActselected = true;
            }
            if (K_plast == 75.0) {
                cbo_iActMethod.SelectedIndex = 5;
                Model.objM[0].iActMethod = 5;
                iActselected = true;
            }
            if (K_plast == 50.0) {
                cbo_iActMethod.SelectedIndex = 4;
                Model.objM[0].iActMethod = 4;
                iActselected = true;
            }
            if (K_plast == 25.0) {
                cbo_iActMethod.SelectedIndex = 3;
                Model.objM[0].iActMethod = 3;
                iActselected = true;
            }
            if (K_plast == 10.0) {
                cbo_iActMethod.SelectedIndex = 2;
                Model.objM[0].iActMethod = 2;
                iActselected = true;
            }
            if (K_plast == 0.0) {
                cbo_iActMethod.SelectedIndex = 1;
                Model.objM[0].iActMethod = 1;
                iActselected = true;
            }
            if (!iActselected) {
                this.cbo_iActMethod.SelectedIndex = 0;
                Model.objM[0].iActMethod = 0;
            }
        }


        /// <summary>
        /// The name is copied verbatim, including empty text.
        /// </summary>
        private void fld_Name_Leave(object sender, EventArgs e) {
            Model.objM[0].name = fld_Name.Text;
        }


        /// <summary>
        /// Fills ro and Emodul of record 0 from a fixed table keyed by the material combo index.
        /// Index 0, or any value without a case, changes nothing; this is what keeps a typed
        /// density after fld_Density_Leave and fld_Mass_Leave force index 0. Cases 12, 18 and 19
        /// set only ro and keep the previous Emodul. Nothing is set while setupAllVar_active is on.
        /// </summary>
        private void SetMaterialData(int refNr) {
            if (!this.setupAllVar_active) {
                switch (refNr) {
                case 1:
                    // Stahl
                    Model.objM[0].ro = 7.8d;
                    Model.objM[0].Emodul = 2.1d;
                    break;
                case 2:
                    // Alu
                    Model.objM[0].ro = 2.7d;
                    Model.objM[0].Emodul = 0.7d;
                    break;
                case 3:
                    // Messing
                    Model.objM[0].ro = 4.5d;
                    Model.objM[0].Emodul = 1.052d;
                    break;
                case 4:
                    // Zinn
                    Model.objM[0].ro = 8.3d;
                    Model.objM[0].Emodul = 1.04d;
                    break;
                case 5:
                    // Kupfer
                    Model.objM[0].ro = 8.8d;
                    Model.objM[0].Emodul = 1.16d;
                    break;
                case 6:
                    // Nickel
                    Model.objM[0].ro = 8.9d;
                    Model.objM[0].Emodul = 1.0d;
                    break;
                case 7:
                    // Blei
                    Model.objM[0].ro = 11.34d;
                    Model.objM[0].Emodul = 0.16d;
                    break;
                case 8:
                    // Zink
                    Model.objM[0].ro = 7.29d;
                    Model.objM[0].Emodul = 0.55d;
                    break;
                case 9:
                    // Zamak
                    Model.objM[0].ro = 7.14d;
                    Model.objM[0].Emodul = 0.94d;
                    break;
                case 10:
                    // Bronze
                    Model.objM[0].ro = 8.86d;
                    Model.objM[0].Emodul = 1.97d;
                    break;
                case 11:
                    // Magnesium
                    Model.objM[0].ro = 1.74d;
                    Model.objM[0].Emodul = 0.4515d;
                    break;
                case 12:
                    // Cobalt
                    Model.objM[0].ro = 8.9d;
                    break;
                case 13:
                    // PP
                    Model.objM[0].ro = 1.06d;
                    Model.objM[0].Emodul = 0.03d;
                    break;
                case 14:
                    // PTFE
                    Model.objM[0].ro = 2.15d;
                    Model.objM[0].Emodul = 0.006d;
                    break;
                case 15:
                    // PE
                    Model.objM[0].ro = 1.05d;
                    Model.objM[0].Emodul = 0.033d;
                    break;
                case 16:
                    // PS
                    Model.objM[0].ro = 1.75d;
                    Model.objM[0].Emodul = 0.11d;
                    break;
                case 17:
                    // PMMA
                    Model.objM[0].ro = 1.7d;
                    Model.objM[0].Emodul = 0.125d;
                    break;
                case 18:
                    // PVC
                    Model.objM[0].ro = 0.7d;
                    break;
                case 19:
                    // Granit
                    Model.objM[0].ro = 2.4d;
                    break;
                case 20:
                    // Glas
                    Model.objM[0].ro = 2.5d;
                    Model.objM[0].Emodul = 0.6d;
                    break;
                case 21:
                    // Quarz
                    Model.objM[0].ro = 3.15;
                    Model.objM[0].Emodul = 4.0d;
                    break;
                } // end of switch
            }

        }

        /// <summary>
        /// Sets V from the geometry volume and M = ro * V for record oNr, e.g. ro 7.8 and V 10 give
        /// M 78. The volume is read via getObjVolume(0) and the inertia step uses record 0, and
        /// every call in this file passes 0. setMomentOfInertia runs only outside form filling and
        /// only when tta_AutoCalc is set; otherwise the tta values typed into the ttm fields
        /// remain.
        /// </summary>
        public void CalcData_Object(int oNr) {
            double objVolLoc = Model.fctGeneral.getObjVolume(0);

            Model.objM[oNr].V = objVolLoc;
            Model.objM[oNr].M = Model.objM[oNr].ro * objVolLoc;

            if (!this.setupAllVar_active) {
                if (Model.objM[0].tta_AutoCalc)
                    // Trägheitsmoment in Objektform berechnen
                    Model.objM[0].setMomentOfInertia();
            }
        }

        /// <summary>
        /// Mirrors the checkbox into visible. Any state other than Checked, including
        /// Indeterminate, counts as hidden.
        /// </summary>
        private void check_Visibilty_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_Visibilty.CheckState == CheckState.Checked)) {
                Model.objM[0].visible = true;
            }
            else {
                Model.objM[0].visible = false;
            }
        }


        /// <summary>
        /// Mirrors the box into wireframe. It is also reached when check_Transparent_CheckedChanged
        /// unchecks the box.
        /// </summary>
        private void check_Wireframe_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_Wireframe.Checked)) {
                Model.objM[0].wireframe = true;
            }
            else {
                Model.objM[0].wireframe = false;
            }
        }

        /// <summary>
        /// Checking selects transparent display and unchecks wireframe, which fires
        /// check_Wireframe_CheckedChanged and clears the wireframe flag. Unchecking selects solid
        /// mode and zeroes cTrans and its field. Setting Text in code does not fire
        /// fld_Transparent_Leave.
        /// </summary>
        private void check_Transparent_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_Transparent.Checked)) {
                Model.objM[0].displayMode = (int)ModeDisp.MODE_DSP_TRANSPARENT;
                this.check_Wireframe.CheckState = CheckState.Unchecked;
            }
            else {
                Model.objM[0].displayMode = (int)ModeDisp.MODE_DSP_SOLID;
                Model.objM[0].cTrans = 0;
                this.fld_Transparent.Text = "0";
            }
        }

        /// <summary>
        /// The percentage is clamped to 0..100. A failed parse leaves iTr at 0 (TryParse's out
        /// value), so bad text means no transparency. For example, 150 gives 100 and checks the
        /// box, while -5 gives 0 and unchecks it. A change of box state fires
        /// check_Transparent_CheckedChanged, which sets the display mode; unchecking there also
        /// writes 0 to cTrans, matching iTr. The refresh then shows the clamped value.
        /// </summary>
        private void fld_Transparent_Leave(object sender, EventArgs e) {
            if (!this.setupAllVar_active) {
                int iTr;
                if (int.TryParse(fld_Transparent.Text, out iTr)) {
                    if (iTr < 0) iTr = 0;
                }
                if (iTr > 100) iTr = 100;
                Model.objM[0].cTrans = iTr;

                if (iTr > 0d) {
                    this.check_Transparent.CheckState = CheckState.Checked;
                }
                else {
                    this.check_Transparent.CheckState = CheckState.Unchecked;
                }
                this.setupAllVariables();
            }
        }

        /// <summary>
        /// Only the button that becomes checked writes simMember. The one being unchecked also
        /// fires but does nothing, so the flag is written once per switch.
        /// </summary>
        private void radio_simMember_CheckedChanged(object sender, EventArgs e) {
            if (this.radio_simMember.Checked == true) {
                Model.objM[0].simMember = true;
            }
        }

        private void radio_FixedInSpace_CheckedChanged(object sender, EventArgs e) {
            if (this.radio_FixedInSpace.Checked == true) {
                Model.objM[0].simMember = false;
            }
        }

        /// <summary>
        /// Calls setupAllUnits before setupAllVariables, so the values are redisplayed under the
        /// newly chosen unit setting. Skipped during form filling.
        /// </summary>
        private void radio_Grad_CheckedChanged(object sender, EventArgs e) {
            // muss im Programmablauf gesperrt werden
            if (!this.setupAllVar_active) {
                this.setupAllUnits();
                this.setupAllVariables();
            }
        }

        /// <summary>
        /// Same as radio_Grad_CheckedChanged. Both radios fire when the choice changes, and neither
        /// tests Checked, so both calls run for the button being unchecked and for the one being
        /// checked.
        /// </summary>
        private void radio_rad_CheckedChanged(object sender, EventArgs e) {
            // nur ausführen, wenn vom Radiobutton gesetzt
            if (!this.setupAllVar_active) {
                this.setupAllUnits();
                this.setupAllVariables();

            }
        }



        /// <summary>
        /// Mirrors the box into angX_locked. Indeterminate counts as unlocked.
        /// </summary>
        private void check_RotLocked_x_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_RotLocked_x.CheckState == CheckState.Checked)) {
                Model.objM[0].angX_locked = true;
            }
            else {
                Model.objM[0].angX_locked = false;
            }
        }

        /// <summary>
        /// Same as check_RotLocked_x_CheckedChanged, for angY_locked.
        /// </summary>
        private void check_RotLocked_y_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_RotLocked_y.CheckState == CheckState.Checked)) {
                Model.objM[0].angY_locked = true;
            }
            else {
                Model.objM[0].angY_locked = false;
            }
        }


        /// <summary>
        /// Same as check_RotLocked_x_CheckedChanged, for angZ_locked.
        /// </summary>
        private void check_RotLocked_z_CheckedChanged(object sender, EventArgs e) {
            if ((this.check_RotLocked_z.CheckState == CheckState.Checked)) {
                Model.objM[0].angZ_locked = true;
            }
            else {
                Model.objM[0].angZ_locked = false;
            }
        }
    }
}
