/*
 * Computes refrigerant state properties and evaluates fitted curves for the rest of the program.
 * MartinHowConstant turns the critical data in a MitarenGlobalVar into coefficient groups and
 * solves a quintic in (V − B) by Newton's method. MartinHowEnthalpy then reads those groups, V and
 * B back from the same object, and getH and getH4 call the two in that order. Most other members
 * split a comma-separated coefficient string, match each entry on its first few characters and sum
 * a polynomial. In those readers, unmatched entries are skipped and absent coefficients stay at
 * zero. The rest are closed-form formulas, piecewise curves and one short Newton solve.
 */
using System;
using System.Linq;

namespace SyneMex.Common
{
    /// <summary>
    /// Static helpers that compute refrigerant properties from a cubic-free real-gas equation of
    /// state, and evaluate fitted curves whose coefficients arrive as comma-separated "name=value"
    /// text. Every member is stateless except that the ref methods write results back into the
    /// MitarenGlobalVar passed in.
    /// </summary>
    public static class MathForSELNEZO
    {
        /// <summary>
        /// Builds the equation-of-state coefficients from the critical data in mgv, then solves for
        /// the specific volume at mgv.T and mgv.P. It stores both the coefficients and V in mgv, so
        /// it must run before MartinHowEnthalpy, which reads them. Inputs TC and TTB are in °C and
        /// are shifted to kelvin here. VC is per unit mass and is multiplied by MW to make it
        /// molar.
        /// </summary>
        public static void MartinHowConstant(ref MitarenGlobalVar mgv)
        {
            // Offset from °C to K. Tc, Tb and the working temperature are all shifted by it, so
            // every temperature term below is absolute.
            double T0 = 273.15;
            // Gas constant used throughout this class. The same value appears in getZ, getV and
            // MartinHowEnthalpy, and the units must agree with the scaled Pc.
            double R = 82.055;
            // Exponent factor of the temperature terms, which take the form exp(-Em*T/Tc).
            // MartinHowEnthalpy repeats this value as -5.475/(TC + 273.15), so the two must change
            // together.
            double Em = 5.475;
            // Divisor for the second reference volume RRT = Vc/K - B, used in the A2 and A3 fits.
            double K = 1.8;
            // Multiplier of Lnp at the RRT point in the A2 expression.
            double L = 3;
            // These locals are copies of the inputs. The shifts below change only the locals, so
            // mgv.TC, mgv.VC, mgv.TTB and mgv.PC keep the caller's units. That is why
            // MartinHowEnthalpy adds 273.15 to mgv.TC again on its own instead of reading a kelvin
            // value.
            double Pc = mgv.PC;
            double Tc = mgv.TC;
            double Vc = mgv.VC;
            double Tb = mgv.TTB;
            double M1 = mgv.MW;
            // P0 is not rescaled here. It becomes the x⁵ coefficient of the Newton polynomial,
            // next to terms built from the scaled Pc. At T = Tc with P0 equal to the scaled Pc, x
            // = val2 solves that polynomial (see the comment on B2).
            double P0 = mgv.P;
            // Working temperature in kelvin. mgv.T is taken as °C.
            double TT0 = mgv.T + 273.15;

            // These shifts must come before Beta, Rou, ex1 and Lnp, which all read the converted
            // Tc, Tb and Vc. Example: TC = 132.25 °C gives Tc = 405.4 K, and VC = 4.25 with MW =
            // 17.03 gives Vc ≈ 72.38.
            Tc = Tc + T0;
            // From here on Vc is molar, and so is every volume derived from it: B, val2, RRT and
            // the mgv.V stored at the end.
            Vc = Vc * M1;
            // Tb is read only in Lnp, where Tb − Tc forms a denominator, so the two temperatures
            // must differ.
            Tb = Tb + T0;
            // Pc is rescaled before use. Rou, Lnp, B and every P0-free term below assume this
            // scaled pressure, so P0 from mgv.P must be in the same unit for the Newton solve to
            // balance.
            Pc = Pc * 0.00986;

            //Beta
            double Beta = 30 + 2.42 * Tc - 0.000567 * Math.Pow(Tc, 2);

            // Rou is the critical compressibility Pc*Vc/(R*Tc). It sets ex1, Bpr and the (1 - Rou)
            // term in B0.
            double Rou = Pc * Vc / R / Tc;
            // ex1 is a third reference temperature, a fraction of Tc that falls as Rou rises.
            // Example: Rou = 0.27 gives 0.9869 − 0.6751 × 0.27 ≈ 0.805, so ex1 ≈ 0.805 Tc. It is
            // used only in B0, both directly and through exp(−Em·ex1/Tc) in the B0 denominator.
            double ex1 = Tc * (0.9869 - 0.6751 * Rou);
            double Lnp;

            // Lnp is built from the log of the scaled Pc and the boiling and critical
            // temperatures. Tb equal to Tc divides by zero.
            Lnp = -0.9076 * (Tb * Math.Log(Pc) / (Tb - Tc) - 1) * Pc / Tc;

            
            // Diatb is the gap between Beta and Tc. A0 divides by it, so Beta equal to Tc would
            // make A0 infinite. Example: Tc = 400 K gives Beta = 30 + 968 − 90.72 = 907.28 and
            // Diatb = 507.28.
            double Diatb = Beta - Tc;
            // Exp1 is the exponential term evaluated at T = Beta. With Tc = 400 K and Beta =
            // 907.28, the exponent is −5.475 × 2.268 ≈ −12.42, so Exp1 ≈ 4.0e−6, far below Exp2.
            double Exp1 = Math.Exp(-Em * Beta / Tc);
            // Exp2 = e^-5.475 ≈ 0.00419. This is the exponential term evaluated at T = Tc, which
            // is why it appears wherever a coefficient is fixed at the critical point.
            double Exp2 = Math.Exp(-Em);
            // Bpr is a quadratic in Rou. Because Rou = Pc·Vc/(R·Tc), the factor R·Tc/Pc in B
            // equals Vc/Rou, so B = Vc·(1 − Bpr/(15·Rou)). Example: Rou = 0.27 gives Bpr ≈ 3.220,
            // B ≈ 0.205 Vc and val2 ≈ 0.795 Vc.
            double Bpr = 20.533 * Rou - 31.883 * Rou * Rou;
            // B is the co-volume. The solver works in (V - B), and mgv.V adds B back at the end.
            double B = Vc - Bpr * R * Tc / 15 / Pc;
            // val2 = Vc - B is the critical volume measured from the co-volume. Its powers 2..5
            // appear in B1..B4 and in the A2/B7 constraints.
            double val2 = Vc - B;
            // With the same example, RRT = Vc/1.8 − 0.205 Vc ≈ 0.351 Vc. That lies below val2 ≈
            // 0.795 Vc, so the A3 and A2 denominators are not zero for it.
            double RRT;
            // Each of these sixteen locals is assigned once below, except B0, which is formed as a
            // numerator and then divided in place. The required order is B4..B1 first, then B0,
            // A0, A4, A3, A2 and A1, with B7, B6 and B5 last, because each step reads values set
            // by the ones before it.
            double B7, B6, B5, B4, B3, B2, B1, B0, A7, A6, A5, A4, A3, A2, A1, A0;


            // RRT is a second reference volume, also measured from B. If it equals val2, the
            // denominators in A3 and A2 are zero.
            RRT = Vc / K - B;

            // B4..B1 collect the terms of the critical-point conditions, one per power of val2.
            // The A/B/C coefficients below are solved so that those conditions hold.
            B4 = 9 * Pc * Math.Pow(val2, 2) - 3.8 * R * Tc * val2;
            // B3, B2 and B1 pair the same two products, Pc and R·Tc, with rising powers of val2.
            // At T = Tc the four groups of the Newton polynomial reduce to B4, B3, B2 and B1. This
            // holds because A4, A1 and B5 are each defined as the matching B value minus the T and
            // exp parts at Tc, and A5 is B2 outright.
            B3 = 5.4 * R * Tc * Math.Pow(val2, 2) - 17 * Pc * Math.Pow(val2, 3);
            // Take P0 equal to the scaled Pc, T = Tc and x = val2. The Newton polynomial then
            // vanishes: its Pc terms sum to 1 − 9 + 17 − 12 + 3 = 0 and its R·Tc terms to −1 + 3.8
            // − 5.4 + 3.4 − 0.8 = 0. The first derivative also vanishes (5 − 27 + 34 − 12 and −4 +
            // 11.4 − 10.8 + 3.4), and so does the second, so val2 is a triple root there up to
            // rounding.
            B2 = 12 * Pc * Math.Pow(val2, 4) - 3.4 * R * Tc * Math.Pow(val2, 3);
            B1 = 0.8 * R * Tc * Math.Pow(val2, 4) - 3 * Pc * Math.Pow(val2, 5);

            // B0 is the numerator of the exp-term coefficient at the (V - B) cubic power. The next
            // line divides it by a determinant built from the same Diatb and exponentials.
            B0 = (B4 + B * R * ex1 + Math.Pow((R * ex1), 2) * (1 - Rou) / Pc) * Diatb + (B4 + B * R * Beta) * (Tc - ex1);
            // This denominator combines two exp differences, one between ex1 and Tc and one
            // between Tc and Beta, each weighted by the opposite temperature gap. If it is zero,
            // B0 becomes infinite or NaN. So do A0, A4, A3 and every coefficient built from them
            // later.
            B0 = B0 / ((Beta - Tc) * (Exp2 - Math.Exp(-Em * ex1 / Tc)) - (Tc - ex1) * (Exp1 - Exp2));
            // A0 depends on B0, so this step must come after B0 is complete.
            A0 = (-1 * B4 - B * R * Beta - B0 * (Exp1 - Exp2)) / Diatb;

            // A4 is the constant part of the cubic-power coefficient. It is chosen so that A4 +
            // A0*Tc + B0*Exp2 equals B4.
            A4 = B4 - A0 * Tc - B0 * Exp2;

            // A3 is the exp part of the square group. The two-point ratio simplifies to −(val2² +
            // val2·RRT + RRT²)/(val2 + RRT). With val2 ≈ 0.795 Vc and RRT ≈ 0.351 Vc it is about
            // −0.902 Vc, so A3 ≈ −0.902·B0·Vc.
            A3 = B0 * (Math.Pow(val2, 3) - Math.Pow(RRT, 3)) / (Math.Pow(RRT, 2) - Math.Pow(val2, 2));
            // A2 is solved from the Lnp constraint at both val2 and RRT. It uses A0, so it must
            // follow A0.
            A2 = (Lnp * Math.Pow(val2, 5) - Lnp * L * Math.Pow(RRT, 5)) / (Math.Pow(val2, 2) - Math.Pow(RRT, 2))
                - A0 * (Math.Pow(val2, 3) - Math.Pow(RRT, 3)) / (Math.Pow(val2, 2) - Math.Pow(RRT, 2))
                - R * (Math.Pow(val2, 2) + Math.Pow(RRT, 2));


            // A1 uses A2 and A3 and must be computed after both.
            A1 = B3 - A2 * Tc - A3 * Exp2;
            // The linear group is the constant B2 alone. With A6 and A7 zero, it does not vary
            // with temperature, and MartinHowEnthalpy reads it back from mgv.A4 with no T or exp
            // part.
            A5 = B2;
            // A6 and A7 are held at zero. The fourth-power group therefore has no temperature
            // dependence, and mgv.B4 and mgv.C4 are written as zero.
            A7 = 0;
            A6 = 0;
            // B7 and B6 are fixed so that the fifth-power group satisfies the Lnp condition at
            // val2. B5 then absorbs the remainder of B1.
            B7 = Lnp * Math.Pow(val2, 5) - R * Math.Pow(val2, 4) - A0 * Math.Pow(val2, 3) - A2 * Math.Pow(val2, 2);
            // Since A6 is zero, this makes B0·val2³ + A3·val2² + B6 = 0, so the exp parts of all
            // four groups cancel at x = val2. Together with B7, the T-linear parts at x = val2 sum
            // to Lnp·val2⁵. The pressure that the polynomial defines at that volume therefore
            // rises with temperature at a slope of exactly Lnp.
            B6 = -1 * B0 * Math.Pow(val2, 3) - A3 * Math.Pow(val2, 2);
            // B5 closes the constant group so that B5 + B7·Tc + B6·Exp2 equals B1. This is the
            // same construction used for A4 and A1, and it must follow both B7 and B6.
            B5 = B1 - B7 * Tc - B6 * Exp2;

            // Storage layout. The mgv fields with suffix 2..5 hold the coefficient groups for the
            // (V-B)^3, ^2, ^1 and ^0 terms of the solved quintic. Each group is split into a
            // constant (A), a T-linear part (B) and an exp part (C). The local names do not follow
            // this layout, so the cross-mapping here is what MartinHowEnthalpy relies on.
            mgv.A2 = A4;
            // Example of the layout: the cubic group is mgv.A2 + mgv.B2·T + mgv.C2·e, with e =
            // exp(−5.475·T/Tc). Here that is A4 + A0·T + B0·e, the same expression the Newton loop
            // below uses as its x³ coefficient.
            mgv.A3 = A1;
            mgv.A4 = A5;
            mgv.A5 = B5;
            // B2..B5 hold the parts linear in T. In the Newton loop the same role is played by the
            // locals A0, A2, A7 and B7, for the x³, x², x and constant terms.
            mgv.B2 = A0;
            mgv.B3 = A2;
            // mgv.B4 and mgv.C4 are written as zero. MartinHowEnthalpy still adds them in its
            // entropy sum but rebuilds the linear group from mgv.A4 alone, and the zeros keep
            // those two readings in step.
            mgv.B4 = A7;
            mgv.B5 = B7;
            mgv.C2 = B0;
            // mgv.C3 takes A3, the two-point exp coefficient. MartinHowEnthalpy multiplies it by
            // exp(−5.475·T/Tc) for the energy term, and additionally by the exponent factor for
            // the entropy term.
            mgv.C3 = A3;
            mgv.C4 = A6;
            mgv.C5 = B6;

            // The co-volume is stored so MartinHowEnthalpy can form V - B without recomputing it.
            mgv.B = B;


            // f is the relative step size. Starting it at 1 makes the while test pass, so at least
            // one Newton step always runs.
            double f;
            f = 1;
            // The tolerance is 1e-25, which is below double resolution for any nonzero fsum. The
            // loop in practice ends when a Newton step changes fsum by exactly nothing, or after
            // 1001 iterations.
            double EF = 0.000000;
            EF = Math.Pow(10, -25);
            double fsum;
            // Starting guess for (V - B). It begins far above the root, so Newton descends from
            // the vapour side and converges to the largest real root of the quintic.
            fsum = 100000;
            // m counts Newton steps. If a step turns fsum into NaN, f becomes NaN, the test f >=
            // EF is false and the loop stops at once, leaving mgv.V as NaN. If the iterate has not
            // settled when the count runs out, the last value is stored as it is.
            int m = 0;
            double fsum1;
            while (f >= EF && m <= 1000)
            {
                m = m + 1;
                // fsum1 keeps the previous iterate so the step size can be measured after fsum is
                // overwritten.
                fsum1 = fsum;
                // Newton step on P0*x^5 - R*T*x^4 - G3*x^3 - G2*x^2 - G1*x - G0 = 0, where x = V -
                // B. Each G is its constant + T-linear + exp(-Em*T/Tc) group. The denominator is
                // the derivative. If it reaches zero the step is infinite and fsum becomes
                // infinity or NaN.
                fsum = fsum - (P0 * Math.Pow(fsum, 5) - R * TT0 * Math.Pow(fsum, 4) - (A4 + A0 * TT0 + B0 * Math.Exp(-1 * Em * TT0 / Tc)) * Math.Pow(fsum, 3) - (A1 + A2 * TT0 + A3 * Math.Exp(-1 * Em * TT0 / Tc)) * Math.Pow(fsum, 2) - (A5 + A7 * TT0 + A6 * Math.Exp(-1 * Em * TT0 / Tc)) * fsum - (B5 + B7 * TT0 + B6 * Math.Exp(-1 * Em * TT0 / Tc))) / (5 * P0 * Math.Pow(fsum, 4) - 4 * R * TT0 * Math.Pow(fsum, 3) - 3 * (A4 + A0 * TT0 + B0 * Math.Exp(-1 * Em * TT0 / Tc)) * Math.Pow(fsum, 2) - 2 * (A1 + A2 * TT0 + A3 * Math.Exp(-1 * Em * TT0 / Tc)) * fsum - (A5 + A7 * TT0 + A6 * Math.Exp(-1 * Em * TT0 / Tc)));

                // Relative step size. Adding 1 to the denominator keeps it defined when fsum is
                // near zero.
                f = Math.Abs(fsum1 - fsum) / (1 + Math.Abs(fsum));
            }

            // Specific volume at (T, P), in the same molar units as Vc*MW.
            mgv.V = fsum + B;
        }

