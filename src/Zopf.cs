/*
 * Generates wire elements for a braided cable along the z axis from the origin; p1 and p2 only
 * supply the cable length. CreateZopf_Wire winds single wires on a helix. CreateZopf_Litze winds
 * strands whose wires also turn around their strand center. Both compute segment end points and
 * derive axial, bending and torsion stiffness from the wire diameter. They append each segment
 * through Draht.CreateDrahtElement and stamp a per-wire group number. Finally, every object
 * created by the call gets one shared S1 group, color, interaction settings and material, and all
 * views refresh.
 */
using System;

namespace sonar
{
    class Zopf
    {
        /// <summary>
        /// Builds nWires helical wires of nElem_SL segments per pitch length SL, evenly spaced in
        /// angle. Odd-numbered wires turn one way and even-numbered ones the other, and each wire
        /// is radially offset by a sine of its angle.
        /// </summary>
        public static void CreateZopf_Wire(ext3D p1, ext3D p2, double SL, double H_diam, int nWires, int nElem_SL,
            double W_diam, double ro, double Emodul, double G, double C1, double C2, int colorIdx,
            int iActMethodIdx, int iActModeIdx, int matIndex)
        {
            bool gruppe_ok;
            int i, j;
            // Object count before creation; together with the count after, it bounds the loop that
            // applies shared settings to exactly the new objects.
            int vorherObj = Model.lastMicrobe;
            int vorherLnk = Model.lastLink;

            int nachherObj;

            double p_Drehung, p_x, p_y, p_z, p_x1, p_x2, p_Drehung_x, p_y1, p_y2, p_Drehung_y, p_z1, p_z2, p_Drehung_z, p_strahl;
            double p_dist;
            double p_winkel;
            double lae;
            double Flaeche, Sab, M_Biegung, M_Torsion, Kriechen;

            double laenge = Model.calc3D.Distance_Point_Point(p1, p2);

            // Segments per wire are segments per pitch times pitches in the length, truncated;
            // nElem_SL 12, length 50 and SL 20 give 30.
            int p_nElem = (int)(nElem_SL * laenge / SL);
            double dx, dy, dz;
            // Half of the angular step. Each segment advances 2π/nElem_SL around the axis and
            // SL/nElem_SL in z, so a wire completes one turn per SL.
            double p_dAngleCentral = Math.PI / nElem_SL;
            double p_dAngleCentral2 = 2*p_dAngleCentral; 
            p_strahl = (H_diam / 2.0);
            // Vertices sit at r/cos(half step) so that the midpoint of each chord between
            // neighbouring vertices lies exactly at radius r = H_diam/2.
            double p_strahlAxial = p_strahl / (Math.Cos(p_dAngleCentral));
            double abst_dx = SL / nElem_SL;
            double trapezSeite_H;
            // The chord between two vertices is 2·(r/cos θ)·sin θ = 2r·tan θ. p_dist combines it
            // with the z step into the straight segment length used for all stiffness values.
            trapezSeite_H = 2 * p_strahl * Math.Tan(p_dAngleCentral);
            p_dist= Math.Sqrt(trapezSeite_H * trapezSeite_H + abst_dx * abst_dx);              
           
            double p_startAngleRad;
            int fadenSign;

            for (int nr = 1; nr <= nWires; nr++)
            {
                gruppe_ok = false;
                Model.lastMicrobeGroupNr++;

                // Even spacing around the axis: nWires 4 gives start angles of 90°, 180°, 270° and
                // 360°.
                p_startAngleRad = nr * 2.0 * Math.PI / nWires;
                if ((nr % 2) == 0)
                {
                    fadenSign = +1;
                }
                else
                {
                    fadenSign = -1;
                }

                for (i = 1; i <= p_nElem; i++)
                {
                    p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral2);
                    p_x1 = p_strahlAxial * Math.Cos(p_winkel);
                    p_y1 = p_strahlAxial * Math.Sin(p_winkel);
                    p_z1 = (i - 1) * abst_dx;

                    p_winkel = (p_startAngleRad + fadenSign * (i) * p_dAngleCentral2);
                    p_x2 = p_strahlAxial * Math.Cos(p_winkel);
                    p_y2 = p_strahlAxial * Math.Sin(p_winkel);
                    p_z2 = (i) * abst_dx;
                    ext3D pt1, pt2;
                    pt1.x = p_x1;
                    pt1.y = p_y1;
                    pt1.z = p_z1;
                    pt1.inUse = true;
                    pt2.x = p_x2;
                    pt2.y = p_y2;
                    pt2.z = p_z2;
                    pt2.inUse = true;
                    double p_widerstand_fak = 0.5 * W_diam;
                    double p_nWires = 0.5 * nWires;
                    double p_fadenlaengenFak = 0.500;

                    p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral2);
                    if (fadenSign > 0)
                    {
                        // Radial offset of ±0.5·W_diam that varies with sin(nWires/2 · angle).
                        // Wires of the opposite direction use the same sine shifted by π, so at a
                        // common angle their offsets have opposite sign.
                        p_fadenlaengenFak = p_strahlAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                    }
                    else
                    {
                        p_fadenlaengenFak = p_strahlAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                    }

                    double p_widerstand = p_fadenlaengenFak / p_strahlAxial;
                    // Scaling x and y by the radius ratio moves the point radially, keeping its
                    // angle and z.
                    pt1.x *= p_widerstand;
                    pt1.y *= p_widerstand;
                    p_winkel = (p_startAngleRad + fadenSign * i * p_dAngleCentral2);
                    if (fadenSign > 0)
                    {
                        p_fadenlaengenFak = p_strahlAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                    }
                    else
                    {
                        p_fadenlaengenFak = p_strahlAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                    }
                    p_widerstand = p_fadenlaengenFak / p_strahlAxial;
                    pt2.x *= p_widerstand;
                    pt2.y *= p_widerstand;
  

                    // Beam stiffnesses over the unmodulated length p_dist: axial E·A/L, bending
                    // E·I/L with I = πd⁴/64, and torsion G·J/L with J = πd⁴/32.
                    Flaeche = W_diam * W_diam * Math.PI / 4.0;
                    Sab = Emodul * Flaeche / p_dist;

                    Kriechen = 0.1;
   
                    M_Biegung = Math.PI * (W_diam * W_diam * W_diam * W_diam) * Emodul / (64.0 * p_dist);
                    M_Torsion = Math.PI * (W_diam * W_diam * W_diam * W_diam) * G / (32.0 * p_dist);
                    // gruppe_ok is false for the first segment of each wire and true for every
                    // later one.
                    Draht.CreateDrahtElement(pt1, pt2, W_diam, ro,
                    Emodul, C1, C2, Sab, M_Biegung, M_Torsion, Kriechen, 0.0, gruppe_ok, false);
                    // The element just created is at index lastMicrobe; it gets the group number
                    // reserved for the current wire.
                    Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
                    gruppe_ok = true;
                }
            }

