/*
 * Advances a model of rigid bodies in explicit time steps and drives those steps from the user
 * interface. Run starts a worker thread running Simulate, which prepares the body inertia and then
 * repeats do_Simulation until the model time passes the stop time or Flag_Run is cleared; Step
 * does one step on the caller's thread. Each step may adapt dt, clears forces and torques,
 * advances time, gathers contact forces pair by pair, and integrates acceleration, velocity,
 * position and rotation in that order. The contact routines pass data through the static
 * testInteraction list, which each geometric test refills for one pair before objRelativeVelocity
 * and objReaction read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace sonar
{
    /// <summary>
    /// The body array objM (used from index 1 to lastMicrobe), modelParam, the preference flags,
    /// the gravity field and the draw windows all come from Model; every method here works on that
    /// shared state by body index.
    /// </summary>
    public class Simulation : Model
    {
        /// <summary>
        /// Contact entries of the one pair being handled: each Int_ routine clears it and adds its
        /// entries, then objRelativeVelocity and objReaction read it for that same pair, so the
        /// calls for one pair must finish before the next pair's test runs. Being static, it is
        /// shared by every Simulation instance.
        /// </summary>
        public static List<objInteractionParam> testInteraction = new List<objInteractionParam>();

        /// <summary>
        /// End time in seconds, set by Run and compared with T_sim by the loop in Simulate.
        /// </summary>
        private double T_stop;
        /// <summary>
        /// Worker thread of the latest Run; static, so Stop and Kill act on the thread last started
        /// by any instance.
        /// </summary>
        private static Thread t1;
        /// <summary>
        /// Length tolerance, set to 1e-10 at each Interaction call; IntObjObj, SetObjNeighbours and
        /// Velocity_InteractionPoint compare normal components and lever lengths against it.
        /// </summary>
        public double eps_global;

        /// <summary>
        /// Runs the simulation until the model time T_sim (in seconds, as the status bar shows it)
        /// passes t, or until Stop. The steps run on the worker thread t1; the caller waits for
        /// it and keeps its window messages going meanwhile, so the draw timer of the main window
        /// redraws the views and the status bar, and a macro RUN line ends before the next line
        /// runs. Returns T_sim at the end of the run.
        /// </summary>
        public double Run(double t)
        {
            // Must be stored before the thread starts, because Simulate reads it in its loop
            // condition from the first step on.
            T_stop = t;
            // Set before Start so that the worker's first loop test passes; Stop clears it, and
            // Simulate clears it itself once T_stop is passed.
            Flag_Run = true;
            // A new thread per run; the static t1 then refers to it, and Simulate runs its whole
            // loop there.
            t1 = new Thread(Simulate);
            t1.Start();
            // Join(10) returns false while the worker is alive, so the caller wakes about every 10
            // ms to handle messages; a run lasting 2 s of wall time passes through roughly 200
            // rounds of this loop.
            while (!t1.Join(10))
            {
                Application.DoEvents();
            }
            // the draw timer redraws only while Flag_Run is set: the final state is drawn here
            for (int i = 0; i <= lastViewWindow; i++)
            {
                viewWindow[i].Invalidate();
            }
            // Steps continue while T_sim <= T_stop, so the value returned is the first T_sim past
            // T_stop: with dt = 1000 (µs, 0.001 s) and t = 0.5 the run ends near 0.501. After Stop
            // it is the time reached so far.
            return T_sim;
        }

        /// <summary>
        /// Exactly one time step, on the caller's thread (macro STEP).
        /// </summary>
        public void Step()
        {
            // init_Simulation rebuilds Ibody and Ibody_INV from tta and copies modelParam.t into
            // T_sim, but leaves modelParam.t itself alone, so a Step continues from where the last
            // Run or Step stopped.
            init_Simulation();
            // Advances modelParam.t by one modelParam.dt, after any automatic or user limit on dt
            // inside do_Simulation.
            do_Simulation();
        }

        public void Stop()
        {
            Flag_Run = false;
            // With the timer stopped, the views are not redrawn during the rest of the run; Run
            // invalidates them once after the worker has finished.
            timer_drawIntervall.Stop();
            // Interrupt only affects the thread while it is blocked. The cleared Flag_Run is what
            // ends the loop. Before the first Run there is no thread.
            if (t1 != null) t1.Interrupt();
        }

        public void Kill()
        {
            // Clears the flag and the timer as Stop does, but then ends the worker with
            // Thread.Abort instead of waiting for the loop to see the cleared flag.
            Flag_Run = false;
            timer_drawIntervall.Stop();
            t1.Abort();
        }

        /// <summary>
        /// Body of the worker thread started by Run: one preparation, then steps until the end time
        /// or a cleared Flag_Run.
        /// </summary>
        private void Simulate()
        {
            // Done inside the thread, so each run starts from the current tta values of every
            // body.
            init_Simulation();

            // The single & evaluates both operands, and the loop ends when T_sim passes T_stop or
            // Flag_Run is cleared. The window messages are handled by the thread waiting in Run.
            while (T_sim <= T_stop & Flag_Run)
            {
                do_Simulation();
            }
            // the run is over, also when T_stop was reached
            Flag_Run = false;
        }

        private void init_Simulation()
        {
            Simulation_matrix_static();
            // modelParam.t counts microseconds; the factor 1.0e-6 turns it into the seconds
            // compared with T_stop, e.g. t = 250000 gives T_sim = 0.25.
            T_sim = 1.0e-6 * modelParam.t;
        }

        /// <summary>
        /// One time step: the automatic time step (Preferences, every Pref_Timestep_testPeriod
        /// cycles) and the user's maximum time step, then the cleared forces with the advanced
        /// time and cycle count, then the calculation. T_sim follows modelParam.t (µs) in seconds.
        /// </summary>
        private void do_Simulation()
        {
            // The check uses cycleNr before Simulation_aquisition increments it, so with a test
            // period of 10 the time step is recomputed in the steps that start at cycle 0, 10, 20
            // and so on; a period of 1 recomputes it every step.
            if (Pref_autoTimestepActive && (modelParam.cycleNr % modelParam.Pref_Timestep_testPeriod) == 0)
            {
                Simulation_timestep();
            }
            // Applied after the automatic step, so the user maximum wins when both are active: dt
            // = 50 with Pref_dtMaxUser = 20 becomes 20. A limit of 0 or less switches the cap off.
            if (Pref_maxTimestepActive && modelParam.Pref_dtMaxUser > 0 && modelParam.dt > modelParam.Pref_dtMaxUser)
            {
                modelParam.dt = modelParam.Pref_dtMaxUser;
            }
            // Forces and torques are cleared, and time and cycle counter advanced, before the
            // calculation; the contact routines add into f and dm, so without the clearing, forces
            // from earlier steps would pile up.
            Simulation_aquisition();
            Simulation_calc();
            // Updated after the step, so the loop in Simulate tests the time reached at the end of
            // this step.
            T_sim = 1.0e-6 * modelParam.t;
        }

        /// <summary>
        /// Gathers the forces of the time step (contacts, when interaction is switched on in the
        /// Preferences; the gravitation is added in Acceleration) and integrates acceleration,
        /// velocity, position and rotation.
        /// </summary>
        private void Simulation_calc()
        {
            // With contact calculation off, the bodies feel only gravity.
            if (Pref_interactionCalc)
            {
                Interaction();
            }
            // The order matters: Acceleration reads the forces gathered by Interaction, Velocity
            // uses the new accelerations, and Position moves each body with the velocity just
            // updated, so positions use the end-of-step speed. Simulation_matrix_dynamic then
            // repairs RT after Position has changed it.
            Acceleration();
            Velocity();
            Position();
            Simulation_matrix_dynamic();
        }

        /// <summary>
        /// Builds, for every body, the body-frame inertia as a diagonal 4x4 matrix from tta
        /// (homogeneous entry 1) and its inverse; Acceleration uses the inverse to turn torque into
        /// angular acceleration. The loop covers all bodies, moving or not.
        /// </summary>
        private void Simulation_matrix_static()
        {
            int a;
            for (a = 1; a <= lastMicrobe; a++)
            {
                objM[a].Ibody.Reset();
                objM[a].Ibody.Coefficients(
                    objM[a].tta.x, 0, 0, 0,
                    0, objM[a].tta.y, 0, 0,
                    0, 0, objM[a].tta.z, 0,
                    0, 0, 0, 1);
                objM[a].Ibody_INV.Reset();
                objM[a].Ibody_INV.Coefficients(
                    objM[a].tta.x, 0, 0, 0,
                    0, objM[a].tta.y, 0, 0,
                    0, 0, objM[a].tta.z, 0,
                    0, 0, 0, 1);
                // Inverting the diagonal gives the reciprocals: tta = (2, 4, 8) yields 0.5, 0.25
                // and 0.125 on the diagonal of Ibody_INV.
                objM[a].Ibody_INV.Invert();
            }
        }

        /// <summary>
        /// Keeps the rotation RT of each moved body a rotation after the Euler step in Position:
        /// its rows are made orthonormal again (Gram-Schmidt), so that RT_INV, the transpose of
        /// RT, stays its inverse for Acceleration and the contact routines. The inertia stays in
        /// the body frame (Ibody, Ibody_INV from Simulation_matrix_static); Acceleration turns the
        /// torque into that frame with RT_INV.
        /// </summary>
        private void Simulation_matrix_dynamic()
        {
            int a;
            double l, s1, s2;
            Matrix3D R;
            for (a = 1; a <= lastMicrobe; a++)
            {
                // Only bodies that take part in the simulation, are not COMPLEX and are not walls
                // are handled, the same filter Acceleration, Velocity and Position use, so only
                // rotations that Position changed are repaired.
                if (objM[a].simMember && objM[a].objType != objectType.COMPLEX && objM[a].primType != primitiveType.MAIN_PLANE)
                {
                    R = objM[a].RT;
                    // Row 1 is normalised, row 2 loses its part along row 1 and is normalised, row
                    // 3 loses its parts along rows 1 and 2 and is normalised. Example: rows
                    // (2,0,0) and (0.1,1,0) give l = 2 and row 1 = (1,0,0); then s1 = 0.1, and row
                    // 2 becomes (0,1,0) with length 1.
                    l = Math.Sqrt(R.m11 * R.m11 + R.m12 * R.m12 + R.m13 * R.m13);
                    R.m11 /= l; R.m12 /= l; R.m13 /= l;
                    s1 = R.m21 * R.m11 + R.m22 * R.m12 + R.m23 * R.m13;
                    R.m21 -= s1 * R.m11; R.m22 -= s1 * R.m12; R.m23 -= s1 * R.m13;
                    l = Math.Sqrt(R.m21 * R.m21 + R.m22 * R.m22 + R.m23 * R.m23);
                    R.m21 /= l; R.m22 /= l; R.m23 /= l;
                    s1 = R.m31 * R.m11 + R.m32 * R.m12 + R.m33 * R.m13;
                    s2 = R.m31 * R.m21 + R.m32 * R.m22 + R.m33 * R.m23;
                    R.m31 -= s1 * R.m11 + s2 * R.m21; R.m32 -= s1 * R.m12 + s2 * R.m22; R.m33 -= s1 * R.m13 + s2 * R.m23;
                    l = Math.Sqrt(R.m31 * R.m31 + R.m32 * R.m32 + R.m33 * R.m33);
                    R.m31 /= l; R.m32 /= l; R.m33 /= l;
                    // Only the 3x3 part of R was changed; RT_INV takes all sixteen entries of R
                    // and is transposed, which for a rotation equals its inverse.
                    objM[a].RT_INV.CopyCoeffFrom(R);
                    objM[a].RT_INV.Transpose();
                }
            }
        }

        /// <summary>
        /// Clears the forces f and torques dm, with their magnitudes f_abs and dm_abs, of every
        /// body except walls, then advances the model clock by one step.
        /// </summary>
        private void Simulation_aquisition()
        {
            int a;
            for (a = 1; a <= lastMicrobe; a++)
            {
                if (objM[a].primType != primitiveType.MAIN_PLANE)
                {
                    objM[a].f.x = 0;
                    objM[a].f.y = 0;
                    objM[a].f.z = 0;
                    objM[a].f_abs = 0;
                    objM[a].dm.x = 0;
                    objM[a].dm.y = 0;
                    objM[a].dm.z = 0;
                    objM[a].dm_abs = 0;
                }
            }
            // Time advances before the forces are computed, so Interaction sees the cycle number
            // of the step being calculated: with Pref_Interaction_testPeriod = 5 and cycleNr going
            // from 4 to 5 here, the neighbour lists are rebuilt in this step.
            modelParam.t += modelParam.dt;
            modelParam.cycleNr += 1;
        }

        /// <summary>
        /// Derives a time step from two limits, the fastest body and the stiffest contact spring,
        /// and lets dt follow it: a smaller value is taken at once, a larger one only by growing dt
        /// 10 percent per call.
        /// </summary>
        private void Simulation_timestep()
        {
            int a;
            double timestep = 1.0;
            double M, c_iActLinear, t1, t;
            // The local t1 hides the static thread field inside this method. inUsedEnergyFactor
            // and backTimeFactor are fixed scale factors of the two limits.
            double t1_min = 1E+99, inUsedEnergyFactor = 8000.0, backTimeFactor = 0.36; ;
            t = 1.0;
            double delta_t = 1.0;
            // A floor on the squared speed: after the square root the fastest speed is at least
            // 1e-3, so delta_t never exceeds 1/(8000 * 0.001) = 0.125 once lastMicrobe > 0, and
            // the test for a positive speed always passes.
            double objMaxVelocity = 1E-06;
            if (lastMicrobe > 0)
            {
                for (a = 1; a <= lastMicrobe; a += 1)
                {
                    if (objM[a].primType != primitiveType.MAIN_PLANE && objM[a].inUse)
                    {
                        // Squared speeds are compared, and the single square root is taken after
                        // the loop.
                        double s = objM[a].u.x * objM[a].u.x + objM[a].u.y * objM[a].u.y + objM[a].u.z * objM[a].u.z;
                        if (s > objMaxVelocity)
                        {
                            objMaxVelocity = s;
                        }
                    }
                }
				objMaxVelocity = Math.Sqrt(objMaxVelocity);
                if (objMaxVelocity > 0)
                {
                    // Example: fastest speed 0.5 gives delta_t = 1/(8000 * 0.5) = 2.5e-4; doubling
                    // the speed halves it.
                    delta_t = 1.0 / (inUsedEnergyFactor * objMaxVelocity);
                }
            }
            if (delta_t > 1.0)
            {
                delta_t = 1.0;
            }
            if (lastMicrobe > 0)
            {
                for (a = 1; a <= lastMicrobe; a += 1)
                {
                    // Only interacting bodies in use count, and only with a positive linear
                    // contact stiffness; their smallest M / c_iActLinear sets the spring time
                    // scale.
                    if (objM[a].primType != primitiveType.MAIN_PLANE && objM[a].inUse && objM[a].iAct)
                    {
                        M = objM[a].M;
                        c_iActLinear = objM[a].c_iActLinear;
                        if (c_iActLinear > 0)
                        {
                            // Example: M = 1 and c_iActLinear = 100 give t1 = 0.01; a stiffer
                            // spring or a lighter body lowers it.
                            t1 = M / c_iActLinear;
                            if (t1 < t1_min)
                            {
                                t1_min = t1;
                            }
                        }
                    }
                }
                // The square root of mass over stiffness is the time scale of a mass on a spring,
                // 0.1 in the example. If no body qualified, t1_min stays 1E+99 and the guard below
                // leaves timestep at 1.0.
                t = Math.Sqrt(t1_min);
            }
            if (t1_min < 1E+98)
            {
                // Example: delta_t = 2.5e-4, the factor 0.36 and t = 0.1 give timestep = 9e-6.
                timestep = delta_t * backTimeFactor * t;
            }
            // A smaller limit is taken at once; otherwise dt grows by 10 percent per call and
            // stops at the limit: dt = 5e-6 with limit 9e-6 becomes 5.5e-6, and is later capped at
            // 9e-6. Since the call comes every Pref_Timestep_testPeriod cycles, growth is slow
            // with a large period.
            if (timestep < modelParam.dt)
            {
                modelParam.dt = timestep;
            }
            else
            {
                modelParam.dt *= 1.1;
                if (modelParam.dt > timestep)
                {
                    modelParam.dt = timestep;
                }
            }
        }

        /// <summary>
        /// Turns the gathered force and torque of each moving body into linear acceleration a = f /
        /// M and angular acceleration alfa, then adds the uniform gravity to a. Both a and alfa are
        /// overwritten, so nothing from the previous step carries over.
        /// </summary>
        private void Acceleration()
        {
            int a;
            double c1, c2, c3;
            ext3D p;
            Matrix3D m_inv= new Matrix3D();
            Matrix3D m_body_inv =new Matrix3D();
            Matrix3D m_rt_inv = new Matrix3D();
            m_inv.Reset();
            m_body_inv.Reset();
            m_rt_inv.Reset();

            for (a = 1; a <= lastMicrobe; a ++)
            {
                if (objM[a].simMember && objM[a].objType!= objectType.COMPLEX && objM[a].primType != primitiveType.MAIN_PLANE)
                {
                    // a is assigned, not added to; gravity below adds to this fresh value.
                    objM[a].a.x = objM[a].f.x / objM[a].M;
                    objM[a].a.y = objM[a].f.y / objM[a].M;
                    objM[a].a.z = objM[a].f.z / objM[a].M;
                    p = objM[a].dm;
                    // The world torque is taken into the body frame by RT_INV, through the body
                    // inverse inertia, and back into the world frame of omg by RT.
                    p = objM[a].RT_INV.TransformCoord(p);   // p' = p·R^T
                    p = objM[a].Ibody_INV.TransformCoord(p);  // p'' = p'·I^-1
                    p = objM[a].RT.TransformCoord(p);   // p''' = p''·R
                    objM[a].alfa.x = p.x;
                    objM[a].alfa.y = p.y;
                    objM[a].alfa.z = p.z;
                }
            }

            // Gravity is added as an acceleration, independent of mass: normVector scaled by g.
            // Only the UNIFORM field type acts; any other type adds nothing, and walls and COMPLEX
            // bodies are skipped as above.
            if (gField.inUse && gField.simMember)
            {
                switch (gField.fldType)
                {
                    case gravitationFieldType.UNIFORM:
                        c1 = gField.normVector.x * gField.g;
                        c2 = gField.normVector.y * gField.g;
                        c3 = gField.normVector.z * gField.g;
                        for (a = 1; a <= lastMicrobe; a ++)
                        {
                            if (objM[a].simMember && objM[a].objType!=objectType.COMPLEX && objM[a].primType != primitiveType.MAIN_PLANE)
                            {
                                objM[a].a.x += c1;
                                objM[a].a.y += c2;
                                objM[a].a.z += c3;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Explicit Euler update of speed and spin (with omg_abs, which Velocity_InteractionPoint
        /// reads), using the current dt.
        /// </summary>
        private void Velocity()
        {
            int a;
            for (a = 1; a <= lastMicrobe; a ++)
            {
                if (objM[a].simMember && objM[a].objType!= objectType.COMPLEX && objM[a].primType != primitiveType.MAIN_PLANE)
                {
                    // Uses a and alfa of this step as set by Acceleration; example: a.x = -2 and
                    // dt = 0.5 lower u.x by 1.
                    objM[a].u.x += objM[a].a.x * modelParam.dt;
                    objM[a].u.y += objM[a].a.y * modelParam.dt;
                    objM[a].u.z += objM[a].a.z * modelParam.dt;

                    objM[a].omg.x += objM[a].alfa.x * modelParam.dt;
                    objM[a].omg.y += objM[a].alfa.y * modelParam.dt;
                    objM[a].omg.z += objM[a].alfa.z * modelParam.dt;
                    // omg_abs is the spin rate; Velocity_InteractionPoint uses it to skip the
                    // rotational part when it is 0.
                    objM[a].omg_abs = Math.Sqrt(objM[a].omg.x * objM[a].omg.x + objM[a].omg.y * objM[a].omg.y + objM[a].omg.z * objM[a].omg.z);
                }
            }
        }

        /// <summary>
        /// Moves each moving body by u * dt and turns its rotation RT by one Euler step with the
        /// spin omg; RT_INV is set to the transpose of the new RT.
        /// </summary>
        private void Position()
        {
            int a;
            Matrix3D m = new Matrix3D();
            Matrix3D M = new Matrix3D();
            m.Reset();
            M.Reset();

            for (a = 1; a <= lastMicrobe; a ++)
            {
                if (objM[a].simMember && objM[a].objType!= objectType.COMPLEX && objM[a].primType != primitiveType.MAIN_PLANE)
                {
                    // Runs after Velocity, so the new position uses the speed updated in this
                    // step: u.x = 2 and dt = 0.01 move bPt.x by 0.02.
                    objM[a].bPt.x += objM[a].u.x * modelParam.dt;
                    objM[a].bPt.y += objM[a].u.y * modelParam.dt;
                    objM[a].bPt.z += objM[a].u.z * modelParam.dt;

                    double omg_z = objM[a].omg.z;
                    m.Reset();
                    // m is the skew-symmetric matrix of omg, so RT * m is the rate of change of
                    // the rotation: a body point p, turned into the world by RT, moves with
                    // p x omg, the sense of the point velocity in Velocity_InteractionPoint. RT
                    // then takes one explicit Euler step of length dt. m44 is 0, so the
                    // homogeneous m44 of RT stays 1.
                    m.Coefficients(0, -objM[a].omg.z, objM[a].omg.y, 0, objM[a].omg.z, 0, -objM[a].omg.x, 0, -objM[a].omg.y, objM[a].omg.x, 0, 0, 0, 0, 0, 0);
                    M.Reset();
                    M = objM[a].RT * m;

                    objM[a].RT.m11 += M.m11 * modelParam.dt;
                    objM[a].RT.m12 += M.m12 * modelParam.dt;
                    objM[a].RT.m13 += M.m13 * modelParam.dt;
                    objM[a].RT.m14 += M.m14 * modelParam.dt;
                    objM[a].RT.m21 += M.m21 * modelParam.dt;
                    objM[a].RT.m22 += M.m22 * modelParam.dt;
                    objM[a].RT.m23 += M.m23 * modelParam.dt;
                    objM[a].RT.m24 += M.m24 * modelParam.dt;
                    objM[a].RT.m31 += M.m31 * modelParam.dt;
                    objM[a].RT.m32 += M.m32 * modelParam.dt;
                    objM[a].RT.m33 += M.m33 * modelParam.dt;
                    objM[a].RT.m34 += M.m34 * modelParam.dt;
                    objM[a].RT.m41 += M.m41 * modelParam.dt;
                    objM[a].RT.m42 += M.m42 * modelParam.dt;
                    objM[a].RT.m43 += M.m43 * modelParam.dt;
                    objM[a].RT.m44 += M.m44 * modelParam.dt;

                    // RT_INV is rebuilt as the transpose of RT, the inverse of a pure rotation;
                    // Simulation_matrix_dynamic re-orthonormalises RT after this Euler step.
                    objM[a].RT_INV.m11 = objM[a].RT.m11;
                    objM[a].RT_INV.m12 = objM[a].RT.m12;
                    objM[a].RT_INV.m13 = objM[a].RT.m13;
                    objM[a].RT_INV.m14 = objM[a].RT.m14;
                    objM[a].RT_INV.m21 = objM[a].RT.m21;
                    objM[a].RT_INV.m22 = objM[a].RT.m22;
                    objM[a].RT_INV.m23 = objM[a].RT.m23;
                    objM[a].RT_INV.m24 = objM[a].RT.m24;
                    objM[a].RT_INV.m31 = objM[a].RT.m31;
                    objM[a].RT_INV.m32 = objM[a].RT.m32;
                    objM[a].RT_INV.m33 = objM[a].RT.m33;
                    objM[a].RT_INV.m34 = objM[a].RT.m34;
                    objM[a].RT_INV.m41 = objM[a].RT.m41;
                    objM[a].RT_INV.m42 = objM[a].RT.m42;
                    objM[a].RT_INV.m43 = objM[a].RT.m43;
                    objM[a].RT_INV.m44 = objM[a].RT.m44;
                    objM[a].RT_INV.Transpose();
                }
            }
        }

        /// <summary>
        /// Gathers contact forces of all near pairs in three passes: active with active, active
        /// with passive, and bodies governed by interaction rules. For each candidate pair it runs
        /// the bounding test IntObjObj, builds contact entries with objInteraction, optionally
        /// measures the relative velocity, and applies forces and torques with objReaction.
        /// </summary>
        public void Interaction()
        {
            // Every Pref_Interaction_testPeriod cycles the neighbour lists are rebuilt; between
            // rebuilds the lists of the last rebuild are used, so a body that comes near in
            // between is only found at the next rebuild, unless a list overflowed.
            long num = modelParam.Pref_Interaction_testPeriod;
            if ((modelParam.cycleNr % num) == 0)
            {
                ResetObjNeighbours();
                SetObjNeighbours();
                TestObjNeighbours();
            }
            // Set here for IntObjObj and Velocity_InteractionPoint in the passes below.
            eps_global = 1E-10;
            int a, count, idx1, idx2, copyOrder, nb;
            for (a = 1; a <= lastMicrobe; a += 1)
            {
                // Pass 1: a must be in use, interacting, not rule-governed and ACTIVE; a body with
                // no neighbours is skipped.
                if (objM[a].iActNbCount > 0 && objM[a].inUse && objM[a].iAct && !objM[a].iActRules && objM[a].iActMode == interactionMode.ACTIVE)
                {
                    // Up to 256 neighbours, the stored list iActNb[0..count-1] is walked.
                    // SetObjNeighbours stores only 256 indices but keeps counting, so a larger
                    // count means the list is incomplete; then every body index is scanned
                    // instead, here from a upwards since only nb > a is kept. Example: count 300
                    // scans a..lastMicrobe.
                    if (objM[a].iActNbCount <= 256)
                    {
                        idx1 = 0;
                        idx2 = objM[a].iActNbCount - 1;
                        copyOrder = 1;
                    }
                    else
                    { // carefull!! a=[1..255](!)
                        idx1 = a;
                        idx2 = lastMicrobe;
                        copyOrder = 2;
                    }
                    for (count = idx1; count <= idx2; count += 1)
                    {
                        if (copyOrder == 1)
                        {
                            nb = objM[a].iActNb[count];
                        }
                        else
                        {
                            nb = count;
                        }
                        // nb > a takes each active pair once, from its lower index; 0 marks an
                        // empty slot, since bodies are numbered from 1.
                        if (nb > a && nb != 0 && nb <= lastMicrobe)
                        {
                            if (objM[nb].inUse && objM[nb].iAct && !objM[nb].iActRules && objM[nb].iActMode == interactionMode.ACTIVE &&
                            objM[a].objLayer == objM[nb].objLayer)
                            {
                                // IntObjObj is a quick bounding test; objInteraction refills
                                // testInteraction with the contact entries and returns how many
                                // were added, or 0.
                                if (IntObjObj(a, nb))
                                {
                                    var yy=objInteraction(a, nb);
                                    if (yy > 0)
                                    {
                                        // The relative velocity sets the collision flag and, with
                                        // friction, the tangent of each entry; objReaction reads
                                        // the flag only under damping, so it is computed only when
                                        // damping or friction is on.
                                        if (objM[a].iActDamping || objM[nb].iActDamping ||
                                            objM[a].hasFrictionRule || objM[nb].hasFrictionRule)
                                        {
                                            objRelativeVelocity(a, nb);

                                        }
                                        objReaction(a, nb);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Pass 2: active bodies against PASSIVE neighbours in the same layer.
            for (a = 1; a <= lastMicrobe; a += 1)
            {
                if (objM[a].iActNbCount > 0 && objM[a].inUse && objM[a].iAct && !objM[a].iActRules &&
                    objM[a].iActMode == interactionMode.ACTIVE)
                {
                    if (objM[a].iActNbCount <= 256)
                    {
                        idx1 = 0;
                        idx2 = objM[a].iActNbCount - 1;
                        copyOrder = 1;
                    }
                    else
                    { // carefull!! a=[1..255](!)
                        // The overflow scan starts at 1 here: a passive partner can have any
                        // index.
                        idx1 = 1;
                        idx2 = lastMicrobe;
                        copyOrder = 2;
                    }
                    for (count = idx1; count <= idx2; count += 1)
                    {
                        if (copyOrder == 1)
                        {
                            nb = objM[a].iActNb[count];
                        }
                        else
                        {
                            nb = count;
                        }
                        // Only partners in PASSIVE mode are taken in this pass, so pairs of two
                        // passive bodies never interact here. Each such pair is met only from its
                        // active body, so a passive partner with a lower index counts as well.
                        if (nb != a && nb != 0 && nb <= lastMicrobe)
                        {
                            if (objM[nb].inUse && objM[nb].iAct && !objM[nb].iActRules &&
                            objM[nb].iActMode == interactionMode.PASSIVE &&
                            objM[a].objLayer == objM[nb].objLayer)
                            {
                                if (IntObjObj(a, nb))
                                {
                                    var yy = objInteraction(a, nb);
                                    if (yy > 0)
                                    {
                                        if (objM[a].iActDamping || objM[nb].iActDamping ||
                                            objM[a].hasFrictionRule || objM[nb].hasFrictionRule)
                                        {
                                            objRelativeVelocity(a, nb);

                                        }
                                        objReaction(a, nb);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Pass 3: both bodies must have iActRules, and InteractionRule decides per pair. Mode
            // does not gate this pass directly; InteractionRule refuses two passive bodies unless
            // a LAYER_SWITCH or a rule decides first.
            for (a = 1; a <= lastMicrobe; a += 1)
            {
                if (objM[a].iActNbCount > 0 && objM[a].inUse && objM[a].iActRules)
                {
                    if (objM[a].iActNbCount <= 256)
                    {
                        idx1 = 0;
                        idx2 = objM[a].iActNbCount - 1;
                        copyOrder = 1;
                    }
                    else
                    { // carefull!! a=[1..255](!)
                        // The overflow scan starts at 1, but nb > a below still keeps only higher
                        // indices.
                        idx1 = 1;
                        idx2 = lastMicrobe;
                        copyOrder = 2;
                    }
                    for (count = idx1; count <= idx2; count += 1)
                    {
                        if (copyOrder == 1)
                        {
                            nb = objM[a].iActNb[count];
                        }
                        else
                        {
                            nb = count;
                        }
                        if (nb > a && nb != 0 && nb <= lastMicrobe)
                        {
                            // InteractionRule runs before the bounding test, so pairs ruled out
                            // skip the geometry.
                            if (objM[nb].inUse && objM[nb].iActRules &&
                            InteractionRule(a, nb, true) &&
                            IntObjObj(a, nb))
                            {
                                var yy = objInteraction(a, nb);
                                if (yy > 0)
                                {
                                    if (objM[a].iActDamping || objM[nb].iActDamping ||
                                        objM[a].hasFrictionRule || objM[nb].hasFrictionRule)
                                    {
                                        objRelativeVelocity(a, nb);

                                    }
                                    objReaction(a, nb);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cheap test whether two bodies are close enough for a detailed contact test. Spheres and
        /// cuboids count as balls of radius objSize; a wall counts as a plane across one world
        /// axis. Any pair not listed gives false, and a sphere or cuboid against an unhandled type
        /// also shows a message.
        /// </summary>
        private bool IntObjObj(int a, int b)
        {
            double p1_x, p1_y, p1_z, p1_s, p2_x, p2_y, p2_z, p2_s, eps_factor = 1.0;
            ext3D p;
            switch (objM[a].primType)
            {
                case primitiveType.SPHERE:
                case primitiveType.CUBOID:
                    switch (objM[b].primType)
                    {
                        case primitiveType.SPHERE:
                        case primitiveType.CUBOID:
                            p1_x = objM[a].bPt.x;
                            p1_y = objM[a].bPt.y;
                            p1_z = objM[a].bPt.z;
                            p1_s = objM[a].objSize;
                            p2_x = objM[b].bPt.x;
                            p2_y = objM[b].bPt.y;
                            p2_z = objM[b].bPt.z;
                            p2_s = objM[b].objSize;
                            // Compares the squared distance with the squared size sum, so no root
                            // is taken: sizes 1 and 2 with centres 2.9 apart give 8.41 < 9, a hit;
                            // 3.0 apart gives 9, not below 9, so no hit. eps_factor = 1 makes the
                            // test exact touching.
                            if ((p1_x - p2_x) * (p1_x - p2_x) + (p1_y - p2_y) * (p1_y - p2_y) + (p1_z - p2_z) * (p1_z - p2_z) < eps_factor * (p1_s + p2_s) * (p1_s + p2_s))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        case primitiveType.MAIN_PLANE:
                            // The wall's axis is the first of x, y, z whose normal component exceeds
                            // eps_global. An all-zero normal never counts as a hit.
                            p = MainPlaneNormal(b);
                            p.x = Math.Abs(p.x);
                            p.y = Math.Abs(p.y);
                            p.z = Math.Abs(p.z);
                            if (p.x > eps_global)
                            {
                                // Uses the sphere's or cuboid's own size only: a centre 0.4 from
                                // the wall with size 0.5 hits, 0.6 away does not. The wall's
                                // extent within its plane is not checked.
                                if (Math.Abs(objM[a].bPt.x - objM[b].bPt.x) < objM[a].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (p.y > eps_global)
                            {
                                if (Math.Abs(objM[a].bPt.y - objM[b].bPt.y) < objM[a].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (p.z > eps_global)
                            {
                                if (Math.Abs(objM[a].bPt.z - objM[b].bPt.z) < objM[a].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        default:
                            // Shows a message box for each such pair on every call; the pair is
                            // then treated as not touching.
                            MessageBox.Show("error: method IntObjObj() -> unimplemented case");
                            return false;
                    }
                case primitiveType.MAIN_PLANE:
                    switch (objM[b].primType)
                    {
                        case primitiveType.SPHERE:
                        case primitiveType.CUBOID:
                            p = MainPlaneNormal(a);
                            p.x = Math.Abs(p.x);
                            p.y = Math.Abs(p.y);
                            p.z = Math.Abs(p.z);
                            if (p.x > eps_global)
                            {
                                // Here a is the wall; the size compared is the sphere's, as above.
                                if (Math.Abs(objM[a].bPt.x - objM[b].bPt.x) < objM[b].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (p.y > eps_global)
                            {
                                if (Math.Abs(objM[a].bPt.y - objM[b].bPt.y) < objM[b].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (p.z > eps_global)
                            {
                                if (Math.Abs(objM[a].bPt.z - objM[b].bPt.z) < objM[b].objSize)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                    }
                    // A wall against another wall or an unhandled type ends here; the final return
                    // reports no contact.
                    break;
            }
            return false;
        }

        /// <summary>
        /// Decides whether two rule-governed bodies interact, checking in order: layer switches,
        /// the explicit rule list, layers, iAct flags and modes, and finally defaultRule.
        /// </summary>
        private bool InteractionRule(int a, int b, bool defaultRule)
        {
            // A LAYER_SWITCH on either side always interacts, before any rule, layer or mode
            // check.
            if (objM[a].objType == objectType.LAYER_SWITCH)
            {
                return true;
            }
            if (objM[b].objType == objectType.LAYER_SWITCH)
            {
                return true;
            }
            // Rules apply only when both bodies are rule-governed. The first rule naming both
            // bodies, in either order, decides; later rules for the same pair are never reached.
            if (lastiActRule > 0 && objM[a].iActRules && objM[b].iActRules)
            {
                for (int count = 1; count <= lastiActRule; count++)
                {
                    if (iActRule[count].obj1 == a || iActRule[count].obj2 == a)
                    {
                        if (iActRule[count].obj1 == b || iActRule[count].obj2 == b)
                        {
                            return iActRule[count].state;
                        }
                    }
                }
            }
            // With no matching rule, bodies on different layers, a body with iAct off, or two
            // passive bodies do not interact; otherwise defaultRule is returned, which Interaction
            // passes as true.
            if (objM[a].objLayer != objM[b].objLayer)
            {
                return false;
            }
            if (!objM[a].iAct)
            {
                return false;
            }
            if (!objM[b].iAct)
            {
                return false;
            }
            if (objM[a].iActMode == interactionMode.PASSIVE && objM[b].iActMode == interactionMode.PASSIVE)
            {
                return false;
            }
            return defaultRule;
        }

        /// <summary>
        /// Dispatches on the two primitive types to the routine that builds contact entries, and
        /// returns the number of entries added, or 0. Only pairs of MICROBE bodies that pass
        /// IntObjObj are tested; the wall-first and cuboid-sphere cases swap the arguments so the
        /// routines get the sphere, or the cuboid against a wall, first.
        /// </summary>
        private int objInteraction(int a, int b)
        {
            int returnValue = 0;
            if (objM[a].objType == objectType.MICROBE)
            {
                if (objM[b].objType == objectType.MICROBE)
                {
                    // IntObjObj runs again here, so every caller gets the bounding test even when
                    // it did not run it itself.
                    if (IntObjObj(a, b))
                    {
                            switch (objM[a].primType)
                            {
                            case primitiveType.SPHERE:
                                switch (objM[b].primType)
                                {
                                    case primitiveType.SPHERE:
                                    returnValue = Int_Sphere_Sphere(a, b);
                                    break;
                                case primitiveType.MAIN_PLANE:
                                    returnValue = Int_Sphere_MainPlane(a, b);
                                    break;
                                case primitiveType.CUBOID:
                                    returnValue = Int_Sphere_Cuboid(a, b);
                                    break;
                            }
                            break;
                            case primitiveType.MAIN_PLANE:
                                switch (objM[b].primType)
                                {
                                    case primitiveType.SPHERE:
                                    returnValue = Int_Sphere_MainPlane(b, a);
                                    break;
                                case primitiveType.CUBOID:
                                    returnValue = Int_Cuboid_MainPlane(b, a);
                                    break;
                                }
                            break;
                            case primitiveType.CUBOID:
                                switch (objM[b].primType)
                                {
                                    case primitiveType.SPHERE:
                                    returnValue = Int_Sphere_Cuboid(b, a);
                                    break;
                                case primitiveType.CUBOID:
                                    returnValue=Int_Cuboid_Cuboid(a, b);
                                    break;
                                case primitiveType.MAIN_PLANE:
                                    returnValue = Int_Cuboid_MainPlane(a, b);
                                    break;
                                }
                            break;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Contact of two spheres with radii objSize: one entry when the centres are closer than
        /// the radius sum, placed in the middle of the overlap, with the unit normal pointing from
        /// a to b and the overlap as depth.
        /// </summary>
        private int Int_Sphere_Sphere(int a, int b)
        {
            // Clearing first means the list holds only this pair's entry.
            testInteraction.Clear();
            int returnValue = 0, idx;
            double epsilon = 1E-10;
            double d = calc3D.Distance_Point_Point(objM[a].bPt, objM[b].bPt);
            double d_max = objM[a].objSize + objM[b].objSize;
            // epsilon requires a real overlap: centres exactly at the radius sum, or within 1e-10
            // of it, give no entry.
            if ((d + epsilon) < d_max)
            {
                testInteraction.Add(new objInteractionParam());
                // After the Clear this count is 1, and idx is 0.
                returnValue = testInteraction.Count;
                idx = returnValue - 1;
                // Coincident centres give d = 0, and the divisions by d below then yield
                // non-finite values rather than an exception.
                double dx = objM[b].bPt.x - objM[a].bPt.x;
                double dy = objM[b].bPt.y - objM[a].bPt.y;
                double dz = objM[b].bPt.z - objM[a].bPt.z;
                // iPt lies on the centre line at radius minus half the depth from a. Example: a at
                // (0,0,0), b at (1.5,0,0), both radius 1: d = 1.5, d_max = 2, depth 0.5, so iPt.x
                // = (1 - 0.25) * 1.5 / 1.5 = 0.75 and iActVector = (1,0,0).
                testInteraction[idx].iPt.x = objM[a].bPt.x + (objM[a].objSize - 0.5 * (d_max - d)) * dx / d;
                testInteraction[idx].iPt.y = objM[a].bPt.y + (objM[a].objSize - 0.5 * (d_max - d)) * dy / d;
                testInteraction[idx].iPt.z = objM[a].bPt.z + (objM[a].objSize - 0.5 * (d_max - d)) * dz / d;
                testInteraction[idx].iActVector.x = dx / d;
                testInteraction[idx].iActVector.y = dy / d;
                testInteraction[idx].iActVector.z = dz / d;
                testInteraction[idx].tangentVector.x = 0;
                testInteraction[idx].tangentVector.y = 0;
                testInteraction[idx].tangentVector.z = 0;
                // orient = b means the normal points towards b; objReaction then pushes a along
                // -iActVector and b along +iActVector, apart.
                testInteraction[idx].orient = b;
                testInteraction[idx].depth = d_max - d;
                // For two spheres, area simply takes the depth value.
                testInteraction[idx].area = testInteraction[idx].depth;
            }
            return returnValue;
        }

        /// <summary>
        /// The world normal of a wall: its local sPt turned by RT (createMainPlane keeps the
        /// orientation in RT and sPt = (0,0,1); setupNewMainPlane has RT = identity).
        /// </summary>
        private ext3D MainPlaneNormal(int w)
        {
            return objM[w].RT.TransformCoord(objM[w].sPt);
        }

        /// <summary>
        /// Contact of sphere a with wall b, where the wall is a plane across the first world axis
        /// in which its normal has a component above 1e-10. The entry sits at the sphere centre
        /// moved onto the wall plane, and the normal runs along that axis from the sphere centre
        /// towards the wall.
        /// </summary>
        private int Int_Sphere_MainPlane(int a, int b)
        {
            testInteraction.Clear();
            int returnValue = 0, idx;
            double epsilon = 1E-10;
            double d;
            // The wall's normal axis is taken from its normal, as in IntObjObj.
            ext3D n = MainPlaneNormal(b);   // normal vector
            // x wins over y and y over z, the same priority IntObjObj uses, so a tilted wall is
            // treated as perpendicular to its first significant axis.
            if (Math.Abs(n.x) > epsilon)
            { // main plane parallel to x-direction
                d = objM[b].bPt.x - objM[a].bPt.x;
            }
            else if (Math.Abs(n.y) > epsilon)
            {
                d = objM[b].bPt.y - objM[a].bPt.y;
            }
            else if (Math.Abs(n.z) > epsilon)
            {
                d = objM[b].bPt.z - objM[a].bPt.z;
            }
            else
            {
                // A normal with no component above epsilon adds no entry.
                return 0;
            }
            testInteraction.Add(new objInteractionParam());
            returnValue = testInteraction.Count;
            idx = returnValue - 1;
            if (Math.Abs(n.x) > epsilon)
            {
                testInteraction[idx].iPt.x = objM[b].bPt.x;
                testInteraction[idx].iPt.y = objM[a].bPt.y;
                testInteraction[idx].iPt.z = objM[a].bPt.z;
                // iActVector is d / objSize, so its length is |d| / radius, not 1: a sphere of
                // radius 1 whose centre is 0.4 below the wall gives (0.4,0,0). Its length scales
                // the force objReaction applies.
                testInteraction[idx].iActVector.x = d / objM[a].objSize;
                testInteraction[idx].iActVector.y = 0;
                testInteraction[idx].iActVector.z = 0;
            }
            else if (Math.Abs(n.y) > epsilon)
            {
                testInteraction[idx].iPt.x = objM[a].bPt.x;
                testInteraction[idx].iPt.y = objM[b].bPt.y;
                testInteraction[idx].iPt.z = objM[a].bPt.z;
                testInteraction[idx].iActVector.x = 0;
                testInteraction[idx].iActVector.y = d / objM[a].objSize;
                testInteraction[idx].iActVector.z = 0;
            }
            else if (Math.Abs(n.z) > epsilon)
            {
                testInteraction[idx].iPt.x = objM[a].bPt.x;
                testInteraction[idx].iPt.y = objM[a].bPt.y;
                testInteraction[idx].iPt.z = objM[b].bPt.z;
                testInteraction[idx].iActVector.x = 0;
                testInteraction[idx].iActVector.y = 0;
                testInteraction[idx].iActVector.z = d / objM[a].objSize;
            }
            testInteraction[idx].tangentVector.x = 0;
            testInteraction[idx].tangentVector.y = 0;
            testInteraction[idx].tangentVector.z = 0;
            testInteraction[idx].orient = b;
            // Example continued: depth = 1 - 0.4 = 0.6; the cut circle has r = sqrt(1 - 0.16), so
            // area = 0.84 * pi, about 2.64.
            testInteraction[idx].depth = objM[a].objSize - Math.Abs(d);
            // d is signed and, since IntObjObj has passed, lies between minus and plus the radius,
            // so the root below is taken of a positive number.
            if (objM[a].objSize > d)
            {
                double r;
                r = Math.Sqrt(objM[a].objSize * objM[a].objSize - d * d);
                testInteraction[idx].area = r * r * Math.PI;
            }
            else
            {
                return 0;
            }
            return returnValue;
        }

        private int Int_Sphere_Cuboid(int a, int b)
        {
            return 0;
        }

        private int Int_Cuboid_MainPlane(int a, int b)
        {
            return 0;
        }

        /// <summary>
        /// Counts the corners of each cuboid lying inside the other's box and, for the case of one
        /// corner inside one way and none the other way, runs the edge intersection with the cuboid
        /// holding that corner as first argument.
        /// </summary>
        private int Int_Cuboid_Cuboid_a0(int a, int b)
        {
            int num_a, num_b;
            num_a = num_b = 0;
            testInteraction.Clear();

            // num_a counts corners of b strictly inside a's box; -1 means the boxes are apart
            // along one axis, and the test stops with 0.
            num_a = Cuboid_Cuboid_NumOfVerticesInCube_a0(a, b);
            if (num_a < 0)
            {
                return 0;
            }
            // The same count with the roles swapped: corners of a inside b.
            num_b = Cuboid_Cuboid_NumOfVerticesInCube_a0(b, a);
            if (num_b < 0)
            {
                return 0;
            }

            // Only one corner inside one way and none the other way goes on to the edge test; its
            // result is kept in num_a or num_b.
            if (num_a == 1 && num_b == 0)
            {
                num_a = Cuboid_Cuboid_INTERSECT_a0_1(a, b, 1, 0);
            }
            else if (num_a == 0 && num_b == 1)
            {
                num_b = Cuboid_Cuboid_INTERSECT_a0_1(b, a, 1, 0);
            }
            return 0;
        }
        
        /// <summary>
        /// Takes the eight corners of b into the frame of a, forms b's twelve edges and asks for
        /// each how it crosses a; for one corner of b inside a (na = 1, nb = 0) it expects three
        /// crossed edges and passes them on. Returns 1 when that case was handled, 0 with a message
        /// otherwise.
        /// </summary>
        private int Cuboid_Cuboid_INTERSECT_a0_1(int a, int b, int na, int nb)
        {
            int count, idx, relPointPos, num_a;
            ext3D[] surface = new ext3D[9];
            PointPair[] segment=new PointPair[13];

            // Corners are turned by b's RT, then by a's RT_INV, then shifted by the difference of
            // the two centres.
            surface[1] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt1);
            surface[2] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt2);
            surface[3] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt3);
            surface[4] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt4);
            surface[5] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt1);
            surface[6] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt2);
            surface[7] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt3);
            surface[8] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt4);
            surface[1] = objM[a].RT_INV.TransformCoord(surface[1]);
            surface[2] = objM[a].RT_INV.TransformCoord(surface[2]);
            surface[3] = objM[a].RT_INV.TransformCoord(surface[3]);
            surface[4] = objM[a].RT_INV.TransformCoord(surface[4]);
            surface[5] = objM[a].RT_INV.TransformCoord(surface[5]);
            surface[6] = objM[a].RT_INV.TransformCoord(surface[6]);
            surface[7] = objM[a].RT_INV.TransformCoord(surface[7]);
            surface[8] = objM[a].RT_INV.TransformCoord(surface[8]);
            for (count = 1; count <= 8; count += 1)
            {
                surface[count].x = surface[count].x + objM[b].bPt.x - objM[a].bPt.x;
                surface[count].y = surface[count].y + objM[b].bPt.y - objM[a].bPt.y;
                surface[count].z = surface[count].z + objM[b].bPt.z - objM[a].bPt.z;
            }


            if (na == 1 && nb == 0)
            {
                // Edges 1-4 run round face s1, 5-8 round face s2, and 9-12 join s1 corners 1, 2,
                // 3, 4 to s2 corners 2, 1, 4, 3.
                segment[1] = Edge_Cuboid_INTERSECT_a0(surface[1], surface[2], a);
                segment[2] = Edge_Cuboid_INTERSECT_a0(surface[2], surface[3], a);
                segment[3] = Edge_Cuboid_INTERSECT_a0(surface[3], surface[4], a);
                segment[4] = Edge_Cuboid_INTERSECT_a0(surface[4], surface[1], a);
                segment[5] = Edge_Cuboid_INTERSECT_a0(surface[5], surface[6], a);
                segment[6] = Edge_Cuboid_INTERSECT_a0(surface[6], surface[7], a);
                segment[7] = Edge_Cuboid_INTERSECT_a0(surface[7], surface[8], a);
                segment[8] = Edge_Cuboid_INTERSECT_a0(surface[8], surface[5], a);
                segment[9] = Edge_Cuboid_INTERSECT_a0(surface[1], surface[6], a);
                segment[10] = Edge_Cuboid_INTERSECT_a0(surface[2], surface[5], a);
                segment[11] = Edge_Cuboid_INTERSECT_a0(surface[3], surface[8], a);
                segment[12] = Edge_Cuboid_INTERSECT_a0(surface[4], surface[7], a);

                // Packs the edges with a crossing into slots 1 and up and returns how many there
                // are.
                num_a = Cuboid_Cuboid_NumOfInteractedEdges(ref segment);

                // Three crossed edges are expected when a single corner of b lies in a, since
                // three edges meet at each corner of a cuboid.
                if (num_a == 3)
                {
                    idx = Cuboid_IndexOfInteractedVertex(ref segment);
                    relPointPos = Cuboid_RelativePointPositionInCube(idx);
                    Cuboid_Cuboid_setInteractInfo(ref segment, idx, relPointPos, a, b);
                }
                else
                {
                    // Any other count shows a message with the number and reports 0.
                    string num_errString = num_a.ToString();
                    MessageBox.Show("error: method Cuboid_Cuboid_INTERSECT_a0() -> unexpected number of interacted edges? (" + num_errString + ")");
                    return 0;
                }
            }
            else
            {
                string na_String = na.ToString();
                string nb_String = nb.ToString();
                MessageBox.Show("error: method Cuboid_Cuboid_INTERSECT_a0() -> unimplemented number of interacted vertices (na,nb)=(" + na_String + "," + nb_String + ")");
                return 0;
            }
            return 1;
        }

        private int Cuboid_IndexOfInteractedVertex(ref PointPair[] segment)
        {
            return 0;
        }

        public int Cuboid_RelativePointPositionInCube(int idx)
        {
            return 0;
        }

        private bool Cuboid_Cuboid_setInteractInfo(ref PointPair[] segment, int idx, int relPos, int a, int b)
        {
            return true;
        }

        /// <summary>
        /// Moves every segment whose first point is in use to the front, into slots 1 to sum in
        /// their order, and clears the other slots including 0. Example: in-use segments 2, 7 and 9
        /// end in slots 1, 2 and 3, and 3 is returned. With none in use the array is left as it
        /// was.
        /// </summary>
        public int Cuboid_Cuboid_NumOfInteractedEdges(ref PointPair[] segment)
        {
            int count, sum;
            PointPair[] temp = new PointPair[13];
            sum = 0;
            for (count = 0; count <= 12; count += 1)
            {
                temp[count].pt1.x = 0;
                temp[count].pt1.y = 0;
                temp[count].pt1.z = 0;
                temp[count].pt1.inUse = false;
                temp[count].pt2.x = 0;
                temp[count].pt2.y = 0;
                temp[count].pt2.z = 0;
                temp[count].pt2.inUse = false;
            }
            for (count = 1; count <= 12; count++)
            {
                // Only pt1.inUse is checked; pt2 of a pair is carried along as it is.
                if (segment[count].pt1.inUse)
                {
                    sum += 1;
                    temp[sum] = segment[count];
                }
            }
            if (sum > 0)
            {
                for (count = 0; count <= 12; count += 1)
                {
                    segment[count] = temp[count];
                }
            }
            return sum;
        }

        /// <summary>
        /// Returns a segment whose two points are both zero and not in use, whatever the edge and
        /// cuboid.
        /// </summary>
        public PointPair Edge_Cuboid_INTERSECT_a0(ext3D p1, ext3D p2, int a)
        {
            PointPair segment=new PointPair();

            segment.pt1.x = 0;
            segment.pt1.y = 0;
            segment.pt1.z = 0;
            segment.pt1.inUse = false;
            segment.pt2.x = 0;
            segment.pt2.y = 0;
            segment.pt2.z = 0;
            segment.pt2.inUse = false;
            return segment;
        }

        /// <summary>
        /// Counts the corners of b lying strictly inside the axis-aligned box spanned by a's
        /// corners in a's own frame, and returns -1 when none does and all eight lie beyond the
        /// same face of that box.
        /// </summary>
        private int Cuboid_Cuboid_NumOfVerticesInCube_a0(int a, int b)
        {
            int count, num;
            ext3D[] point = new ext3D[18];

            num = 0;
            // a's corners are taken as stored, without rotation or offset, so they span a's box in
            // its own frame.
            point[1] = objM[a].primData.surface.s1.pt1;
            point[2] = objM[a].primData.surface.s1.pt2;
            point[3] = objM[a].primData.surface.s1.pt3;
            point[4] = objM[a].primData.surface.s1.pt4;
            point[5] = objM[a].primData.surface.s2.pt1;
            point[6] = objM[a].primData.surface.s2.pt2;
            point[7] = objM[a].primData.surface.s2.pt3;
            point[8] = objM[a].primData.surface.s2.pt4;
            point[9] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt1);
            point[10] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt2);
            point[11] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt3);
            point[12] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt4);
            point[13] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt1);
            point[14] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt2);
            point[15] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt3);
            point[16] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt4);

            // b's corners go from b's frame to the world orientation with RT, then into a's frame
            // with RT_INV; the centre difference then shifts them next to a's corners.
            point[9] = objM[a].RT_INV.TransformCoord(point[9]);
            point[10] = objM[a].RT_INV.TransformCoord(point[10]);
            point[11] = objM[a].RT_INV.TransformCoord(point[11]);
            point[12] = objM[a].RT_INV.TransformCoord(point[12]);
            point[13] = objM[a].RT_INV.TransformCoord(point[13]);
            point[14] = objM[a].RT_INV.TransformCoord(point[14]);
            point[15] = objM[a].RT_INV.TransformCoord(point[15]);
            point[16] = objM[a].RT_INV.TransformCoord(point[16]);
            for (count = 9; count <= 16; count += 1)
            {
                point[count].x = point[count].x + objM[b].bPt.x - objM[a].bPt.x;
                point[count].y = point[count].y + objM[b].bPt.y - objM[a].bPt.y;
                point[count].z = point[count].z + objM[b].bPt.z - objM[a].bPt.z;
            }
            // The start values of plus and minus 1E20 let the first corner set each bound.
            double temp_min_r1x = 1E20;
            double temp_max_r1x = -1E20;
            double temp_min_r1y = 1E20;
            double temp_max_r1y = -1E20;
            double temp_min_r1z = 1E20;
            double temp_max_r1z = -1E20;
            for (count = 1; count <= 8; count += 1)
            {
                if (point[count].x < temp_min_r1x)
                {
                    temp_min_r1x = point[count].x;
                }
                if (point[count].x > temp_max_r1x)
                {
                    temp_max_r1x = point[count].x;
                }
                if (point[count].y < temp_min_r1y)
                {
                    temp_min_r1y = point[count].y;
                }
                if (point[count].y > temp_max_r1y)
                {
                    temp_max_r1y = point[count].y;
                }
                if (point[count].z < temp_min_r1z)
                {
                    temp_min_r1z = point[count].z;
                }
                if (point[count].z > temp_max_r1z)
                {
                    temp_max_r1z = point[count].z;
                }
            }
            for (count = 9; count <= 16; count += 1)
            {
                // Strict comparisons: a corner on a face or edge of the box is not counted.
                if (point[count].x > temp_min_r1x && point[count].x < temp_max_r1x &&
                    point[count].y > temp_min_r1y && point[count].y < temp_max_r1y &&
                    point[count].z > temp_min_r1z && point[count].z < temp_max_r1z)
                {
                    num += 1;
                }
            }

            // A separating test per side of each axis: if a's box spans x in [-1, 1] and all eight
            // corners of b have x < -1, the boxes cannot meet and -1 is returned. If no side
            // separates them, 0 is returned although the boxes may still cross.
            if (num == 0)
            {
                if (point[9].x < temp_min_r1x && point[10].x < temp_min_r1x && point[11].x < temp_min_r1x &&
                point[12].x < temp_min_r1x && point[13].x < temp_min_r1x && point[14].x < temp_min_r1x &&
                point[15].x < temp_min_r1x && point[16].x < temp_min_r1x)
                {
                    return -1;
                }
                if (point[9].x > temp_max_r1x && point[10].x > temp_max_r1x && point[11].x > temp_max_r1x &&
                point[12].x > temp_max_r1x && point[13].x > temp_max_r1x && point[14].x > temp_max_r1x &&
                point[15].x > temp_max_r1x && point[16].x > temp_max_r1x)
                {
                    return -1;
                }
                if (point[9].y < temp_min_r1y && point[10].y < temp_min_r1y && point[11].y < temp_min_r1y &&
                point[12].y < temp_min_r1y && point[13].y < temp_min_r1y && point[14].y < temp_min_r1y &&
                point[15].y < temp_min_r1y && point[16].y < temp_min_r1y)
                {
                    return -1;
                }
                if (point[9].y > temp_max_r1y && point[10].y > temp_max_r1y && point[11].y > temp_max_r1y &&
                point[12].y > temp_max_r1y && point[13].y > temp_max_r1y && point[14].y > temp_max_r1y &&
                point[15].y > temp_max_r1y && point[16].y > temp_max_r1y)
                {
                    return -1;
                }
                if (point[9].z < temp_min_r1z && point[10].z < temp_min_r1z && point[11].z < temp_min_r1z &&
                point[12].z < temp_min_r1z && point[13].z < temp_min_r1z && point[14].z < temp_min_r1z &&
                point[15].z < temp_min_r1z && point[16].z < temp_min_r1z)
                {
                    return -1;
                }
                if (point[9].z > temp_max_r1z && point[10].z > temp_max_r1z && point[11].z > temp_max_r1z &&
                point[12].z > temp_max_r1z && point[13].z > temp_max_r1z && point[14].z > temp_max_r1z &&
                point[15].z > temp_max_r1z && point[16].z > temp_max_r1z)
                {
                    return -1;
                }
            }
            return num;
        }

        /// <summary>
        /// Sorts the 16 corners of both cuboids by op3D.Point_Relative_Cuboid against the other
        /// cuboid and decides from the number of corners outside: exactly one gives 1, more than
        /// one gives 0, and none falls back to op3D.Edge_Interaction_Cuboid_Cuboid. It clears
        /// testInteraction first.
        /// </summary>
        private int Int_Cuboid_Cuboid(int a, int b)
        {
            int count, num, num_c, num_i, t_idx;
            ext3D[] point = new ext3D[18];
            int[] relPointPos = new int[18];
            //init
            testInteraction.Clear();
            num_c = 0;
            num = 0;
            num_i = 0;
            t_idx = 0;
            // Corners in the world: turned by RT and moved by bPt.
            point[1] = objM[a].RT.TransformCoord(objM[a].primData.surface.s1.pt1);
            point[2] = objM[a].RT.TransformCoord(objM[a].primData.surface.s1.pt2);
            point[3] = objM[a].RT.TransformCoord(objM[a].primData.surface.s1.pt3);
            point[4] = objM[a].RT.TransformCoord(objM[a].primData.surface.s1.pt4);
            point[5] = objM[a].RT.TransformCoord(objM[a].primData.surface.s2.pt1);
            point[6] = objM[a].RT.TransformCoord(objM[a].primData.surface.s2.pt2);
            point[7] = objM[a].RT.TransformCoord(objM[a].primData.surface.s2.pt3);
            point[8] = objM[a].RT.TransformCoord(objM[a].primData.surface.s2.pt4);
            for (count = 1; count <= 8; count += 1)
            {
                point[count].x = point[count].x + objM[a].bPt.x;
                point[count].y = point[count].y + objM[a].bPt.y;
                point[count].z = point[count].z + objM[a].bPt.z;
            }
            for (count = 1; count <= 8; count += 1)
            {
                // Corners 1-8 belong to a and are tested against b; corners 9-16 belong to b and
                // are tested against a.
                relPointPos[count] = op3D.Point_Relative_Cuboid(point[count], b);
            }
            point[9] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt1);
            point[10] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt2);
            point[11] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt3);
            point[12] = objM[b].RT.TransformCoord(objM[b].primData.surface.s1.pt4);
            point[13] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt1);
            point[14] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt2);
            point[15] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt3);
            point[16] = objM[b].RT.TransformCoord(objM[b].primData.surface.s2.pt4);
            for (count = 9; count <= 16; count += 1)
            {
                point[count].x = point[count].x + objM[b].bPt.x;
                point[count].y = point[count].y + objM[b].bPt.y;
                point[count].z = point[count].z + objM[b].bPt.z;
            }
            for (count = 9; count <= 16; count += 1)
            {
                relPointPos[count] = op3D.Point_Relative_Cuboid(point[count], a);
            }

            for (count = 1; count <= 16; count += 1)
            {
                switch (relPointPos[count])
                {
                    case 1:     // in cuboid
                        num_c += 1;
                        break;
                    case -1:    // out of cuboid
                        num += 1;
                        // t_idx keeps the last outside corner, which is the only one when num ends
                        // as 1.
                        t_idx = count;
                        break;
                    case 0:     // on the surface
                        num_i += 1;
                        break;
                    default:
                        break;
                }
            }
            bool interactive;
            if (num == 1)
            {
                if (t_idx < 9)
                { //point[t_idx] belongs to cuboid A
                    interactive = op3D.Point_Interaction_Info_Cuboid(point[t_idx], b);
                }
                else
                { //point[t_idx] belongs to cuboid B
                    interactive = op3D.Point_Interaction_Info_Cuboid(point[t_idx], a);
                }
                return 1;
            }
            if (num > 1)
            {
                return 0;
            }
            // No corner outside: the edge test decides.
            interactive = op3D.Edge_Interaction_Cuboid_Cuboid(a, b);
            if (interactive)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The same decision as Int_Cuboid_Cuboid, except that b's corners are turned by a matrix
        /// built from the Euler angles ang rather than by b's RT.
        /// </summary>
        private int Int_Cuboid_Cuboid_v1(int a, int b)
        {
            int count, num, num_c, num_i, t_idx;
            ext3D[] point = new ext3D[18];
            int[] relPointPos = new int[18];
            // init
            testInteraction.Clear();
            num_c = 0;
            num = 0;
            num_i = 0;
            t_idx = 0;
            bool interactive;
            Matrix3D Mtemp = new Matrix3D();
            Mtemp.Reset();
            Mtemp = objM[a].RT.Clone();
            point[1] = Mtemp.TransformCoord(objM[a].primData.surface.s1.pt1);
            point[2] = Mtemp.TransformCoord(objM[a].primData.surface.s1.pt2);
            point[3] = Mtemp.TransformCoord(objM[a].primData.surface.s1.pt3);
            point[4] = Mtemp.TransformCoord(objM[a].primData.surface.s1.pt4);
            point[5] = Mtemp.TransformCoord(objM[a].primData.surface.s2.pt1);
            point[6] = Mtemp.TransformCoord(objM[a].primData.surface.s2.pt2);
            point[7] = Mtemp.TransformCoord(objM[a].primData.surface.s2.pt3);
            point[8] = Mtemp.TransformCoord(objM[a].primData.surface.s2.pt4);
            for (count = 1; count <= 8; count += 1)
            {
                point[count].x = point[count].x + objM[a].bPt.x;
                point[count].y = point[count].y + objM[a].bPt.y;
                point[count].z = point[count].z + objM[a].bPt.z;
            }
            for (count = 1; count <= 8; count += 1)
            {
                relPointPos[count] = op3D.Point_Relative_Cuboid(point[count], b);
            }
            Mtemp.Reset();
            // Mtemp is reset and rebuilt from ang, so b's orientation here comes from the stored
            // angles, not from the integrated RT.
            Mtemp.RotXYZ(objM[b].ang.x, objM[b].ang.y, objM[b].ang.z);

            point[9] = Mtemp.TransformCoord(objM[b].primData.surface.s1.pt1);
            point[10] = Mtemp.TransformCoord(objM[b].primData.surface.s1.pt2);
            point[11] = Mtemp.TransformCoord(objM[b].primData.surface.s1.pt3);
            point[12] = Mtemp.TransformCoord(objM[b].primData.surface.s1.pt4);
            point[13] = Mtemp.TransformCoord(objM[b].primData.surface.s2.pt1);
            point[14] = Mtemp.TransformCoord(objM[b].primData.surface.s2.pt2);
            point[15] = Mtemp.TransformCoord(objM[b].primData.surface.s2.pt3);
            point[16] = Mtemp.TransformCoord(objM[b].primData.surface.s2.pt4);

            for (count = 9; count <= 16; count += 1)
            {
                point[count].x = point[count].x + objM[b].bPt.x;
                point[count].y = point[count].y + objM[b].bPt.y;
                point[count].z = point[count].z + objM[b].bPt.z;
            }
            for (count = 9; count <= 16; count += 1)
            {
                relPointPos[count] = op3D.Point_Relative_Cuboid(point[count], a);
            }
            for (count = 1; count <= 16; count += 1)
            {
                switch (relPointPos[count])
                {
                    case 1:     // in cuboid
                        num_c += 1;
                        break;
                    case -1:    // out of cuboid
                        num += 1;
                        t_idx = count;
                        break;
                    case 0:     // on the surface
                        num_i += 1;
                        break;
                    default:
                        break;
                }
            }
            if (num == 1)
            {
                if (t_idx < 9)
                { //point[t_idx] belongs to cuboid A
                    interactive = op3D.Point_Interaction_Info_Cuboid(point[t_idx], b);
                }
                else
                { //point[t_idx] belongs to cuboid B
                    interactive = op3D.Point_Interaction_Info_Cuboid(point[t_idx], a);
                }
                return 1;
            }
            if (num > 1)
            {
                return 0;
            }
            interactive = op3D.Edge_Interaction_Cuboid_Cuboid(a, b);
            if (interactive)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Empties the neighbour lists of all bodies: every count to 0 and all 256 slots to 0,
        /// which Interaction treats as no neighbour.
        /// </summary>
        private void ResetObjNeighbours()
        {
            int i, j;
            for (i = 1; i <= lastMicrobe; i++)
            {
                objM[i].iActNbCount = 0;
                for (j = 0; j < 256; j++)
                {
                    objM[i].iActNb[j] = 0;
                }
            }
        }

        /// <summary>
        /// Checks each pair idx1 &lt; idx2 of MICROBE bodies once and records near pairs in both
        /// bodies' neighbour lists. Sphere-sphere and cuboid-cuboid pairs use a widened ball test,
        /// sphere-wall pairs a distance along the wall's axis; several type pairs are passed over
        /// without an entry, and unhandled ones show a message and are skipped.
        /// </summary>
        private bool SetObjNeighbours()
        {
            // eps_factor = 1.5 widens the squared test: for sizes 1 and 1 the limit is 1.5 * 4 =
            // 6, so centres up to about 2.449 apart count, against 2 for touching. A pair that
            // closes in between rebuilds can therefore already be on the list.
            double p1_x, p1_y, p1_z, p1_s, p2_x, p2_y, p2_z, p2_s, eps_factor = 1.5;
            int idx1, idx2;
            if (lastMicrobe > 1)
            {
                for (idx1 = 1; idx1 < lastMicrobe; idx1++)
                {
                    for (idx2 = idx1 + 1; idx2 <= lastMicrobe; idx2++)
                    {
                        if (objM[idx1].objType == objectType.MICROBE && objM[idx2].objType == objectType.MICROBE)
                        {
                            switch (objM[idx1].primType)
                            {
                                case primitiveType.TUBE_SEGMENT:
                                    break;
                                case primitiveType.SPHERE:
                                    switch (objM[idx2].primType)
                                    {
                                        case primitiveType.CYLINDER:
                                            break;
                                        case primitiveType.TUBE:
                                            break;
                                        case primitiveType.TUBE_SEGMENT:
                                            break;
                                        case primitiveType.SPHERE:
                                            p1_x = objM[idx1].bPt.x;
                                            p1_y = objM[idx1].bPt.y;
                                            p1_z = objM[idx1].bPt.z;
                                            p1_s = objM[idx1].objSize;
                                            p2_x = objM[idx2].bPt.x;
                                            p2_y = objM[idx2].bPt.y;
                                            p2_z = objM[idx2].bPt.z;
                                            p2_s = objM[idx2].objSize;
                                            if ((p1_x - p2_x) * (p1_x - p2_x) + (p1_y - p2_y) * (p1_y - p2_y) + (p1_z - p2_z) * (p1_z - p2_z) < eps_factor * (p1_s + p2_s) * (p1_s + p2_s))
                                            {
                                                // A pair is stored at index iActNbCount while fewer
                                                // than 256 slots are used; the counts grow in any
                                                // case, so a count above 256 tells Interaction that
                                                // the list overflowed.
                                                if (objM[idx1].iActNbCount < 256)
                                                {
                                                    objM[idx1].iActNb[objM[idx1].iActNbCount] = idx2;
                                                }
                                                if (objM[idx2].iActNbCount < 256)
                                                {
                                                    objM[idx2].iActNb[objM[idx2].iActNbCount] = idx1;
                                                }
                                                objM[idx1].iActNbCount += 1;
                                                objM[idx2].iActNbCount += 1;
                                            }
                                            break;
                                        case primitiveType.MAIN_PLANE:
                                            bool main_interactive = false;
                                            ext3D n = MainPlaneNormal(idx2);
                                            if (Math.Abs(n.x) > eps_global)
                                            { // main plane parallel to x-direction
                                                // The difference is signed: a sphere on the
                                                // smaller-coordinate side of the wall always counts,
                                                // one on the larger side only within 1.5 sizes.
                                                // Example with the wall at x = 0 and size 1: a
                                                // centre at x = 1.2 counts, at x = 2 does not, at x
                                                // = -5 counts.
                                                if (objM[idx1].bPt.x - objM[idx2].bPt.x < eps_factor * objM[idx1].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            else if (Math.Abs(n.y) > eps_global)
                                            {
                                                if (objM[idx1].bPt.y - objM[idx2].bPt.y < eps_factor * objM[idx1].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            else if (Math.Abs(n.z) > eps_global)
                                            {
                                                if (objM[idx1].bPt.z - objM[idx2].bPt.z < eps_factor * objM[idx1].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            if (main_interactive)
                                            {
                                                if (objM[idx1].iActNbCount < 256)
                                                {
                                                    objM[idx1].iActNb[objM[idx1].iActNbCount] = idx2;
                                                }
                                                if (objM[idx2].iActNbCount < 256)
                                                {
                                                    objM[idx2].iActNb[objM[idx2].iActNbCount] = idx1;
                                                }
                                                objM[idx1].iActNbCount += 1;
                                                objM[idx2].iActNbCount += 1;
                                            }
                                            break;
                                        default:
                                            // An unhandled primitive pair is reported and
                                            // skipped; the scan goes on with the next pair.
                                            MessageBox.Show("error: method SetObjNeighbours() -> unimplemented case");
                                            // continue moves on to the next idx2, so the message
                                            // appears once per such pair per rebuild.
                                            continue;
                                    }
                                    break;
                                case primitiveType.CYLINDER:
                                    switch (objM[idx2].primType)
                                    {
                                        case primitiveType.SPHERE:
                                            break;
                                        default:
                                            MessageBox.Show("error: method SetObjNeighbours() -> unimplemented case");
                                            continue;
                                    }
                                    break;
                                case primitiveType.TUBE:
                                    switch (objM[idx2].primType)
                                    {
                                        case primitiveType.SPHERE:
                                            break;
                                        default:
                                            MessageBox.Show("error: method SetObjNeighbours() -> unimplemented case");
                                            continue;
                                    }
                                    break;
                                // Wall first, sphere second: the same signed test with the roles
                                // swapped, measured from the wall to the sphere centre.
                                case primitiveType.MAIN_PLANE:
                                    switch (objM[idx2].primType)
                                    {
                                        case primitiveType.SPHERE:
                                            bool main_interactive = false;
                                            ext3D n = MainPlaneNormal(idx1);
                                            if (Math.Abs(n.x) > eps_global)
                                            { // main plane parallel to x-direction
                                                if (objM[idx2].bPt.x - objM[idx1].bPt.x < eps_factor * objM[idx2].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            else if (Math.Abs(n.y) > eps_global)
                                            {
                                                if (objM[idx2].bPt.y - objM[idx1].bPt.y < eps_factor * objM[idx2].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            else if (Math.Abs(n.z) > eps_global)
                                            {
                                                if (objM[idx2].bPt.z - objM[idx1].bPt.z < eps_factor * objM[idx2].objSize)
                                                {
                                                    main_interactive = true;
                                                }
                                            }
                                            if (main_interactive)
                                            {
                                                if (objM[idx2].iActNbCount < 256)
                                                {
                                                    objM[idx2].iActNb[objM[idx2].iActNbCount] = idx1;
                                                }
                                                if (objM[idx1].iActNbCount < 256)
                                                {
                                                    objM[idx1].iActNb[objM[idx1].iActNbCount] = idx2;
                                                }
                                                objM[idx2].iActNbCount += 1;
                                                objM[idx1].iActNbCount += 1;
                                            }
                                            break;
                                        case primitiveType.MAIN_PLANE:
                                            break;
                                        default:
                                            MessageBox.Show("error: method SetObjNeighbours() -> unimplemented case");
                                            continue;
                                    }
                                    break;
                                // Cuboids use the same widened ball test as spheres, with objSize
                                // as radius; a cuboid followed by any other type gets no entry and
                                // no message.
                                case primitiveType.CUBOID:
                                    switch (objM[idx2].primType)
                                    {
                                        case primitiveType.CUBOID:
                                            p1_x = objM[idx1].bPt.x;
                                            p1_y = objM[idx1].bPt.y;
                                            p1_z = objM[idx1].bPt.z;
                                            p1_s = objM[idx1].objSize;
                                            p2_x = objM[idx2].bPt.x;
                                            p2_y = objM[idx2].bPt.y;
                                            p2_z = objM[idx2].bPt.z;
                                            p2_s = objM[idx2].objSize;
                                            if ((p1_x - p2_x) * (p1_x - p2_x) + (p1_y - p2_y) * (p1_y - p2_y) + (p1_z - p2_z) * (p1_z - p2_z) < eps_factor * (p1_s + p2_s) * (p1_s + p2_s))
                                            {
                                                if (objM[idx1].iActNbCount < 256)
                                                {
                                                    objM[idx1].iActNb[objM[idx1].iActNbCount] = idx2;
                                                }
                                                if (objM[idx2].iActNbCount < 256)
                                                {
                                                    objM[idx2].iActNb[objM[idx2].iActNbCount] = idx1;
                                                }
                                                objM[idx1].iActNbCount += 1;
                                                objM[idx2].iActNbCount += 1;
                                            }
                                            break;
                                    }
                                    break;
                                default:
                                    MessageBox.Show("error: method SetObjNeighbours() -> unimplemented case");
                                    continue;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private void TestObjNeighbours()
        {
        }

        /// <summary>
        /// For each contact entry of the pair, finds the velocity of the contact point on both
        /// bodies, projects their difference onto the normal to set the collision flag, and with
        /// friction on sets the unit tangent of sliding. Returns the sliding speed of the last
        /// entry, or 0 without friction.
        /// </summary>
        private double objRelativeVelocity(int a, int b)
        {
            int count, dir;
            ext3D Vel_iPt_obj1, Vel_iPt_obj2, Delta_r, Delta_v_N, origin, temp4;
            double Delta_v_P = 0;
            // Zero start values; Velocity_InteractionPoint overwrites the two point velocities for
            // each entry.
            Vel_iPt_obj1.x = 0; Vel_iPt_obj1.y = 0; Vel_iPt_obj1.z = 0; Vel_iPt_obj1.inUse = true;
            Vel_iPt_obj2.x = 0; Vel_iPt_obj2.y = 0; Vel_iPt_obj2.z = 0; Vel_iPt_obj2.inUse = true;
            Delta_v_N.x = 0; Delta_v_N.y = 0; Delta_v_N.z = 0; Delta_v_N.inUse = true;
            origin.x = 0; origin.y = 0; origin.z = 0; origin.inUse = true;
            temp4.x = 0; temp4.y = 0; temp4.z = 0; temp4.inUse = true;

            for (count = 0; count < testInteraction.Count; count += 1)
            {
                if (testInteraction[count].orient == a)
                {
                    // dir is +1 when the normal points towards a and -1 otherwise; it sets the
                    // sign of the projection.
                    dir = 1;
                }
                else
                {
                    dir = -1;
                }
                // Both point velocities use the same iPt, with each body's own centre, speed and
                // spin.
                Velocity_InteractionPoint(count, a, ref Vel_iPt_obj1);
                Velocity_InteractionPoint(count, b, ref Vel_iPt_obj2);
                Delta_r.x = Vel_iPt_obj1.x - Vel_iPt_obj2.x;
                Delta_r.y = Vel_iPt_obj1.y - Vel_iPt_obj2.y;
                Delta_r.z = Vel_iPt_obj1.z - Vel_iPt_obj2.z;
                Delta_r.inUse = true;
                temp4 = testInteraction[count].iActVector;
                calc3D.ProjectVectorToVector(Delta_r, temp4, dir, ref Delta_v_N);

                // The sign test uses the normal's largest component; on a tie of x with y, y or z
                // is used, and on a tie with z, z. Example: iActVector (0.6, 0.8, 0) uses y.
                if (Math.Abs(testInteraction[count].iActVector.x) > Math.Abs(testInteraction[count].iActVector.y))
                {
                    if (Math.Abs(testInteraction[count].iActVector.x) > Math.Abs(testInteraction[count].iActVector.z))
                    { // iActVector.x has greatest value
                        if (Delta_v_N.x != 0)
                        {
                            // Opposite signs of normal and normal relative speed in that component
                            // mark a collision; the same sign marks separation, which objReaction
                            // damps.
                            if (testInteraction[count].iActVector.x / Delta_v_N.x < 0)
                            {
                                testInteraction[count].collision = true;
                            }
                            else
                            {
                                testInteraction[count].collision = false;
                            }
                        }
                        else
                        {
                            // No normal relative speed in that component counts as a collision, so
                            // resting contacts are not damped.
                            testInteraction[count].collision = true;
                        }
                    }
                    else
                    {
                        if (Delta_v_N.z != 0)
                        { // iActVector.z has greatest value
                            if (testInteraction[count].iActVector.z / Delta_v_N.z < 0)
                            {
                                testInteraction[count].collision = true;
                            }
                            else
                            {
                                testInteraction[count].collision = false;
                            }
                        }
                        else
                        {
                            testInteraction[count].collision = true;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(testInteraction[count].iActVector.y) > Math.Abs(testInteraction[count].iActVector.z))
                    { // iActVector.y has greatest value
                        if (Delta_v_N.y != 0)
                        {
                            if (testInteraction[count].iActVector.y / Delta_v_N.y < 0)
                            {
                                testInteraction[count].collision = true;
                            }
                            else
                            {
                                testInteraction[count].collision = false;
                            }
                        }
                        else
                        {
                            testInteraction[count].collision = true;
                        }
                    }
                    else
                    {
                        if (Delta_v_N.z != 0)
                        { // iActVector.z has greatest value
                            if (testInteraction[count].iActVector.z / Delta_v_N.z < 0)
                            {
                                testInteraction[count].collision = true;
                            }
                            else
                            {
                                testInteraction[count].collision = false;
                            }
                        }
                        else
                        {
                            testInteraction[count].collision = true;
                        }
                    }
                }
                // tangential velocity ( -> friction)
                if (modelParam.frictionActiv)
                {
                    // Friction part: two cross products with iActVector form for each body a
                    // direction across the normal, and the contact-point velocity projected onto
                    // it gives that body's sliding velocity; their difference is the relative
                    // sliding.
                    ext3D temp1, temp2, temp3, temp5, Delta_vR_obj1, Delta_vR_obj2;
                    temp1.x = 0; temp1.y = 0; temp1.z = 0; temp1.inUse = true;
                    temp2.x = 0; temp2.y = 0; temp2.z = 0; temp2.inUse = true;
                    temp3.x = 0; temp3.y = 0; temp3.z = 0; temp3.inUse = true;
                    temp5.x = 0; temp5.y = 0; temp5.z = 0; temp5.inUse = true;
                    Delta_vR_obj1.x = 0; Delta_vR_obj1.y = 0; Delta_vR_obj1.z = 0; Delta_vR_obj1.inUse = true;
                    Delta_vR_obj2.x = 0; Delta_vR_obj2.y = 0; Delta_vR_obj2.z = 0; Delta_vR_obj2.inUse = true;
                    // Delta_v_R_obj1 
                    calc3D.VektorProdukt(Vel_iPt_obj2, origin, testInteraction[count].iActVector, origin, ref temp1);
                    // Delta_v_R_obj2 
                    calc3D.VektorProdukt(Vel_iPt_obj1, origin, testInteraction[count].iActVector, origin, ref temp2);

                    calc3D.VektorProdukt(testInteraction[count].iActVector, origin, temp1, origin, ref temp5);
                    calc3D.VektorProdukt(testInteraction[count].iActVector, origin, temp2, origin, ref temp3);

                    calc3D.ProjectVectorToVector(Vel_iPt_obj2, temp5, 1, ref Delta_vR_obj1);
                    calc3D.ProjectVectorToVector(Vel_iPt_obj1, temp3, 1, ref Delta_vR_obj2);

                    // Delta_v_P is the length of that difference; a zero length leaves the tangent
                    // zero instead of dividing by it.
                    Delta_v_P = Math.Sqrt((Delta_vR_obj2.x - Delta_vR_obj1.x) * (Delta_vR_obj2.x - Delta_vR_obj1.x) + (Delta_vR_obj2.y - Delta_vR_obj1.y) * (Delta_vR_obj2.y - Delta_vR_obj1.y) + (Delta_vR_obj2.z - Delta_vR_obj1.z) * (Delta_vR_obj2.z - Delta_vR_obj1.z));
                    if (Delta_v_P != 0)
                    {
                        // The tangent is the difference of the two projected velocities with one
                        // sign when orient is a and the opposite sign otherwise, the same switch
                        // objReaction uses for the normal.
                        if (testInteraction[count].orient == a)
                        {
                            testInteraction[count].tangentVector.x = (Delta_vR_obj2.x - Delta_vR_obj1.x) / Delta_v_P;
                            testInteraction[count].tangentVector.y = (Delta_vR_obj2.y - Delta_vR_obj1.y) / Delta_v_P;
                            testInteraction[count].tangentVector.z = (Delta_vR_obj2.z - Delta_vR_obj1.z) / Delta_v_P;
                        }
                        else
                        {
                            testInteraction[count].tangentVector.x = (Delta_vR_obj1.x - Delta_vR_obj2.x) / Delta_v_P;
                            testInteraction[count].tangentVector.y = (Delta_vR_obj1.y - Delta_vR_obj2.y) / Delta_v_P;
                            testInteraction[count].tangentVector.z = (Delta_vR_obj1.z - Delta_vR_obj2.z) / Delta_v_P;
                        }
                    }
                    else
                    {
                        testInteraction[count].tangentVector.x = 0;
                        testInteraction[count].tangentVector.y = 0;
                        testInteraction[count].tangentVector.z = 0;
                    }
                }
            }
            // Only the last entry's value survives the loop; Interaction does not use the return
            // value.
            return Delta_v_P;
        }

        /// <summary>
        /// Velocity of contact point iNr as a point of body oNr: its centre velocity u plus the
        /// rotational part lever x omg, with the lever from the centre to iPt. Example: u =
        /// (1,0,0), omg = (0,0,2) and lever (0,1,0) give (1,0,0) + (2,0,0) = (3,0,0). The result is
        /// written to iVelocity.
        /// </summary>
        private void Velocity_InteractionPoint(int iNr, int oNr, ref ext3D iVelocity)
        {
            ext3D temp1, temp2;
            temp2.inUse = true;
            temp2.x = testInteraction[iNr].iPt.x - objM[oNr].bPt.x;
            temp2.y = testInteraction[iNr].iPt.y - objM[oNr].bPt.y;
            temp2.z = testInteraction[iNr].iPt.z - objM[oNr].bPt.z;
            ext3D temp3;
            double temp_length = Math.Sqrt(temp2.x * temp2.x + temp2.y * temp2.y + temp2.z * temp2.z);
            // A lever not longer than eps_global, or no spin, leaves only the centre velocity and
            // skips the cross product.
            if (Math.Abs(temp_length) > eps_global)
            {
                double temp_angVelocity = objM[oNr].omg_abs * temp_length;
                if (temp_angVelocity > 0)
                {
                    temp3.inUse = true;
                    temp3.x = 0;
                    temp3.y = 0;
                    temp3.z = 0;
                    temp1.inUse = true;
                    temp1.x = 0;
                    temp1.y = 0;
                    temp1.z = 0;
                    calc3D.VektorProdukt(temp1, temp2, temp1, objM[oNr].omg, ref temp3);
                    calc3D.VektorAddition(temp1, objM[oNr].u, temp1, temp3, ref iVelocity);
                }
                else
                {
                    iVelocity = objM[oNr].u;
                }
            }
            else
            {
                iVelocity = objM[oNr].u;
            }
        }

        /// <summary>
        /// Turns each contact entry into an equal and opposite normal force on the two bodies and
        /// the torque of that force about each centre, adding them to f and dm. The size comes from
        /// the depth with the averaged spring constants, reduced by the larger absorb factor when
        /// the contact is separating and damping is on; it is also stored in force.
        /// </summary>
        private void objReaction(int a, int b)
        {
            int count, test_num;
            double temp7;
            double F_NAx, F_NAy, F_NAz, F_NBx, F_NBy, F_NBz;
            test_num = testInteraction.Count;

            for (count = 0; count < test_num; count += 1)
            {
                // Example: c_iActLinear 100 and 200 average to 150, c_iActQuad 0 and depth 0.5
                // give 75. The quadratic term uses the depth squared, so it never changes sign.
                temp7 = 0.5 * (objM[a].c_iActLinear + objM[b].c_iActLinear) * Math.Abs(testInteraction[count].depth) + 0.5 * (objM[a].c_iActQuad + objM[b].c_iActQuad) * testInteraction[count].depth * testInteraction[count].depth;
                if (!testInteraction[count].collision)
                {
                    // On a separating contact with damping, the factor is 1 minus the larger
                    // absorb factor: 0.2 and 0.5 give 0.5, so 75 becomes 37.5.
                    if (objM[a].iActDamping || objM[b].iActDamping)
                    {
                        double temp_absorb1, temp_absorb2, absorbFactor;
                        temp_absorb1 = objM[a].iActAbsorbFactor;
                        temp_absorb2 = objM[b].iActAbsorbFactor;
                        if (temp_absorb1 > temp_absorb2)
                        {
                            absorbFactor = 1 - objM[a].iActAbsorbFactor;
                        }
                        else
                        {
                            absorbFactor = 1 - objM[b].iActAbsorbFactor;
                        }
                        temp7 = absorbFactor * temp7;
                    }
                }
                testInteraction[count].force = temp7;
                // The force on a is along iActVector when the normal points towards a, else
                // against it; b gets the opposite. For the sphere pair in Int_Sphere_Sphere
                // (orient b, normal (1,0,0)) a gets (-75,0,0) and b (75,0,0).
                if (testInteraction[count].orient == a)
                {
                    F_NAx = temp7 * testInteraction[count].iActVector.x;
                    F_NAy = temp7 * testInteraction[count].iActVector.y;
                    F_NAz = temp7 * testInteraction[count].iActVector.z;
                }
                else
                {
                    F_NAx = temp7 * (-testInteraction[count].iActVector.x);
                    F_NAy = temp7 * (-testInteraction[count].iActVector.y);
                    F_NAz = temp7 * (-testInteraction[count].iActVector.z);
                }
                F_NBx = -F_NAx;
                F_NBy = -F_NAy;
                F_NBz = -F_NAz;
                objM[a].f.x += F_NAx;
                objM[a].f.y += F_NAy;
                objM[a].f.z += F_NAz;
                objM[b].f.x += F_NBx;
                objM[b].f.y += F_NBy;
                objM[b].f.z += F_NBz;
                ext3D temp1, temp2, temp3, temp4, temp5, temp6, temp9, temp10;
                // Lever arms run from each centre to iPt; the torques are formed by
                // calc3D.VektorProdukt from each body's force and lever, with zero vectors as the
                // second points.
                temp1.x = testInteraction[count].iPt.x - objM[a].bPt.x; temp1.y = testInteraction[count].iPt.y - objM[a].bPt.y; temp1.z = testInteraction[count].iPt.z - objM[a].bPt.z; temp1.inUse = true;
                temp3.x = F_NAx; temp3.y = F_NAy; temp3.z = F_NAz; temp3.inUse = true;
                temp6.x = testInteraction[count].iPt.x - objM[b].bPt.x; temp6.y = testInteraction[count].iPt.y - objM[b].bPt.y; temp6.z = testInteraction[count].iPt.z - objM[b].bPt.z; temp6.inUse = true;
                temp9.x = F_NBx; temp9.y = F_NBy; temp9.z = F_NBz; temp9.inUse = true;

                temp2.x = 0; temp2.y = 0; temp2.z = 0; temp2.inUse = true;
                temp4.x = 0; temp4.y = 0; temp4.z = 0; temp4.inUse = true;
                temp5.x = 0; temp5.y = 0; temp5.z = 0; temp5.inUse = true;
                temp10.x = 0; temp10.y = 0; temp10.z = 0; temp10.inUse = true;
                // M_NA 
                calc3D.VektorProdukt(temp3, temp2, temp1, temp2, ref temp4);
                // M_NB 
                calc3D.VektorProdukt(temp9, temp2, temp6, temp2, ref temp10);
                objM[a].dm.x += temp4.x; objM[b].dm.x += temp10.x;
                objM[a].dm.y += temp4.y; objM[b].dm.y += temp10.y;
                objM[a].dm.z += temp4.z; objM[b].dm.z += temp10.z;
            }
        }

        /// <summary>
        /// Normal force as in objReaction, but the torque is built in body frames: lever arms,
        /// shifted by iActVector for some components, and forces are turned by RT_INV, each torque
        /// component comes from its own cross product, and the result is turned back with RT and
        /// subtracted from dm.
        /// </summary>
        private void objReaction_v1(int a, int b)
        {
            int count, test_num;
            double temp7;
            double F_NAx, F_NAy, F_NAz, F_NBx, F_NBy, F_NBz;
            test_num = testInteraction.Count;

            for (count = 0; count < test_num; count += 1)
            {
                temp7 = 0.5 * (objM[a].c_iActLinear + objM[b].c_iActLinear) * Math.Abs(testInteraction[count].depth) + 0.5 * (objM[b].c_iActQuad + objM[b].c_iActQuad) * testInteraction[count].depth * testInteraction[count].depth;
                if (!testInteraction[count].collision)
                {
                    if (objM[a].iActDamping || objM[b].iActDamping)
                    {
                        double absorbFactor, absorb1, absorb2;
                        absorb1 = objM[a].iActAbsorbFactor;
                        absorb2 = objM[b].iActAbsorbFactor;
                        if (absorb1 > absorb2)
                        {
                            absorbFactor = 1 - objM[a].iActAbsorbFactor;
                        }
                        else
                        {
                            absorbFactor = 1 - objM[b].iActAbsorbFactor;
                        }
                        temp7 = absorbFactor * temp7;
                    }
                }
                testInteraction[count].force = temp7;
                if (testInteraction[count].orient == a)
                {
                    F_NAx = temp7 * testInteraction[count].iActVector.x;
                    F_NAy = temp7 * testInteraction[count].iActVector.y;
                    F_NAz = temp7 * testInteraction[count].iActVector.z;
                }
                else
                {
                    F_NAx = temp7 * (-testInteraction[count].iActVector.x);
                    F_NAy = temp7 * (-testInteraction[count].iActVector.y);
                    F_NAz = temp7 * (-testInteraction[count].iActVector.z);
                }
                F_NBx = -F_NAx;
                F_NBy = -F_NAy;
                F_NBz = -F_NAz;
                objM[a].f.x += F_NAx;
                objM[a].f.y += F_NAy;
                objM[a].f.z += F_NAz;
                objM[b].f.x += F_NBx;
                objM[b].f.y += F_NBy;
                objM[b].f.z += F_NBz;
                double temp_length;
                ext3D temp1, temp2, temp3, temp4, temp5, temp6, temp9, temp10;
                ext3D temp18, temp19, temp20, temp21, temp22, temp23, temp24, temp25, temp26;
                Matrix3D Mtemp1 = new Matrix3D();
                Mtemp1.Reset();
                Mtemp1 = objM[a].RT_INV.Clone();
                Matrix3D Mtemp2 = new Matrix3D();
                Mtemp2.Reset();
                Mtemp2 = objM[b].RT_INV.Clone();

                temp2.x = testInteraction[count].iPt.x - objM[a].bPt.x + testInteraction[count].iActVector.x;
                temp2.y = testInteraction[count].iPt.y - objM[a].bPt.y + testInteraction[count].iActVector.y;
                temp2.z = testInteraction[count].iPt.z - objM[a].bPt.z + testInteraction[count].iActVector.z;
                temp2.inUse = true;
                temp3.x = testInteraction[count].iPt.x - objM[a].bPt.x;
                temp3.y = testInteraction[count].iPt.y - objM[a].bPt.y;
                temp3.z = testInteraction[count].iPt.z - objM[a].bPt.z;
                temp3.inUse = true;
                temp6.x = testInteraction[count].iPt.x - objM[b].bPt.x + testInteraction[count].iActVector.x;
                temp6.y = testInteraction[count].iPt.y - objM[b].bPt.y + testInteraction[count].iActVector.y;
                temp6.z = testInteraction[count].iPt.z - objM[b].bPt.z + testInteraction[count].iActVector.z;
                temp6.inUse = true;
                temp9.x = testInteraction[count].iPt.x - objM[b].bPt.x;
                temp9.y = testInteraction[count].iPt.y - objM[b].bPt.y;
                temp9.z = testInteraction[count].iPt.z - objM[b].bPt.z;
                temp9.inUse = true;
                temp1 = Mtemp1.TransformCoord(temp2);
                temp4 = Mtemp1.TransformCoord(temp3);
                temp5 = Mtemp2.TransformCoord(temp6);
                temp10 = Mtemp2.TransformCoord(temp9);
                //rotate to body coordinates
                temp22.x = F_NAx;
                temp22.y = F_NAy;
                temp22.z = F_NAz;
                temp22.inUse = true;
                temp23.x = F_NBx;
                temp23.y = F_NBy;
                temp23.z = F_NBz;
                temp23.inUse = true;
                temp18 = Mtemp1.TransformCoord(temp22);
                temp19 = Mtemp2.TransformCoord(temp23);

                temp21.x = 0; temp21.y = 0; temp21.z = 0; temp21.inUse = true;
                temp26.x = 0; temp26.y = 0; temp26.z = 0; temp26.inUse = true;
                temp24.x = 0; temp24.y = 0; temp24.z = 0; temp24.inUse = true;
                temp25.x = 0; temp25.y = 0; temp25.z = 0; temp25.inUse = true;
                // A body-frame force not longer than eps_global leaves its torque component at 0.
                temp_length = eps_global * eps_global;
                temp20.x = temp18.x;
                temp20.y = temp18.y;
                temp20.z = temp18.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp2, temp21, temp20, temp21, ref temp26);
                    temp24.x = temp26.x;
                }
                temp20.x = temp19.x;
                temp20.y = temp19.y;
                temp20.z = temp19.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp6, temp21, temp20, temp21, ref temp26);
                    temp25.x = temp26.x;
                }
                temp20.x = temp18.x;
                temp20.y = temp18.y;
                temp20.z = temp18.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp1, temp21, temp20, temp21, ref temp26);
                    temp24.y = temp26.y;
                }
                temp20.x = temp19.x;
                temp20.y = temp19.y;
                temp20.z = temp19.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp5, temp21, temp20, temp21, ref temp26);
                    temp25.y = temp26.y;
                }
                temp20.x = temp18.x;
                temp20.y = temp18.y;
                temp20.z = temp18.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp1, temp21, temp20, temp21, ref temp26);
                    temp24.z = temp26.z;
                }
                temp20.x = temp19.x;
                temp20.y = temp19.y;
                temp20.z = temp19.z;
                temp20.inUse = true;
                if ((temp20.x * temp20.x + temp20.y * temp20.y + temp20.z * temp20.z) > temp_length)
                {
                    calc3D.VektorProdukt(temp5, temp21, temp20, temp21, ref temp26);
                    temp25.z = temp26.z;
                }

                Matrix3D Mtemp3 = new Matrix3D();
                Mtemp3.Reset();
                Mtemp3 = objM[a].RT.Clone();
                Matrix3D Mtemp4 = new Matrix3D();
                Mtemp4.Reset();
                Mtemp4 = objM[b].RT.Clone();
                ext3D temp11, temp12;
                temp11 = Mtemp3.TransformCoord(temp24);
                temp12 = Mtemp4.TransformCoord(temp25);
                objM[a].dm.x -= temp11.x;
                objM[b].dm.x -= temp12.x;
                objM[a].dm.y -= temp11.y;
                objM[b].dm.y -= temp12.y;
                objM[a].dm.z -= temp11.z;
                objM[b].dm.z -= temp12.z;
            }
        }

        /// <summary>
        /// Normal force as in objReaction; the torque uses lever arms and the normal, reversed for
        /// a, turned into each body's frame with RT_INV and scaled by the force size, one component
        /// per cross product, and is applied to dm without turning it back to the world frame.
        /// </summary>
        private void objReaction_v2(int a, int b)
        {
            int count, test_num;
            double temp7;
            double F_NAx, F_NAy, F_NAz, F_NBx, F_NBy, F_NBz;
            test_num = testInteraction.Count;
            for (count = 0; count < test_num; count += 1)
            {
                temp7 = 0.5 * (objM[a].c_iActLinear + objM[b].c_iActLinear) * Math.Abs(testInteraction[count].depth) +
                0.5 * (objM[b].c_iActQuad + objM[b].c_iActQuad) * testInteraction[count].depth * testInteraction[count].depth;
                if (!testInteraction[count].collision)
                {
                    if (objM[a].iActDamping || objM[b].iActDamping)
                    {
                        double absorbFactor, absorb1, absorb2;
                        absorb1 = objM[a].iActAbsorbFactor;
                        absorb2 = objM[b].iActAbsorbFactor;
                        if (absorb1 > absorb2)
                        {
                            absorbFactor = 1 - objM[a].iActAbsorbFactor;
                        }
                        else
                        {
                            absorbFactor = 1 - objM[b].iActAbsorbFactor;
                        }
                        temp7 = absorbFactor * temp7;
                    }
                }
                testInteraction[count].force = temp7;
                if (testInteraction[count].orient == a)
                {
                    F_NAx = temp7 * testInteraction[count].iActVector.x;
                    F_NAy = temp7 * testInteraction[count].iActVector.y;
                    F_NAz = temp7 * testInteraction[count].iActVector.z;
                }
                else
                {
                    F_NAx = temp7 * (-testInteraction[count].iActVector.x);
                    F_NAy = temp7 * (-testInteraction[count].iActVector.y);
                    F_NAz = temp7 * (-testInteraction[count].iActVector.z);
                }
                F_NBx = -F_NAx;
                F_NBy = -F_NAy;
                F_NBz = -F_NAz;
                objM[a].f.x += F_NAx;
                objM[a].f.y += F_NAy;
                objM[a].f.z += F_NAz;
                objM[b].f.x += F_NBx;
                objM[b].f.y += F_NBy;
                objM[b].f.z += F_NBz;
                ext3D temp2, temp3, temp6, temp9, temp10, temp12, temp13, temp14, temp15, temp16, temp17;
                Matrix3D Mtemp1 = new Matrix3D();
                Mtemp1.Reset();
                Mtemp1 = objM[a].RT_INV.Clone();
                Matrix3D Mtemp2 = new Matrix3D();
                Mtemp2.Reset();
                Mtemp2 = objM[b].RT_INV.Clone();
                temp3.x = testInteraction[count].iPt.x - objM[a].bPt.x;
                temp3.y = testInteraction[count].iPt.y - objM[a].bPt.y;
                temp3.z = testInteraction[count].iPt.z - objM[a].bPt.z;
                temp3.inUse = true;
                temp6.x = -testInteraction[count].iActVector.x;
                temp6.y = -testInteraction[count].iActVector.y;
                temp6.z = -testInteraction[count].iActVector.z;
                temp6.inUse = true;
                temp9.x = testInteraction[count].iPt.x - objM[b].bPt.x;
                temp9.y = testInteraction[count].iPt.y - objM[b].bPt.y;
                temp9.z = testInteraction[count].iPt.z - objM[b].bPt.z;
                temp9.inUse = true;
                temp12.x = testInteraction[count].iActVector.x;
                temp12.y = testInteraction[count].iActVector.y;
                temp12.z = testInteraction[count].iActVector.z;
                temp12.inUse = true;
                temp2 = Mtemp1.TransformCoord(temp3);
                temp3 = Mtemp1.TransformCoord(temp6);
                temp6 = Mtemp2.TransformCoord(temp9);
                temp9 = Mtemp2.TransformCoord(temp12);
                temp13.x = 0; temp13.y = 0; temp13.z = 0; temp13.inUse = true;
                temp12.x = 0; temp12.y = 0; temp12.z = 0; temp12.inUse = true;
                temp14.x = 0; temp14.y = 0; temp14.z = 0; temp14.inUse = true;
                temp15.x = 0; temp15.y = 0; temp15.z = 0; temp15.inUse = true;
                temp12.x = temp2.x;
                temp12.y = temp2.y;
                temp12.z = temp2.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp3.x;
                temp10.y = temp7 * temp3.y;
                temp10.z = temp7 * temp3.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp14);
                temp16.x = temp14.x;
                temp12.x = temp6.x;
                temp12.y = temp6.y;
                temp12.z = temp6.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp9.x;
                temp10.y = temp7 * temp9.y;
                temp10.z = temp7 * temp9.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp15);
                temp17.x = temp15.x;
                temp12.x = temp2.x;
                temp12.y = temp2.y;
                temp12.z = temp2.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp3.x;
                temp10.y = temp7 * temp3.y;
                temp10.z = temp7 * temp3.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp14);
                temp16.y = temp14.y;
                temp12.x = temp6.x;
                temp12.y = temp6.y;
                temp12.z = temp6.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp9.x;
                temp10.y = temp7 * temp9.y;
                temp10.z = temp7 * temp9.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp15);
                temp17.y = temp15.y;
                temp12.x = temp2.x;
                temp12.y = temp2.y;
                temp12.z = temp2.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp3.x;
                temp10.y = temp7 * temp3.y;
                temp10.z = temp7 * temp3.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp14);
                temp16.z = temp14.z;
                temp12.x = temp6.x;
                temp12.y = temp6.y;
                temp12.z = temp6.z;
                temp12.inUse = true;
                temp10.x = temp7 * temp9.x;
                temp10.y = temp7 * temp9.y;
                temp10.z = temp7 * temp9.z;
                temp10.inUse = true;
                calc3D.VektorProdukt(temp12, temp13, temp10, temp13, ref temp15);
                temp17.z = temp15.z;

                objM[a].dm.x += temp16.x;
                objM[b].dm.x += temp17.x;
                objM[a].dm.y += temp16.y;
                objM[b].dm.y -= temp17.y;
                objM[a].dm.z += temp16.z;
                objM[b].dm.z += temp17.z;
            }
        }

        /// <summary>
        /// Follows objReaction: normal force from the depth, damping on separating contacts, equal
        /// and opposite forces on both bodies, and torques from the lever arms at iPt.
        /// </summary>
        private void objReaction_v3(int a, int b)
        {
            int count, test_num;
            double temp7;
            double F_NAx, F_NAy, F_NAz, F_NBx, F_NBy, F_NBz;
            test_num = testInteraction.Count;

            for (count = 0; count < test_num; count += 1)
            {
                temp7 = 0.5 * (objM[a].c_iActLinear + objM[b].c_iActLinear) * Math.Abs(testInteraction[count].depth) + 0.5 * (objM[b].c_iActQuad + objM[b].c_iActQuad) * testInteraction[count].depth * testInteraction[count].depth;
                if (!testInteraction[count].collision)
                {
                    if (objM[a].iActDamping || objM[b].iActDamping)
                    {
                        double temp_absorb1, temp_absorb2, absorbFactor;
                        temp_absorb1 = objM[a].iActAbsorbFactor;
                        temp_absorb2 = objM[b].iActAbsorbFactor;
                        if (temp_absorb1 > temp_absorb2)
                        {
                            absorbFactor = 1 - objM[a].iActAbsorbFactor;
                        }
                        else
                        {
                            absorbFactor = 1 - objM[b].iActAbsorbFactor;
                        }
                        temp7 = absorbFactor * temp7;
                    }
                }
                testInteraction[count].force = temp7;
                if (testInteraction[count].orient == a)
                {
                    F_NAx = temp7 * testInteraction[count].iActVector.x;
                    F_NAy = temp7 * testInteraction[count].iActVector.y;
                    F_NAz = temp7 * testInteraction[count].iActVector.z;
                }
                else
                {
                    F_NAx = temp7 * (-testInteraction[count].iActVector.x);
                    F_NAy = temp7 * (-testInteraction[count].iActVector.y);
                    F_NAz = temp7 * (-testInteraction[count].iActVector.z);
                }
                F_NBx = -F_NAx;
                F_NBy = -F_NAy;
                F_NBz = -F_NAz;
                objM[a].f.x += F_NAx;
                objM[a].f.y += F_NAy;
                objM[a].f.z += F_NAz;
                objM[b].f.x += F_NBx;
                objM[b].f.y += F_NBy;
                objM[b].f.z += F_NBz;
                // M_NA
                ext3D temp1, temp2, temp3, temp4, temp5, temp6, temp9, temp10;
                temp1.x = testInteraction[count].iPt.x - objM[a].bPt.x; temp1.y = testInteraction[count].iPt.y - objM[a].bPt.y; temp1.z = testInteraction[count].iPt.z - objM[a].bPt.z; temp1.inUse = true;
                temp3.x = F_NAx; temp3.y = F_NAy; temp3.z = F_NAz; temp3.inUse = true;
                temp6.x = testInteraction[count].iPt.x - objM[b].bPt.x; temp6.y = testInteraction[count].iPt.y - objM[b].bPt.y; temp6.z = testInteraction[count].iPt.z - objM[b].bPt.z; temp6.inUse = true;
                temp9.x = F_NBx; temp9.y = F_NBy; temp9.z = F_NBz; temp9.inUse = true;

                temp2.x = 0; temp2.y = 0; temp2.z = 0; temp2.inUse = true;
                temp4.x = 0; temp4.y = 0; temp4.z = 0; temp4.inUse = true;
                temp5.x = 0; temp5.y = 0; temp5.z = 0; temp5.inUse = true;
                temp10.x = 0; temp10.y = 0; temp10.z = 0; temp10.inUse = true;
                // M_NA 
                calc3D.VektorProdukt(temp3, temp2, temp1, temp2, ref temp4);
                // M_NB 
                calc3D.VektorProdukt(temp9, temp2, temp6, temp2, ref temp10);
                objM[a].dm.x += temp4.x;
                objM[b].dm.x += temp10.x;
                objM[a].dm.y += temp4.y;
                objM[b].dm.y += temp10.y;
                objM[a].dm.z += temp4.z;
                objM[b].dm.z += temp10.z;
            }
        }

        /// <summary>
        /// Follows objReaction as well: the same force direction rule by orient, damping only on
        /// separating contacts, and the torque of each force about its body's centre added to dm.
        /// </summary>
        private void objReaction_v4(int a, int b)
        {
            int count, test_num;
            double temp7;
            double F_NAx, F_NAy, F_NAz, F_NBx, F_NBy, F_NBz;
            test_num = testInteraction.Count;

            for (count = 0; count < test_num; count += 1)
            {
                temp7 = 0.5 * (objM[a].c_iActLinear + objM[b].c_iActLinear) * Math.Abs(testInteraction[count].depth) + 0.5 * (objM[b].c_iActQuad + objM[b].c_iActQuad) * testInteraction[count].depth * testInteraction[count].depth;
                if (!testInteraction[count].collision)
                {
                    if (objM[a].iActDamping || objM[b].iActDamping)
                    {
                        double temp_absorb1, temp_absorb2, absorbFactor;
                        temp_absorb1 = objM[a].iActAbsorbFactor;
                        temp_absorb2 = objM[b].iActAbsorbFactor;
                        if (temp_absorb1 > temp_absorb2)
                        {
                            absorbFactor = 1 - objM[a].iActAbsorbFactor;
                        }
                        else
                        {
                            absorbFactor = 1 - objM[b].iActAbsorbFactor;
                        }
                        temp7 = absorbFactor * temp7;
                    }
                }
                testInteraction[count].force = temp7;
                if (testInteraction[count].orient == a)
                {
                    F_NAx = temp7 * testInteraction[count].iActVector.x;
                    F_NAy = temp7 * testInteraction[count].iActVector.y;
                    F_NAz = temp7 * testInteraction[count].iActVector.z;
                }
                else
                {
                    F_NAx = temp7 * (-testInteraction[count].iActVector.x);
                    F_NAy = temp7 * (-testInteraction[count].iActVector.y);
                    F_NAz = temp7 * (-testInteraction[count].iActVector.z);
                }
                F_NBx = -F_NAx;
                F_NBy = -F_NAy;
                F_NBz = -F_NAz;
                objM[a].f.x += F_NAx;
                objM[a].f.y += F_NAy;
                objM[a].f.z += F_NAz;
                objM[b].f.x += F_NBx;
                objM[b].f.y += F_NBy;
                objM[b].f.z += F_NBz;
                ext3D temp1, temp2, temp3, temp4, temp5, temp6, temp9, temp10;
                temp1.x = testInteraction[count].iPt.x - objM[a].bPt.x; temp1.y = testInteraction[count].iPt.y - objM[a].bPt.y; temp1.z = testInteraction[count].iPt.z - objM[a].bPt.z; temp1.inUse = true;
                temp3.x = F_NAx; temp3.y = F_NAy; temp3.z = F_NAz; temp3.inUse = true;
                temp6.x = testInteraction[count].iPt.x - objM[b].bPt.x; temp6.y = testInteraction[count].iPt.y - objM[b].bPt.y; temp6.z = testInteraction[count].iPt.z - objM[b].bPt.z; temp6.inUse = true;
                temp9.x = F_NBx; temp9.y = F_NBy; temp9.z = F_NBz; temp9.inUse = true;

                temp2.x = 0; temp2.y = 0; temp2.z = 0; temp2.inUse = true;
                temp4.x = 0; temp4.y = 0; temp4.z = 0; temp4.inUse = true;
                temp5.x = 0; temp5.y = 0; temp5.z = 0; temp5.inUse = true;
                temp10.x = 0; temp10.y = 0; temp10.z = 0; temp10.inUse = true;
                calc3D.VektorProdukt(temp3, temp2, temp1, temp2, ref temp4);
                calc3D.VektorProdukt(temp9, temp2, temp6, temp2, ref temp10);
                objM[a].dm.x += temp4.x;
                objM[b].dm.x += temp10.x;
                objM[a].dm.y += temp4.y;
                objM[b].dm.y += temp10.y;
                objM[a].dm.z += temp4.z;
                objM[b].dm.z += temp10.z;
            }
        }
    }
}