        /// <summary>
        /// Computes real-gas enthalpy and entropy at mgv.T and mgv.P and writes them to mgv.HT and
        /// mgv.ST. It requires mgv.V, mgv.B and the coefficient groups set by MartinHowConstant for
        /// the same state, so it must run after that method.
        /// </summary>
        public static void MartinHowEnthalpy(ref MitarenGlobalVar mgv)
        {
            // R must be the same value used in MartinHowConstant, since V and the coefficient
            // groups read below were built with it.
            double R = 82.055;
            // p2 is used as given, with no scaling. It must be in the same unit MartinHowConstant
            // used for P0 when it solved for V, because it enters Z = PV/(RT) with that V.
            double p2 = mgv.P;
            // TT30 is mgv.T in kelvin. It must be the temperature MartinHowConstant solved at,
            // because mgv.V is read here rather than recomputed.
            double TT30 = mgv.T + 273.15;
            // V2 is the stored volume, which includes the co-volume. Subtracting mgv.B below
            // recovers the x that the Newton solve found.
            double V2 = mgv.V;
            // Same exponent factor as Em in MartinHowConstant. val3 is the exp term shared by all
            // coefficient groups.
            double val2 = -5.475 / (mgv.TC + 273.15);
            double val3 = Math.Exp(val2 * TT30);
            // The locals are named by position, not by the mgv layout. A0 holds the cubic group,
            // A2 the square group, A34 the linear group and A3 the constant group.
            double A0;
            double A2;
            double A3;
            double A34;
            double A4;
            double val4;
            double val5;
            double val6;
            double val7;
            double val8;
            double val9;
            double val10;
            double val11;
            double val12;
            double val13;
            // Rebuilds the four coefficient groups at the working temperature, using the field
            // layout written by MartinHowConstant. Suffix 2 is the cubic-power group, then square,
            // then linear, then constant.
            A0 = mgv.A2 + mgv.B2 * TT30 + mgv.C2 * val3;
            // The square group is rebuilt from mgv.A3, mgv.B3 and mgv.C3. In the energy term it is
            // divided by 2·(V − B)².
            A2 = mgv.A3 + mgv.B3 * TT30 + mgv.C3 * val3;
            // Only mgv.A4 is read for the linear group, because MartinHowConstant stores its
            // T-linear and exp parts as zero.
            A34 = mgv.A4;
            // The constant group comes from the suffix-5 fields. It is divided by 4·(V − B)⁴
            // below, the highest power in the energy sum.
            A3 = mgv.A5 + mgv.B5 * TT30 + mgv.C5 * val3;
            val12 = 1 + val2 * TT30;



            // val13 is V - B. Every departure term divides by a power of it, so V equal to B gives
            // infinities.
            val13 = V2 - mgv.B;
            // val4 is the compressibility Z = PV/(RT).
            val4 = (p2 * V2 / R / TT30);

            // val5 is the residual energy-type term. It uses R*T*ln(Z*(V-B)/V) minus the
            // integrated pressure terms, each group divided by its power of (V-B).
            val5 = R * TT30 * Math.Log((val13 * val4) / V2) - ((A0 / val13) + (A2 / 2 / Math.Pow(val13, 2)) + (A34 / 3 / (Math.Pow(val13, 3))) + (A3 / 4 / (Math.Pow(val13, 4))));
            // val6 is the residual entropy-type term, built from the temperature derivatives of
            // each group. The derivative of the exp part brings in the val2 factor.
            val6 = -1 * R * Math.Log(val13 * val4 / V2) + (((mgv.B2 + val2 * mgv.C2 * val3) / val13) + ((mgv.B3 + val2 * mgv.C3 * val3) / (2 * (Math.Pow(val13, 2)))) + ((mgv.B4 + val2 * mgv.C4 * val3) / (3 * Math.Pow(val13, 3))) + ((mgv.B5 + val2 * mgv.C5 * val3) / (4 * Math.Pow(val13, 4))));

            // Enthalpy departure is val5 + T*val6 + R*T*(1 - Z). The next two lines rescale both
            // departures by the same factor, so they must stay after this combination.
            val7 = val5 + TT30 * val6 + TT30 * R * (1 - val4);
            val6 = val6 * 0.1013;
            val7 = val7 * 0.1013;
            // Ideal-gas enthalpy is the integral of CPA + CPB*T + CPC*T² + CPD*T³ in kelvin, minus
            // the scaled departure.
            val8 = (mgv.CPA * TT30 + mgv.CPB * Math.Pow(TT30, 2) / 2 + mgv.CPC * Math.Pow(TT30, 3) / 3 + mgv.CPD * Math.Pow(TT30, 4) / 4) - val7;

            // Ideal-gas entropy is the integral of Cp/T, minus 8.314*ln(p), minus the scaled
            // departure. p2 must be positive, or the log is NaN.
            val9 = (mgv.CPA * Math.Log(TT30) + mgv.CPB * TT30 + mgv.CPC * Math.Pow(TT30, 2) / 2 + mgv.CPD * Math.Pow(TT30, 3) / 3 - 8.314 * Math.Log(p2) - val6);
            // SS0 and HH0 are the reference offsets that place the results on the chosen reference
            // state.
            val9 = val9 + mgv.SS0;

            // Example: with CPA = 30, the other Cp terms zero and T = 300 K, the ideal-gas part of
            // val8 is 9000. HH0 then shifts the final enthalpy by a constant that does not depend
            // on T or P, just as SS0 does for entropy.
            val8 = val8 + mgv.HH0;

            // Only HT and ST are written. V, B and the coefficient groups stay in mgv as
            // MartinHowConstant left them, so a later call at a new T or P must run
            // MartinHowConstant first.
            mgv.HT = val8;
            mgv.ST = val9;
        }