            nachherObj = Model.lastMicrobe;
            int nachherLnk = Model.lastLink;

            // One S1 group number is shared by every object created in this call.
            Model.lastMicrobeGroupNr_S1++;
            for (i = vorherObj + 1; i <= nachherObj; i++)
            {
                Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;

                Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                Model.objM[i].iActMethod = iActMethodIdx;
                Model.objM[i].iActMode = (interactionMode) iActModeIdx;
                Model.objM[i].matRefNr = matIndex;
            }

            Model.UpdateAllViews();
        }

        /// <summary>
        /// Builds nLitzen strands that follow the same alternating helix as CreateZopf_Wire around
        /// the cable axis. Around each strand center lie n1_L0 wires of layer 1 and n2_L0 wires of
        /// layer 2, each turning around that center as it advances in z.
        /// </summary>
        public static void CreateZopf_Litze(ext3D p1, ext3D p2, double SL, double H_diam, int nLitzen, double SL_L0,
            int SR_L0, double
            d0_L0, int n0_L0, int e0_L0,
            double d1_L0, int n1_L0, int e1_L0,
            double d2_L0, int n2_L0, int e2_L0,
            double d3_L0, int n3_L0, int e3_L0,
                  double W_diam, double ro, double Emodul, double G, double C1, double C2,
                  int colorIdx, int iActMethodIdx, int iActModeIdx, int matIndex)
        {
            bool bonding;

            int i, j, k;
            int vor = Model.lastMicrobe;
            int vorLnk = Model.lastLink;

            int nach;
            double p_x, p_y, p_x1, p_x2, p_y1, p_y2, p_z1, p_z2, p_radius;
            double p_dist, p_winkel;

            double Flaeche, Sab, M_Biegung, M_Torsion, Kriechen;

            double laenge = Model.calc3D.Distance_Point_Point(p1,p2);

            int p_nElem;
            // Angular half step for the strand centers. Each element advances 2π·(SL_L0/SL)/e1_L0
            // around the cable axis and SL_L0/e1_L0 in z, which again gives one turn per SL.
            double p_dAngleCentral1 = SL_L0 / SL * Math.PI / e1_L0;
            double p_dAngleCentral1_2 = 2.0 * p_dAngleCentral1;

            double dx, dy, dz;

            p_radius = (H_diam / 2.0);
            double p_radiusAxial = p_radius / Math.Cos(p_dAngleCentral1);

            double abst_dx = SL_L0 / e1_L0; //Höhenabstände in z
            double trapezSeite_H;
            trapezSeite_H = 2 * p_radius * Math.Tan(p_dAngleCentral1);
            // p_dist is computed once from the layer-1 step and is used for every element below,
            // layer 2 included.
            p_dist=Math.Sqrt(trapezSeite_H * trapezSeite_H + abst_dx * abst_dx); ;
          

            // With no core wires (n0_L0 is 0), the core diameter d0_L0 takes layer 1's diameter,
            // which sets the layer offsets below.
            if (n0_L0 == 0)

            {
                d0_L0 = d1_L0;
            }


            for (int nr = 1; nr <= nLitzen; nr++)
            {

                double p_startAngleRad = nr * 2.0 * Math.PI / nLitzen;
                int fadenSign;

                if ((nr % 2) == 0)
                {
                    fadenSign = 1;
                }
                else
                {
                    fadenSign = -1;
                }

                // The angle and radius are set again per wire because the layer-2 loop of the
                // previous strand left them based on e2_L0.
                for (k = 1; k <= n1_L0; k++)
                {
                    p_dAngleCentral1 = SL_L0 / SL * Math.PI / e1_L0;//Winkelabstände       
                    p_dAngleCentral1_2 = 2.0 * p_dAngleCentral1;

                    p_radius = (H_diam / 2.0);
                    p_radiusAxial = p_radius / Math.Cos(p_dAngleCentral1);

                    bonding = false;

                    Model.lastMicrobeGroupNr++;
                    // Elements per wire come from the layer's own count: e1_L0 10, length 100 and
                    // SL_L0 25 give 40.
                    p_nElem = (int)(e1_L0 * laenge / SL_L0);
                    abst_dx = SL_L0 / e1_L0;

                    // Wires of a layer start evenly spaced around the strand center: n1_L0 6 gives
                    // 0°, 60°, …, 300°.
                    double p_startAngleRad1 = ((k - 1) * 2.0 * Math.PI / n1_L0);
                    // One full turn around the strand center per e1_L0 elements, that is per SL_L0
                    // in z, scaled and signed by SR_L0.
                    double p_dAngleCentral2 = 2.0 * Math.PI / e1_L0;

                    // Distance from strand center to a layer-1 wire: core radius plus wire radius,
                    // divided by the cosine of the half step so chord midpoints land at that
                    // distance. With d0 = d1 = 1 and e1_L0 12 it is 1/cos 15° ≈ 1.035.
                    double del_dx = 0.5 * (d0_L0 + d1_L0) / (Math.Cos(0.5 * p_dAngleCentral2));


                    for (i = 1; i <= p_nElem; i++)
                    {
                        //Litzen Mitte

                        p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral1_2);
                        p_x1 = p_radiusAxial * Math.Cos(p_winkel);
                        p_y1 = p_radiusAxial * Math.Sin(p_winkel);
                        p_z1 = (i - 1) * abst_dx;

                        p_winkel = (p_startAngleRad + fadenSign * (i) * p_dAngleCentral1_2);
                        p_x2 = p_radiusAxial * Math.Cos(p_winkel);
                        p_y2 = p_radiusAxial * Math.Sin(p_winkel);
                        p_z2 = (i) * abst_dx;
                        ext3D pt1, pt2;
                        pt1.x = p_x1;
                        pt1.y = p_y1;
                        pt1.z = p_z1;
                        pt1.inUse = true;
                        pt2.x = p_x2;
                        pt2.y = p_y2;
                        pt2.z = p_z2;
                        pt2.inUse = true;
                        // Modulation amplitude for the strand center, scaled from the layer
                        // diameters and half the wire diameter, with frequency nLitzen/2.
                        double p_widerstand_fak = 1.1 * (d1_L0 + d2_L0 + 0.5 * W_diam);
                        double p_nWires = 0.5 * nLitzen;
                        double p_fadenlaengenFak;

                        p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral1_2);
                        if (fadenSign > 0)
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                        }
                        else
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                        }

                        double p_widerstand = p_fadenlaengenFak / p_radiusAxial;
                        pt1.x *= p_widerstand;
                        pt1.y *= p_widerstand;

                        p_winkel = (p_startAngleRad + fadenSign * i * p_dAngleCentral1_2);


                        if (fadenSign > 0)
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                        }
                        else
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                        }
                        p_widerstand = p_fadenlaengenFak / p_radiusAxial;
                        pt2.x *= p_widerstand;
                        pt2.y *= p_widerstand;


                        //litzen center
                        p_winkel = (p_startAngleRad1 + SR_L0 * (i - 1) * p_dAngleCentral2);

                        pt1.x = pt1.x + del_dx * Math.Cos(p_winkel);
                        pt1.y = pt1.y + del_dx * Math.Sin(p_winkel);

                        p_winkel = (p_startAngleRad1 + SR_L0 * (i) * p_dAngleCentral2);

                        pt2.x = pt2.x + del_dx * Math.Cos(p_winkel);
                        pt2.y = pt2.y + del_dx * Math.Sin(p_winkel);


                        // Stiffness uses W_diam for every wire, whatever d1_L0 or d2_L0 are.
                        Flaeche = W_diam * W_diam * Math.PI / 4.0;
                        Sab = Emodul * Flaeche / p_dist;


                        Kriechen = 0.1;

                        M_Biegung = Math.PI * (W_diam * W_diam * W_diam * W_diam) * Emodul / (64.0 * p_dist);
                        M_Torsion = Math.PI * (W_diam * W_diam * W_diam * W_diam) * G / (32.0 * p_dist);
                        Draht.CreateDrahtElement(pt1, pt2, W_diam, ro,
                        Emodul, C1, C2, Sab, M_Biegung, M_Torsion, Kriechen, 0.0, bonding, false);
                        Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        // Every element after the first of each wire is created with bonding true.
                        bonding = true;

                    }

                }

                for (k = 1; k <= n2_L0; k++)
                {

                    // Layer 2 uses its own element count e2_L0 for the strand step, the z spacing
                    // and the turn around the strand center.
                    p_dAngleCentral1 = SL_L0 / SL * Math.PI / e2_L0;

                    p_dAngleCentral1_2 = 2.0 * p_dAngleCentral1;


                    p_radius = (H_diam / 2.0);
                    p_radiusAxial = p_radius / Math.Cos(p_dAngleCentral1);

                    bonding = false;

                    Model.lastMicrobeGroupNr++;
                    p_nElem = (int)(e2_L0 * laenge / SL_L0);
                    abst_dx = SL_L0 / e2_L0;

                    double p_startAngleRad1 = ((k - 1) * 2.0 * Math.PI / n2_L0);
                    double p_dAngleCentral2 = 2.0 * Math.PI / e2_L0;


                    // The layer-2 offset is d0/2 + d1 + d2/2: core radius, the full layer-1
                    // diameter and the layer-2 radius. With all three at 1 and e2_L0 12 it is
                    // 2/cos 15° ≈ 2.07.
                    double del_dx = 0.5 * (d0_L0 + d1_L0 + 2.0 * d2_L0) / (Math.Cos(0.5 * p_dAngleCentral2));

                    for (i = 1; i <= p_nElem; i++)
                    {
                        //Litzen Mitte

                        p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral1_2);
                        p_x1 = p_radiusAxial * Math.Cos(p_winkel);
                        p_y1 = p_radiusAxial * Math.Sin(p_winkel);
                        p_z1 = (i - 1) * abst_dx;

                        p_winkel = (p_startAngleRad + fadenSign * (i) * p_dAngleCentral1_2);
                        p_x2 = p_radiusAxial * Math.Cos(p_winkel);
                        p_y2 = p_radiusAxial * Math.Sin(p_winkel);
                        p_z2 = (i) * abst_dx;

                        ext3D pt1, pt2;
                        pt1.x = p_x1;
                        pt1.y = p_y1;
                        pt1.z = p_z1;
                        pt1.inUse = true;
                        pt2.x = p_x2;
                        pt2.y = p_y2;
                        pt2.z = p_z2;
                        pt2.inUse = true;
                        double p_widerstand_fak = 1.1 * (d1_L0 + d2_L0 + 0.5 * W_diam);
                        double p_nWires = 0.5 * nLitzen;
                        double p_fadenlaengenFak;
                        p_winkel = (p_startAngleRad + fadenSign * (i - 1) * p_dAngleCentral1_2);
                        if (fadenSign > 0)
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                        }
                        else
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                        }

                        double p_widerstand = p_fadenlaengenFak / p_radiusAxial;
                        pt1.x *= p_widerstand;
                        pt1.y *= p_widerstand;

                        p_winkel = (p_startAngleRad + fadenSign * i * p_dAngleCentral1_2);


                        if (fadenSign > 0)
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel);
                        }
                        else
                        {
                            p_fadenlaengenFak = p_radiusAxial + p_widerstand_fak * Math.Sin(p_nWires * p_winkel + Math.PI);
                        }
                        p_widerstand = p_fadenlaengenFak / p_radiusAxial;
                        pt2.x *= p_widerstand;
                        pt2.y *= p_widerstand;


                        //litzen center
                        p_winkel = (p_startAngleRad1 + SR_L0 * (i - 1) * p_dAngleCentral2);

                        pt1.x = pt1.x + del_dx * Math.Cos(p_winkel);
                        pt1.y = pt1.y + del_dx * Math.Sin(p_winkel);

                        p_winkel = (p_startAngleRad1 + SR_L0 * (i) * p_dAngleCentral2);

                        pt2.x = pt2.x + del_dx * Math.Cos(p_winkel);
                        pt2.y = pt2.y + del_dx * Math.Sin(p_winkel);


                        Flaeche = W_diam * W_diam * Math.PI / 4.0;
                        Sab = Emodul * Flaeche / p_dist;


                        Kriechen = 0.1;

                        M_Biegung = Math.PI * (W_diam * W_diam * W_diam * W_diam) * Emodul / (64.0 * p_dist);
                        M_Torsion = Math.PI * (W_diam * W_diam * W_diam * W_diam) * G / (32.0 * p_dist);
                        Draht.CreateDrahtElement(pt1, pt2, W_diam, ro,
                        Emodul, C1, C2, Sab, M_Biegung, M_Torsion, Kriechen, 0.0, bonding, false);
                        Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        bonding = true;

                    }
                }

            }


            nach = Model.lastMicrobe;
            int nachLnk = Model.lastLink;

            Model.lastMicrobeGroupNr_S1++;
            // Same post-pass as in CreateZopf_Wire: all objects of all strands and layers get one
            // S1 group and the shared color, interaction and material settings.
            for (i = vor + 1; i <= nach; i++)
            {
                Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;

                Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                Model.objM[i].iActMethod = iActMethodIdx;
                Model.objM[i].iActMode = (interactionMode) iActModeIdx;
                Model.objM[i].matRefNr = matIndex;
            }
            Model.UpdateAllViews();
        }

    }
}