        /// <summary>
        /// astm体积因子换算公式计算得到的体积修正系数
        /// </summary>
        /// <param name="pd">入口压力</param>
        /// <param name="ps">入口温度</param>
        /// <param name="S13">技术参数工质型号</param>
        /// <param name="s1">入口处汽水分离器代号</param>
        /// <returns></returns>
        public static double getNAD(double pd, double ps,string S13,string s1)
        {
            // Any pair of strings other than the one tested below leaves this 0 as the result.
            double nad = 0;
            double t = ps;
            double p = pd;

            // Equals here is an ordinal, case-sensitive comparison, so both strings must match
            // exactly; a lower-case refrigerant code returns 0. A null S13 throws
            // NullReferenceException. A null s1 throws only when S13 already matches, because &&
            // skips the second test otherwise.
            if (S13.Equals("R717") && s1.Equals("Snowman 16S"))
            {
                // The letters a to r follow the order of the terms in the sum below. pp is used
                // for the t⁴·p coefficient because p already names the pressure.
                const double a = -2.481e+01;
                const double b = 3.031e+01;
                const double c = 4.716e+00;
                const double d = -7.576e+00;
                const double e = -5.388e+00;
                const double f = -3.013e-01;
                const double g = 6.842e-01;
                const double h = 1.123e+00;
                const double i = 3.386e-01;
                const double j = 6.529e-03;
                const double k = -6.608e-02;
                const double l = -3.777e-02;
                const double m = -6.394e-02;
                const double n = -7.399e-03;
                const double o = -4.660e-04;
                const double pp = 4.459e-03;
                const double q = -3.268e-04;
                const double r = 1.428e-03;

                // Full fifth-order fit in t and p, with every t^i*p^j term for i+j ≤ 3, plus the
                // listed fourth- and fifth-order cross terms. Terms such as p^4, t*p^4 and p^5 are
                // absent.
                nad = a + b * t + c * p + d * Math.Pow(t, 2) + e * t * p + f * Math.Pow(p, 2) + g * Math.Pow(t, 3) + h * Math.Pow(t, 2) * p + i * t * Math.Pow(p, 2) + j * Math.Pow(p, 3)
                        + k * Math.Pow(t, 4) +l * Math.Pow(t, 3) * p +m*Math.Pow(t, 2) * Math.Pow(p, 2) + n*t * Math.Pow(p, 3) +o*Math.Pow(t, 5) + pp * Math.Pow(t, 4) * p + q*Math.Pow(t, 3) * Math.Pow(p, 2) + r*Math.Pow(t, 2) * Math.Pow(p, 3);
            }
            return nad;
        }

        /// <summary>
        /// 理想气体标准比容
        /// </summary>
        /// <param name="t">入口温度</param>
        /// <param name="p">入口压力</param>
        /// <param name="v">比容（待求解项）</param>
        /// <returns></returns>
        public static double getZ(double t, double p, double v)
        {
            // t is used as given with no 273.15 offset, unlike getV. t == 0 returns 0 instead of
            // dividing by zero.
            double R = 82.055;
            double z = 0;
            // The test is exact equality, so a tiny nonzero t still divides and can give a very
            // large z.
            if (t == 0)
            {
                z = 0;
            }
            else
            {
                // Example: p = 1, v = 22413.3, t = 273.15 gives z ≈ 1.0.
                z = (p*v )/ (R*t);

            }
            return z;
        }

        /// <summary>
        /// 理想气体状态方程 pv = zRT
        /// </summary>
        /// <param name="t">入口温度</param>
        /// <param name="p">入口压力</param>
        /// <param name="z">离逸度系数</param>
        /// <returns></returns>
        public static double getV(double t, double p, double z)
        {
            // R matches getZ. For nonzero p, getZ(t + 273.15, p, getV(t, p, z)) returns z. Note
            // that getZ takes kelvin while getV takes °C.
            double R = 82.055;
            double v = 0;
            // t is converted from °C to K here, so callers pass °C.
            t = t+ 273.15;
            // p == 0 returns 0 instead of dividing by zero.
            if (p == 0)
            {
                v = 0;
            }
            else
            {
                // Example: t = 0 °C, p = 1, z = 1 gives v = 82.055 × 273.15 ≈ 22413.3.
                v = R * t  * z / p;

            }
            return v;
        }

        /// <summary>
        /// 压缩机效率
        /// </summary>
        /// <param name="s10"></param>
        /// <param name="j3"></param>
        /// <param name="j4"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static double getT2s(double s10, double j3, double j4, double k)
        {
            double t2s = s10;
            // A zero j4 or k leaves the inlet value unchanged instead of dividing by zero. k = 1
            // gives an exponent of 0, so the result is s10 up to rounding. A negative j3/j4 with a
            // non-integer exponent makes Math.Pow return NaN.
            if (j4 == 0 || k == 0)
            {
                t2s = s10;
            }
            else
            {
                // T2 = T1 × (j3/j4)^((k-1)/k), in kelvin and converted back to °C. Example: s10 =
                // 0, j3/j4 = 4, k = 1.4 gives the exponent 0.2857. Then 4^0.2857 ≈ 1.486, so T2 ≈
                // 405.9 K ≈ 132.8 °C.
                t2s = (s10 + 273.15) * Math.Pow((j3 / j4), ((k - 1) / k)) - 273.15;
            }
            

            return t2s;
        }

        /// <summary>
        /// 获取焓值
        /// </summary>
        /// <param name="mgv"></param>
        /// <returns></returns>
        public static double getH(ref MitarenGlobalVar mgv)
        {
            // MartinHowConstant must run first, because it writes mgv.V, mgv.B and the coefficient
            // groups that MartinHowEnthalpy reads. Both calls write into the caller's mgv through
            // ref. After getH returns, mgv.V, mgv.ST and the coefficients also describe this
            // state.
            MartinHowConstant(ref mgv);
            MartinHowEnthalpy(ref mgv);
            // Because VC was multiplied by MW, HT is on the molar basis of the equation of state.
            // getH4 divides it by mgv.MW to put it per unit mass.
            double H = mgv.HT;
            return H;
        }


        /// <summary>
        /// J16经过不饱和状态是否到达100%
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double getJ16Yponit(string p1, string p2, string p3, double x)
        {
            double re;
            // Each of p1, p2 and p3 is an "x,y" pair, and only the first two pieces are read.
            // RemoveEmptyEntries drops empty pieces, so "10,,20" still reads 10 and 20. Fewer than
            // two pieces throws IndexOutOfRangeException. These parses use the current culture
            // directly and do not consult GlobalConst.NumberDecimalSeparatorIsDot.
            string[] st1 = p1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            double s11 = Double.Parse(st1[0]);
            double s12 = Double.Parse(st1[1]);

            string[] st2 = p2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            double s21 = Double.Parse(st2[0]);
            double s22 = Double.Parse(st2[1]);

            // All three points are parsed before x is tested, so malformed point text throws even
            // when x is 100 or more. The points are expected to rise in x: p1 below p2 below p3.
            string[] st3 = p3.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            double s31 = Double.Parse(st3[0]);
            double s32 = Double.Parse(st3[1]);
            // Any x of 100 or more returns 100 directly, without using the points.
            if (x >= 100)
            {
                re = 100;
                return re;
            }
            // Above the middle point, the line through p2 and p3 is used, extended past p3 when x
            // exceeds it. Below, the line through p1 and p2 is used, extended below p1. Example:
            // p1 = 0,0, p2 = 50,40, p3 = 100,100 and x = 75 give k = 60/50 = 1.2, b = 40 − 60 =
            // −20 and a result of 70.
            if (x > s21)
                {
                    // Two points with equal x make the slope a division by zero. For doubles this
                    // gives infinity or NaN, not an exception.
                    double k = (s32 - s22) / (s31 - s21);
                    double b = s22 - k * s21;
                    re = b + k * x;
                }
            else if (x == s21)
            {
                // At exactly the middle x, the middle y is returned. Both lines pass through that
                // point, so either would give the same value up to rounding.
                re = s22;
            }
            else
            {
                // Example with the same points and x = 25: k = 40/50 = 0.8 and b = 0, so the
                // result is 20.
                double k = (s22 - s12) / (s21 - s11);
                double b = s12 - k * s11;
                re = b + k * x;
            }
            return re;
        }

        /// <summary>
        /// x is a percentage. It is mapped through one quadratic below 95% and another from 95% to
        /// 100%, and 100% or more returns 100. Example: x = 50 gives 0.5, then 0.000225 + 0.2907 +
        /// 0.0148 = 0.3057, returned as 30.57.
        /// </summary>
        public static double getJ16(double x)
        {
            double val2 = 0;
            // x arrives as a percentage and is turned into a fraction first, so the branch limits
            // 0.95 and 1 stand for 95% and 100%.
            x = x / 100;
            // The two quadratics do not meet at the switch point. At x = 0.95 the first gives
            // 0.5679 and the second 0.5746, and just below 1 the second gives about 0.940 before
            // the jump to 1. Negative percentages fall into the first branch and are not clamped.
            if (x < 0.95)
                val2 = 0.0009 * x * x + 0.5814 * x + 0.0148;
            else if (x < 1)
                val2 = 36.774 * x * x - 64.401 * x + 28.567;
            else
                val2 = 1;
            // The fraction is scaled back by 100, so an input of 100 or more returns exactly 100.
            return val2 * 100;
        }
		
		/// <summary>
        /// 计算J58
        /// </summary>
        /// <param name="mgv"></param>
        /// <returns></returns>
        public static double getTM(ref MitarenGlobalVar mgv)
        {
            double TM = 0;

            double T1 = mgv.T1;
            double T3 = mgv.T3;
            double P1 = mgv.P1;
            double P3 = mgv.P3;
            double Rs = mgv.Rs;
            double TC = mgv.TC;
            double TTB = mgv.TTB;

            // Geometric mean of P1 and P3 plus a fixed 0.35 offset. P1*P3 must not be negative, or
            // the square root is NaN.
            double Pr = Math.Sqrt(P1 * P3) + 0.35;
            // Example for the two pressure scalings: P1 = 4 and P3 = 9 give Pr = √36 + 0.35 =
            // 6.35, so P2 = 6.35 / 10 / PC × 1000 = 635 / PC.
            double a0 = mgv.a0;
            double a1 = mgv.a1;
            double a2 = mgv.a2;
            double a3 = mgv.a3;
            double a4 = mgv.a4;
            double a5 = mgv.a5;
            // P2 is Pr reduced against PC after the /10 and ×1000 unit scaling. It must be
            // positive for Math.Log.
            double P2 = Pr / 10 / mgv.PC * 1000;
            // f starts at 1 so that at least one Newton step runs. re = 1e−25 is the stop
            // threshold on the relative change.
            double f = 1;
            double re = Math.Pow(10,-25);
            // Tr_A starts from mgv.Tr, which acts as the initial guess for the ratio to Tc. mgv.Tr
            // itself is never updated, so every call starts from the same value.
            double Tr_A = mgv.Tr;
            int m = 0;
            double Tr;
            // m ≤ 1 allows at most two Newton steps, so the result depends on how close mgv.Tr
            // starts. Tr_A above 1 makes (1 - Tr_A)^1.5 NaN.
            while (f >= re && m <= 1)
            {
                m = m + 1;
                // Tr keeps the value from before the step so the change can be measured
                // afterwards.
                Tr = Tr_A;
                // Newton step on a1 + (a0 - a1 - ln P2)*Tr + a2(1-Tr)^1.5 + a3(1-Tr)^3 +
                // a4(1-Tr)^7 + a5(1-Tr)^9 = 0, with its derivative as the denominator.
                Tr_A = Tr_A - (a1 + (a0 - a1 - Math.Log(P2)) * Tr_A + a2 * Math.Pow(1 - Tr_A, 1.5) + a3 * Math.Pow(1 - Tr_A, 3) + a4 * Math.Pow(1 - Tr_A, 7) + a5 * Math.Pow(1 - Tr_A, 9)) / (a0 - a1 - Math.Log(P2) - 1.5 * a2 * Math.Pow(1 - Tr_A, 0.5)
                    - 3 * a3 * Math.Pow(1 - Tr_A, 2) - 7 * a4 * Math.Pow(1 - Tr_A, 6) - 9 * a5 * Math.Pow(1 - Tr_A, 8));

                // The loop ends when f drops below 1e−25 or after the second step, whichever comes
                // first. A NaN f ends it at once, because the comparison is false.
                f = Math.Abs(Tr - Tr_A) / (1 + Math.Abs(Tr_A));

            }

            // The result is Tr times Tc in kelvin and is not shifted back to °C, unlike getT2s.
            // Example: Tr_A = 0.7 and TC = 100 °C give 0.7 × 373.15 ≈ 261.2.
            TM = Tr_A * (273.15+mgv.TC);
            return TM;
        }

        /// <summary>
        /// 实际焓值计算公式H4
        /// </summary>
        /// <param name="mgv"></param>
        /// <returns></returns>
        public static double getH4(ref MitarenGlobalVar mgv)
        {
            // getH runs both equation-of-state steps and rewrites mgv's V, B, coefficient groups,
            // HT and ST. Only then does getR read mgv.Rs, mgv.T, mgv.TC and mgv.TTB, none of which
            // those steps change.
            double h4 = getH(ref mgv);
            double Rsat = getR(mgv.Rs, mgv.T, mgv.TC, mgv.TTB);
            // The molar enthalpy is divided by MW, and then the scaled Rs from getR is subtracted.
            // Example: HT = 1700, MW = 17 and Rsat = 40 give 100 − 40 = 60.
            h4 = h4 / mgv.MW - Rsat;
            return h4;
        }

        public static double getAE(string strCF, double x, double y)
        {
            double vel;
            // Every coefficient starts at zero, so any term whose key is absent from strCF drops
            // out of the sum.
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            double p40 = 0, p31 = 0, p22 = 0, p13 = 0, p04 = 0;
            // Lower-casing first lets keys such as "P00=" match the lower-case cases and the
            // Replace calls below. An exponent letter becomes "e", which double.Parse accepts.
            string val2 = strCF.ToLower();
            // Split is not told to drop empty entries. A trailing or doubled comma yields an empty
            // entry, and Substring(0, 3) on it throws ArgumentOutOfRangeException. So does any
            // entry shorter than three characters, including an empty strCF.
            string[] str = val2.Split(new char[] { ',' });
            // When the flag is not 1, '.' is rewritten to ',' before double.Parse, so a
            // dot-written value parses under a culture whose decimal separator is a comma. Because
            // entries are split on ',', the stored text itself must use '.' decimals.
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            // Entries are handled in order, so a key given twice keeps its last value. Entries
            // whose first three characters match no case are skipped.
            for (int i = 0; i < str.Count(); i++)            
            {
                // Only the first three characters choose the case, and the Replace that follows
                // must then strip the whole "pIJ=" prefix. "p00 = 1" selects p00 but keeps its
                // text after Replace, so double.Parse throws FormatException. " p00=1", with a
                // leading space, matches nothing.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        // With the flag at 1 the text is parsed as written. Otherwise "p00=1.5"
                        // becomes "1,5" before parsing.
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                    case "p40"://表达式系数
                        if (jj == 1)
                        {
                            p40 = double.Parse(str[i].Replace("p40=", ""));
                        }
                        else
                        {
                            p40 = double.Parse(str[i].Replace("p40=", "").Replace(".", ","));
                        }
                        break;
                    case "p31"://表达式系数
                        if (jj == 1)
                        {
                            p31 = double.Parse(str[i].Replace("p31=", ""));
                        }
                        else
                        {
                            p31 = double.Parse(str[i].Replace("p31=", "").Replace(".", ","));
                        }
                        break;
                    case "p22"://表达式系数
                        if (jj == 1)
                        {
                            p22 = double.Parse(str[i].Replace("p22=", ""));
                        }
                        else
                        {
                            p22 = double.Parse(str[i].Replace("p22=", "").Replace(".", ","));
                        }
                        break;
                    case "p13"://表达式系数
                        if (jj == 1)
                        {
                            p13 = double.Parse(str[i].Replace("p13=", ""));
                        }
                        else
                        {
                            p13 = double.Parse(str[i].Replace("p13=", "").Replace(".", ","));
                        }
                        break;
                    case "p04"://表达式系数
                        if (jj == 1)
                        {
                            p04 = double.Parse(str[i].Replace("p04=", ""));
                        }
                        else
                        {
                            p04 = double.Parse(str[i].Replace("p04=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Each pIJ multiplies x^I·y^J. Every term up to total degree four is present, and none
            // above it.
            vel = p00 + p10 * x + p01 * y + p20 * x * x + p11 * x * y + p02 * y * y + p30 * Math.Pow(x, 3) + p21 * x * x * y + p12 * x * y * y + p03 * Math.Pow(y, 3)
             + p40 * Math.Pow(x, 4) + p31 * Math.Pow(x, 3) * y + p22 * x * x * y * y + p13 * x * Math.Pow(y, 3) + p04 * Math.Pow(y, 4);
            
            return vel;
        }


        /// <summary>
        /// Cubic in x and y with the same pIJ naming. A null strCF throws; empty text is not
        /// short-circuited here.
        /// </summary>
        public static double getOTAE(string strCF, double x, double y)
        {
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;

            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            string val2 = strCF.ToLower();
            string[] str = val2.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // The parsing rules are those of getAE. Quartic keys such as p40 or p22 match no
                // case here and are ignored.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: with only p00 = 1 and p10 = 2 given, x = 3 gives 7, whatever y is.
            vel = p00 + p10 * x + p01 * y + p20 * x * x + p11 * x * y + p02 * y * y + p30 * Math.Pow(x, 3) + p21 * x * x * y + p12 * x * y * y + p03 * Math.Pow(y, 3);

            return vel;
        }

        /// <summary>
        /// Reads the same coefficient names as getOTAE. The sum below is exactly the nine terms it
        /// lists.
        /// </summary>
        public static double getOT_oil_flow(string strCF, double x, double y)
        {
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            string val2 = strCF.ToLower();
            string[] str = val2.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // strCF is not checked for emptiness first. Splitting an empty string gives one
                // empty entry, and Substring(0, 3) throws on it.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "p00=1,p20=2" with x = 3 gives 1 + 2 × 9 = 19, whatever y is.
            vel = p00 + p10 * x + p01 * y + p20 * x * x + p11 * x * y + p02 * y * y + p30 * Math.Pow(x, 3) + p21 * x * x * y + p12 * x * y * y;

            return vel;
        }

        /// <summary>
        /// Reads the same coefficient names as getOTAE. The sum below is exactly the nine terms it
        /// lists.
        /// </summary>
        public static double getOTVE(string strCF, double x, double y)
        {
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            string val2 = strCF.ToLower();
            string[] str = val2.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // The parsing follows getAE exactly, with the ten cubic names as the key set.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "p01=2,p12=1" with x = 2 and y = 3 gives 2 × 3 + 1 × 2 × 9 = 24.
            vel = p00 + p10 * x + p01 * y + p20 * x * x + p11 * x * y + p02 * y * y + p30 * Math.Pow(x, 3) + p21 * x * x * y + p12 * x * y * y;

            return vel;
        }

        /// <summary>
        /// Polynomial up to fifth order. Coefficients take the first index for J4 and the second
        /// for J3, which is the reverse of the argument order. The listed fifth-order terms have at
        /// least one power of J4; there is no p05.
        /// </summary>
        public static double getVE(string strCF, double J3, double J4)
        {
            // val1 is J4 and val2 is J3, so p10 multiplies J4.
            double val1 = J4;
            double val2 = J3;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            double p40 = 0, p31 = 0, p22 = 0, p13 = 0, p04 = 0;
            double p50 = 0, p41 = 0, p32 = 0, p23 = 0, p14 = 0;
            string val3 = strCF.ToLower();
            // No empty-string check comes first, so an empty strCF throws from Substring, as in
            // getAE.
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                    case "p40"://表达式系数
                        if (jj == 1)
                        {
                            p40 = double.Parse(str[i].Replace("p40=", ""));
                        }
                        else
                        {
                            p40 = double.Parse(str[i].Replace("p40=", "").Replace(".", ","));
                        }
                        break;
                    case "p31"://表达式系数
                        if (jj == 1)
                        {
                            p31 = double.Parse(str[i].Replace("p31=", ""));
                        }
                        else
                        {
                            p31 = double.Parse(str[i].Replace("p31=", "").Replace(".", ","));
                        }
                        break;
                    case "p22"://表达式系数
                        if (jj == 1)
                        {
                            p22 = double.Parse(str[i].Replace("p22=", ""));
                        }
                        else
                        {
                            p22 = double.Parse(str[i].Replace("p22=", "").Replace(".", ","));
                        }
                        break;
                    case "p13"://表达式系数
                        if (jj == 1)
                        {
                            p13 = double.Parse(str[i].Replace("p13=", ""));
                        }
                        else
                        {
                            p13 = double.Parse(str[i].Replace("p13=", "").Replace(".", ","));
                        }
                        break;
                    case "p04"://表达式系数
                        if (jj == 1)
                        {
                            p04 = double.Parse(str[i].Replace("p04=", ""));
                        }
                        else
                        {
                            p04 = double.Parse(str[i].Replace("p04=", "").Replace(".", ","));
                        }
                        break;
                    case "p50"://表达式系数
                        if (jj == 1)
                        {
                            p50 = double.Parse(str[i].Replace("p50=", ""));
                        }
                        else
                        {
                            p50 = double.Parse(str[i].Replace("p50=", "").Replace(".", ","));
                        }
                        break;
                    case "p41"://表达式系数
                        if (jj == 1)
                        {
                            p41 = double.Parse(str[i].Replace("p41=", ""));
                        }
                        else
                        {
                            p41 = double.Parse(str[i].Replace("p41=", "").Replace(".", ","));
                        }
                        break;
                    case "p32"://表达式系数
                        if (jj == 1)
                        {
                            p32 = double.Parse(str[i].Replace("p32=", ""));
                        }
                        else
                        {
                            p32 = double.Parse(str[i].Replace("p32=", "").Replace(".", ","));
                        }
                        break;
                    case "p23"://表达式系数
                        if (jj == 1)
                        {
                            p23 = double.Parse(str[i].Replace("p23=", ""));
                        }
                        else
                        {
                            p23 = double.Parse(str[i].Replace("p23=", "").Replace(".", ","));
                        }
                        break;
                    case "p14"://表达式系数
                        if (jj == 1)
                        {
                            p14 = double.Parse(str[i].Replace("p14=", ""));
                        }
                        else
                        {
                            p14 = double.Parse(str[i].Replace("p14=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "p10=2,p01=3" with J3 = 1 and J4 = 10 gives 2 × 10 + 3 × 1 = 23, which
            // shows that p10 takes J4.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2 + p03 * Math.Pow(val2, 3)
             + p40 * Math.Pow(val1, 4) + p31 * Math.Pow(val1, 3) * val2 + p22 * val1 * val1 * val2 * val2 + p13 * val1 * Math.Pow(val2, 3) + p04 * Math.Pow(val2, 4) + p50 * Math.Pow(val1, 5) + p41 * Math.Pow(val1, 4) * val2 + p32 * Math.Pow(val1, 3) * Math.Pow(val2, 2)
             + p23 * Math.Pow(val1, 2) * Math.Pow(val2, 3) + p14 * val1 * Math.Pow(val2, 4);
            return vel;
        }

        /// <summary>
        /// Cubic in s10 (first index) and s5 (second index) without a y³ term. An empty strCF
        /// returns 0 before parsing, but a null one throws.
        /// </summary>
        public static double getVE_new(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            // Only a fully empty string is short-circuited. Text such as "," still passes and then
            // throws from Substring on its empty entries.
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // A p03 entry matches no case here and is skipped, so the sum has no s5³ term
                // whatever the text contains.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                   
                }
            }
            // Example: "p00=1,p01=2" with s10 = 5 and s5 = 3 gives 1 + 6 = 7.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2;

            return vel;
        }

        /// <summary>
        /// Same as getVE_new, plus the p03*s5³ term.
        /// </summary>
        public static double getVEforSSS(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0, p03 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // The matching is the same as getVE_new, but here p03 has its own case. The same
                // text can therefore give different results from the two functions.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "p03=1,p00=2" with s5 = 2 gives 2 + 8 = 10, while getVE_new returns 2 for
            // the same text and inputs.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2 + p03 * Math.Pow(val2, 3);

            return vel;
        }

        /// <summary>
        /// Same nine-term cubic as getVE_new, in s10 and s5.
        /// </summary>
        public static double getVEforSRH(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // The case list and the sum match getVE_new, so both functions return the same
                // value for the same text and inputs.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                    
                }
            }
            // Example: "p11=1" with s10 = 2 and s5 = 3 gives 6.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2;

            return vel;
        }

        /// <summary>
        /// Same nine-term cubic in s10 and s8. An empty strCF returns 0.
        /// </summary>
        public static double getSpecificVolume(string strCF, double s10, double s8)
        {
            double val1 = s10;
            double val2 = s8;
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // s8 takes the role s5 has in getVE_new: p01 multiplies it, and the sum has no s8³
                // term.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                   
                }
            }
            // Example: "p00=1,p02=2" with s8 = 3 gives 1 + 2 × 9 = 19, whatever s10 is.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2;

            return vel;
        }

        /// <summary>
        /// Same nine-term cubic in s10 and s5. An empty strCF returns 0.
        /// </summary>
        public static double getCoolAndAP(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // The keys and formula are those of getVE_new and getVEforSRH. Only the
                // empty-string guard protects against an empty strCF.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                   
                }
            }
            // Example: "p21=1" with s10 = 2 and s5 = 3 gives 4 × 3 = 12.
            vel = p00 + p10 * val1 + p01 * val2 + p20 * val1 * val1 + p11 * val1 * val2 + p02 * val2 * val2 + p30 * Math.Pow(val1, 3) + p21 * val1 * val1 * val2 + p12 * val1 * val2 * val2;

            return vel;
        }

        /// <summary>
        /// Ninth-degree polynomial in x. p01 is the x^9 coefficient and each later name is one
        /// power lower.
        /// </summary>
        public static double getLG(string strCF, double x)
        {
            // Unlike getAE, empty text returns 0 here before Substring can throw.
            if (strCF.Length < 1) return 0;
            double vel;
            double p01 = 0, p02 = 0, p03 = 0, p04 = 0, p05 = 0;
            double p06 = 0, p07 = 0, p08 = 0, p09 = 0, p010 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Keys p01 through p09 carry the powers 9 down to 1. A name the switch does not
                // list, such as p11, is skipped and adds nothing.
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p03"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("p03=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("p03=", "").Replace(".", ","));
                        }
                        break;
                    case "p04"://表达式系数
                        if (jj == 1)
                        {
                            p04 = double.Parse(str[i].Replace("p04=", ""));
                        }
                        else
                        {
                            p04 = double.Parse(str[i].Replace("p04=", "").Replace(".", ","));
                        }
                        break;
                    case "p05"://表达式系数
                        if (jj == 1)
                        {
                            p05 = double.Parse(str[i].Replace("p05=", ""));
                        }
                        else
                        {
                            p05 = double.Parse(str[i].Replace("p05=", "").Replace(".", ","));
                        }
                        break;
                    case "p06"://表达式系数
                        if (jj == 1)
                        {
                            p06 = double.Parse(str[i].Replace("p06=", ""));
                        }
                        else
                        {
                            p06 = double.Parse(str[i].Replace("p06=", "").Replace(".", ","));
                        }
                        break;
                    case "p07"://表达式系数
                        if (jj == 1)
                        {
                            p07 = double.Parse(str[i].Replace("p07=", ""));
                        }
                        else
                        {
                            p07 = double.Parse(str[i].Replace("p07=", "").Replace(".", ","));
                        }
                        break;
                    case "p08"://表达式系数
                        if (jj == 1)
                        {
                            p08 = double.Parse(str[i].Replace("p08=", ""));
                        }
                        else
                        {
                            p08 = double.Parse(str[i].Replace("p08=", "").Replace(".", ","));
                        }
                        break;
                    case "p09"://表达式系数
                        if (jj == 1)
                        {
                            p09 = double.Parse(str[i].Replace("p09=", ""));
                        }
                        else
                        {
                            p09 = double.Parse(str[i].Replace("p09=", "").Replace(".", ","));
                        }
                        break;
                    // The constant term is read from the key "p10", not "p010". The switch only
                    // looks at three characters, so "p010" would select the p01 case and then fail
                    // to parse.
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p010 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p010 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: with only p09 = 2 and p10 = 1, x = 3 gives 7.
            vel = p01*Math.Pow(x, 9) + p02 * Math.Pow(x, 8) + p03 * Math.Pow(x, 7) + p04 * Math.Pow(x, 6) + p05 * Math.Pow(x, 5) + p06 * Math.Pow(x, 4) + p07 * Math.Pow(x, 3) + p08 * Math.Pow(x, 2) + p09 * x + p010;

            return vel;
        }


        /// <summary>
        /// Nine-term cubic in x and y with the pIJ naming. An empty strCF returns 0.
        /// </summary>
        public static double getFitting(string strCF, double x, double y)
        {
            // The guard and nine-term cubic are those of getVE_new, with x in place of s10 and y
            // in place of s5.
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0, p20 = 0, p11 = 0, p02 = 0;
            double p30 = 0, p21 = 0, p12 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                    case "p20"://表达式系数
                        if (jj == 1)
                        {
                            p20 = double.Parse(str[i].Replace("p20=", ""));
                        }
                        else
                        {
                            p20 = double.Parse(str[i].Replace("p20=", "").Replace(".", ","));
                        }
                        break;
                    case "p11"://表达式系数
                        if (jj == 1)
                        {
                            p11 = double.Parse(str[i].Replace("p11=", ""));
                        }
                        else
                        {
                            p11 = double.Parse(str[i].Replace("p11=", "").Replace(".", ","));
                        }
                        break;
                    case "p02"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("p02=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("p02=", "").Replace(".", ","));
                        }
                        break;
                    case "p30"://表达式系数
                        if (jj == 1)
                        {
                            p30 = double.Parse(str[i].Replace("p30=", ""));
                        }
                        else
                        {
                            p30 = double.Parse(str[i].Replace("p30=", "").Replace(".", ","));
                        }
                        break;
                    case "p21"://表达式系数
                        if (jj == 1)
                        {
                            p21 = double.Parse(str[i].Replace("p21=", ""));
                        }
                        else
                        {
                            p21 = double.Parse(str[i].Replace("p21=", "").Replace(".", ","));
                        }
                        break;
                    case "p12"://表达式系数
                        if (jj == 1)
                        {
                            p12 = double.Parse(str[i].Replace("p12=", ""));
                        }
                        else
                        {
                            p12 = double.Parse(str[i].Replace("p12=", "").Replace(".", ","));
                        }
                        break;
                   
                }
            }
            // Example: "p10=1,p30=1" with x = 2 gives 2 + 8 = 10.
            vel = p00 + p10 * x + p01 * y + p20 * x * x + p11 * x * y + p02 * y * y + p30 * Math.Pow(x, 3) + p21 * x * x * y + p12 * x * y * y;

            return vel;
        }

        /// <summary>
        /// Linear in J4 (p10) and J3 (p01), plus the constant p00.
        /// </summary>
        public static double getOil_flow(string strCF, double J3, double J4)
        {
            // val1 is J4 and val2 is J3, so p10 multiplies J4. This is the same reversal as in
            // getVE.
            double val1 = J4;
            double val2 = J3;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0;
            // There is no empty check, so an empty strCF splits into one empty entry and
            // Substring(0, 3) throws. Higher-order keys such as p20 are skipped.
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                switch (str[i].Substring(0, 3).ToLower())
                {
                    case "p00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("p00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("p00=", "").Replace(".", ","));
                        }
                        break;
                    case "p01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("p01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("p01=", "").Replace(".", ","));
                        }
                        break;
                    case "p10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("p10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("p10=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "p00=1,p10=2,p01=3" with J3 = 4 and J4 = 5 gives 1 + 10 + 12 = 23.
            vel = p00 + p10 * val1 + p01 * val2;

            return vel;
        }

        /// <summary>
        /// Like getOil_flow, but the keys are pr00, pr01 and pr10, matched on four characters. Any
        /// entry shorter than four characters throws.
        /// </summary>
        public static double getJ27_New(string strCF, double J3, double J4)
        {
            // J4 again pairs with the first index, so pr10 multiplies J4.
            double val1 = J4;
            double val2 = J3;
            double vel;
            double p00 = 0, p01 = 0, p10 = 0;
            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Text written for getOil_flow, with keys such as "p00=", gives a four-character
                // prefix that matches no case here. Every coefficient then stays at zero and the
                // result is 0.
                switch (str[i].Substring(0, 4).ToLower())
                {
                    case "pr00"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("pr00=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("pr00=", "").Replace(".", ","));
                        }
                        break;
                    case "pr01"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("pr01=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("pr01=", "").Replace(".", ","));
                        }
                        break;
                    case "pr10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("pr10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("pr10=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "pr00=1,pr10=2" with J4 = 5 gives 1 + 10 = 11.
            vel = p00 + p10 * val1 + p01 * val2;

            return vel;
        }

        /// <summary>
        /// Scales rs by ((1 - T/Tc) / (1 - Tb/Tc))^0.38, with all temperatures shifted from °C to
        /// K. At t = ttb the ratio is 1 and rs is returned unchanged. Above tc the base is negative
        /// and Math.Pow gives NaN. tc equal to ttb divides by zero.
        /// </summary>
        public static double getR(double rs, double t, double tc, double ttb)
        {
            double Rsat = 0;
            // Example: rs = 100, t = 0, tc = 100 and ttb = −33 give (0.2680 / 0.3564)^0.38 ≈
            // 0.752^0.38 ≈ 0.897, so about 89.7. For t below ttb (with tc above both) the ratio
            // exceeds 1, and the result exceeds rs.
            Rsat = (rs * Math.Pow(((1 - (t + 273.15) / (tc + 273.15)) / (1 - (ttb + 273.15) / (tc + 273.15))), 0.38));
            return Rsat;
        }

        /// <summary>
        /// Full cubic in s10 and s5 with ten coefficients P01..P10. The input is upper-cased first,
        /// so the keys must match "P01=" after that. P01 is the constant, P02 multiplies s10 and
        /// P03 multiplies s5.
        /// </summary>
        public static double getSW5LQ1P1(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            if (strCF.Length < 1) return 0;
            double vel;
            double p1 = 0, p2 = 0, p3 = 0, p4 = 0, p5 = 0, p6 = 0, p7 = 0, p8 = 0, p9 = 0, p10 = 0;
            // Upper-casing means mixed-case keys such as "p01=" still match. Exponent letters
            // become "E", which double.Parse accepts.
            string val3 = strCF.ToUpper();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Keys in the pIJ naming of getVE_new overlap only in part. "p01", "p02", "p03"
                // and "p10" match here but mean the constant, s10, s5 and s5³ terms. Keys such as
                // p00, p11, p20, p21, p12 and p30 match nothing.
                switch (str[i].Substring(0, 3).ToUpper())
                {
                    case "P01"://表达式系数
                        if (jj == 1)
                        {
                            p1 = double.Parse(str[i].Replace("P01=", ""));
                        }
                        else
                        {
                            p1 = double.Parse(str[i].Replace("P01=", "").Replace(".", ","));
                        }
                        break;
                    case "P02"://表达式系数
                        if (jj == 1)
                        {
                            p2 = double.Parse(str[i].Replace("P02=", ""));
                        }
                        else
                        {
                            p2 = double.Parse(str[i].Replace("P02=", "").Replace(".", ","));
                        }
                        break;
                    case "P03"://表达式系数
                        if (jj == 1)
                        {
                            p3 = double.Parse(str[i].Replace("P03=", ""));
                        }
                        else
                        {
                            p3 = double.Parse(str[i].Replace("P03=", "").Replace(".", ","));
                        }
                        break;
                    case "P04"://表达式系数
                        if (jj == 1)
                        {
                            p4 = double.Parse(str[i].Replace("P04=", ""));
                        }
                        else
                        {
                            p4 = double.Parse(str[i].Replace("P04=", "").Replace(".", ","));
                        }
                        break;
                    case "P05"://表达式系数
                        if (jj == 1)
                        {
                            p5 = double.Parse(str[i].Replace("P05=", ""));
                        }
                        else
                        {
                            p5 = double.Parse(str[i].Replace("P05=", "").Replace(".", ","));
                        }
                        break;
                    case "P06"://表达式系数
                        if (jj == 1)
                        {
                            p6 = double.Parse(str[i].Replace("P06=", ""));
                        }
                        else
                        {
                            p6 = double.Parse(str[i].Replace("P06=", "").Replace(".", ","));
                        }
                        break;
                    case "P07"://表达式系数
                        if (jj == 1)
                        {
                            p7 = double.Parse(str[i].Replace("P07=", ""));
                        }
                        else
                        {
                            p7 = double.Parse(str[i].Replace("P07=", "").Replace(".", ","));
                        }
                        break;
                    case "P08"://表达式系数
                        if (jj == 1)
                        {
                            p8 = double.Parse(str[i].Replace("P08=", ""));
                        }
                        else
                        {
                            p8 = double.Parse(str[i].Replace("P08=", "").Replace(".", ","));
                        }
                        break;
                    case "P09"://表达式系数
                        if (jj == 1)
                        {
                            p9 = double.Parse(str[i].Replace("P09=", ""));
                        }
                        else
                        {
                            p9 = double.Parse(str[i].Replace("P09=", "").Replace(".", ","));
                        }
                        break;
                    case "P10"://表达式系数
                        if (jj == 1)
                        {
                            p10 = double.Parse(str[i].Replace("P10=", ""));
                        }
                        else
                        {
                            p10 = double.Parse(str[i].Replace("P10=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: with only P01 = 1 and P02 = 2, s10 = 5 gives 11.
            vel = p1 + p2 * s10 + p3 * s5 + p4 * s10 * s10 + p5 * s10 * s5
                  + p6 * s5 * s5 + p7 * s10 * s10 * s10 + p8 * s10 * s10 * s5
                  + p9 * s10 * s5 * s5 + p10 * s5 * s5 * s5;

            return vel;

        }


        /// <summary>
        /// Quartic in J1. The keys M1..M5 are matched on two characters, M1 being the constant. Any
        /// longer key that starts with M1..M5 also selects that case and then fails to parse.
        /// </summary>
        public static double getSPTJ41(string strCF, double J1)
        {
            // Empty text returns 0, but a one-character entry, as in "M1=2,x", still throws from
            // Substring(0, 2).
            if (strCF.Length < 1) return 0;
            double vel;
            double p0 = 0, p1 = 0, p2 = 0, p3 = 0, p4 = 0;
            string val1 = strCF.ToUpper();
            string[] str = val1.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                switch (str[i].Substring(0, 2).ToUpper())
                {
                    case "M1"://表达式系数
                        if (jj == 1)
                        {
                            p0 = double.Parse(str[i].Replace("M1=", ""));
                        }
                        else
                        {
                            p0 = double.Parse(str[i].Replace("M1=", "").Replace(".", ","));
                        }
                        break;
                    case "M2"://表达式系数
                        if (jj == 1)
                        {
                            p1 = double.Parse(str[i].Replace("M2=", ""));
                        }
                        else
                        {
                            p1 = double.Parse(str[i].Replace("M2=", "").Replace(".", ","));
                        }
                        break;
                    case "M3"://表达式系数
                        if (jj == 1)
                        {
                            p2 = double.Parse(str[i].Replace("M3=", ""));
                        }
                        else
                        {
                            p2 = double.Parse(str[i].Replace("M3=", "").Replace(".", ","));
                        }
                        break;
                    case "M4"://表达式系数
                        if (jj == 1)
                        {
                            p3 = double.Parse(str[i].Replace("M4=", ""));
                        }
                        else
                        {
                            p3 = double.Parse(str[i].Replace("M4=", "").Replace(".", ","));
                        }
                        break;
                    case "M5"://表达式系数
                        if (jj == 1)
                        {
                            p4 = double.Parse(str[i].Replace("M5=", ""));
                        }
                        else
                        {
                            p4 = double.Parse(str[i].Replace("M5=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "M1=1,M3=2" with J1 = 3 gives 1 + 2 × 9 = 19. Lower-case "m3=" also
            // matches, because the text is upper-cased first.
            vel = p0 + p1 * J1 + p2 * J1 * J1 + p3 * J1 * J1 * J1 + p4 * J1 * J1 * J1 * J1;

            return vel;

        }

        /// <summary>
        /// Bilinear in S10 and S4 with keys A00, A01, A10 and A11. A01 multiplies S10 and A10
        /// multiplies S4.
        /// </summary>
        public static double getSPTJ42(string strCF, double S10, double S4)
        {
            if (strCF.Length < 1) return 0;
            double vel;
            double p0 = 0, p1 = 0, p2 = 0, p3 = 0;
            string val1 = strCF.ToUpper();
            string[] str = val1.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Three characters choose the case. A01 and A10 are not interchangeable: A01 pairs
                // with S10 and A10 with S4.
                switch (str[i].Substring(0, 3).ToUpper())
                {
                    case "A00"://表达式系数
                        if (jj == 1)
                        {
                            p0 = double.Parse(str[i].Replace("A00=", ""));
                        }
                        else
                        {
                            p0 = double.Parse(str[i].Replace("A00=", "").Replace(".", ","));
                        }
                        break;
                    case "A01"://表达式系数
                        if (jj == 1)
                        {
                            p1 = double.Parse(str[i].Replace("A01=", ""));
                        }
                        else
                        {
                            p1 = double.Parse(str[i].Replace("A01=", "").Replace(".", ","));
                        }
                        break;
                    case "A10"://表达式系数
                        if (jj == 1)
                        {
                            p2 = double.Parse(str[i].Replace("A10=", ""));
                        }
                        else
                        {
                            p2 = double.Parse(str[i].Replace("A10=", "").Replace(".", ","));
                        }
                        break;
                    case "A11"://表达式系数
                        if (jj == 1)
                        {
                            p3 = double.Parse(str[i].Replace("A11=", ""));
                        }
                        else
                        {
                            p3 = double.Parse(str[i].Replace("A11=", "").Replace(".", ","));
                        }
                        break;
                }
            }
            // Example: "A00=1,A11=2" with S10 = 3 and S4 = 4 gives 1 + 24 = 25.
            vel = p0 + p1 * S10 + p2 * S4 + p3 * S10 * S4;

            return vel;

        }

        /// <summary>
        /// Biquadratic in s10 and s5 with keys c1..c9, matched on two characters. The order is:
        /// constant, s10, s10², s5, s5², then the cross terms.
        /// </summary>
        public static double getSW5LJ01(string strCF, double s10, double s5)
        {
            double val1 = s10;
            double val2 = s5;
            if (strCF.Length < 1) return 0;
            double vel;
            double p00 = 0, p01 = 0, p02 = 0, p03 = 0, p04 = 0, p05 = 0, p06 = 0;
            double p07 = 0, p08 = 0;

            string val3 = strCF.ToLower();
            string[] str = val3.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Matching uses only two characters. A key "c10=5" would select c1, and
                // Replace("c1=", "") would leave the text intact, so double.Parse throws
                // FormatException.
                switch (str[i].Substring(0, 2).ToLower())
                {
                    case "c1"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("c1=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("c1=", "").Replace(".", ","));
                        }
                        break;
                    case "c2"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("c2=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("c2=", "").Replace(".", ","));
                        }
                        break;
                    case "c3"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("c3=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("c3=", "").Replace(".", ","));
                        }
                        break;
                    case "c4"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("c4=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("c4=", "").Replace(".", ","));
                        }
                        break;
                    case "c5"://表达式系数
                        if (jj == 1)
                        {
                            p04 = double.Parse(str[i].Replace("c5=", ""));
                        }
                        else
                        {
                            p04 = double.Parse(str[i].Replace("c5=", "").Replace(".", ","));
                        }
                        break;
                    case "c6"://表达式系数
                        if (jj == 1)
                        {
                            p05 = double.Parse(str[i].Replace("c6=", ""));
                        }
                        else
                        {
                            p05 = double.Parse(str[i].Replace("c6=", "").Replace(".", ","));
                        }
                        break;
                    case "c7"://表达式系数
                        if (jj == 1)
                        {
                            p06 = double.Parse(str[i].Replace("c7=", ""));
                        }
                        else
                        {
                            p06 = double.Parse(str[i].Replace("c7=", "").Replace(".", ","));
                        }
                        break;
                    case "c8"://表达式系数
                        if (jj == 1)
                        {
                            p07 = double.Parse(str[i].Replace("c8=", ""));
                        }
                        else
                        {
                            p07 = double.Parse(str[i].Replace("c8=", "").Replace(".", ","));
                        }
                        break;
                    case "c9"://表达式系数
                        if (jj == 1)
                        {
                            p08 = double.Parse(str[i].Replace("c9=", ""));
                        }
                        else
                        {
                            p08 = double.Parse(str[i].Replace("c9=", "").Replace(".", ","));
                        }
                        break;
                    
                }
            }
            // Example: "c1=1,c6=2" with s10 = 3 and s5 = 4 gives 1 + 2 × 12 = 25. The last term,
            // c9, multiplies s10²·s5².
            vel = p00 + p01 * s10 + p02 * Math.Pow(s10, 2) + p03 * s5 + p04 * Math.Pow(s5, 2) + p05 * s10 * s5 + p06 * Math.Pow(s10, 2) * s5
               + p07 * s10 * Math.Pow(s5, 2) +p08 * Math.Pow(s10, 2) * Math.Pow(s5, 2);

            return vel;

        }


        /// <summary>
        /// With iFlagIN == 1, the result is a quadratic in J18 using c1 (J18²), c2 and c3. For any
        /// other flag it is a cubic using c1 (J18³) through c4. c1 always holds the highest power,
        /// so the same text gives different meanings under the two flags.
        /// </summary>
        public static double getSW5LJ30J31(string strCF, double J18, int iFlagIN)
        {
            double vel = 0;
            if (strCF.Length < 1) return 0;
            double p00 = 0, p01 = 0, p02 = 0, p03 = 0;


            string val1 = strCF.ToLower();
            string[] str = val1.Split(new char[] { ',' });
            int jj = GlobalConst.NumberDecimalSeparatorIsDot;
            for (int i = 0; i < str.Count(); i++)
            {
                // Matching uses two characters, as in getSW5LJ01. c4 is parsed under either flag
                // but enters only the cubic branch.
                switch (str[i].Substring(0, 2).ToLower())
                {
                    case "c1"://表达式系数
                        if (jj == 1)
                        {
                            p00 = double.Parse(str[i].Replace("c1=", ""));
                        }
                        else
                        {
                            p00 = double.Parse(str[i].Replace("c1=", "").Replace(".", ","));
                        }
                        break;
                    case "c2"://表达式系数
                        if (jj == 1)
                        {
                            p01 = double.Parse(str[i].Replace("c2=", ""));
                        }
                        else
                        {
                            p01 = double.Parse(str[i].Replace("c2=", "").Replace(".", ","));
                        }
                        break;
                    case "c3"://表达式系数
                        if (jj == 1)
                        {
                            p02 = double.Parse(str[i].Replace("c3=", ""));
                        }
                        else
                        {
                            p02 = double.Parse(str[i].Replace("c3=", "").Replace(".", ","));
                        }
                        break;
                    case "c4"://表达式系数
                        if (jj == 1)
                        {
                            p03 = double.Parse(str[i].Replace("c4=", ""));
                        }
                        else
                        {
                            p03 = double.Parse(str[i].Replace("c4=", "").Replace(".", ","));
                        }
                        break;

                }
            }

            // Example: c1 = 1, c2 = 2, c3 = 3 and J18 = 2 give 4 + 4 + 3 = 11 when iFlagIN is 1.
            if (iFlagIN == 1) vel = p00 * Math.Pow(J18, 2) + p01 * J18 + p02;
            else vel = p00 * Math.Pow(J18, 3) + p01 * Math.Pow(J18, 2) + p02 * J18 + p03;

            // Example for any flag other than 1: c1 = 1, c2 = 2, c3 = 3, c4 = 4 and J18 = 2 give 8
            // + 8 + 6 + 4 = 26.
            return vel;

        }

    }
}
