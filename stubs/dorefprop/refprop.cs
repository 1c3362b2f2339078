// Stand-in for REFPROP's COM type library "dorefprop" (interface _refprop, coclass refprop),
// which can't be had here. It holds only the members that SyneMex calls and computes the
// properties itself: Peng-Robinson equation of state with each fluid's ideal-gas heat capacity;
// saturation by equal fugacities, density from the cubic, enthalpy and entropy from departure
// functions. A blend is one pseudo-pure fluid whose constants (Tc, Pc, acentric factor, molar
// mass, ideal-gas heat capacity) are mole-fraction averages of its components', so its dew and
// bubble points coincide (no glide). Reference state for every fluid: h = 200 kJ/kg and
// s = 1 kJ/(kg K) for saturated liquid at 0 °C (every fluid here has its critical point above 0 °C).
// Units "SI": T in K, P in MPa, h in kJ/kg, s in kJ/(kg K), v in m3/kg, molar mass in g/mol.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace dorefprop
{
    /// <summary>The COM interface of the property library, as the models call it.</summary>
    public interface _refprop
    {
        string mainDirectory { get; set; }
        double Enthalpy(string fluid, string inputCode, string units, double value1, object value2 = null);
        double Entropy(string fluid, string inputCode, string units, double value1, object value2 = null);
        double Pressure(string fluid, string inputCode, string units, double value1, object value2 = null);
        double Temperature(string fluid, string inputCode, string units, double value1, object value2 = null);
        double Volume(string fluid, string inputCode, string units, double value1, object value2 = null);
        double MolarMass(string fluid);
    }

    /// <summary>The coclass. The ref overloads serve callers that pass the fluid by reference on a dynamic receiver.</summary>
    public class refprop : _refprop
    {
        /// <summary>REFPROP's fluid-file folder; kept for the callers, not needed here.</summary>
        public string mainDirectory { get; set; }

        public double Enthalpy(string fluid, string inputCode, string units, double value1, object value2 = null) { return State(fluid, inputCode, units, value1, value2).H; }
        public double Entropy(string fluid, string inputCode, string units, double value1, object value2 = null) { return State(fluid, inputCode, units, value1, value2).S; }
        public double Pressure(string fluid, string inputCode, string units, double value1, object value2 = null) { return State(fluid, inputCode, units, value1, value2).P; }
        public double Temperature(string fluid, string inputCode, string units, double value1, object value2 = null) { return State(fluid, inputCode, units, value1, value2).T; }
        public double Volume(string fluid, string inputCode, string units, double value1, object value2 = null) { return State(fluid, inputCode, units, value1, value2).V; }
        public double MolarMass(string fluid) { return Fluid.Get(fluid).M; }

        public double Enthalpy(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Enthalpy(fluid, inputCode, units, value1, value2); }
        public double Entropy(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Entropy(fluid, inputCode, units, value1, value2); }
        public double Pressure(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Pressure(fluid, inputCode, units, value1, value2); }
        public double Temperature(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Temperature(fluid, inputCode, units, value1, value2); }
        public double Volume(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Volume(fluid, inputCode, units, value1, value2); }

        /// <summary>The state the input code names: Tvap/Tliq (T), Pvap/Pliq (P), TP, PS, PH; codes in any letter case.</summary>
        private static Fluid.State State(string fluid, string inputCode, string units, double value1, object value2)
        {
            if (!string.Equals(units, "SI", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("refprop: units \"" + units + "\" not supported (only \"SI\")", "units");
            Fluid f = Fluid.Get(fluid);
            switch ((inputCode ?? "").ToUpperInvariant())
            {
                case "TVAP": return f.SaturatedAtT(value1, true);
                case "TLIQ": return f.SaturatedAtT(value1, false);
                case "PVAP": return f.SaturatedAtP(value1 * 1e6, true);
                case "PLIQ": return f.SaturatedAtP(value1 * 1e6, false);
                case "TP": return f.AtTP(value1, Second(value2, inputCode) * 1e6);
                case "PS": return f.AtP(value1 * 1e6, Second(value2, inputCode), true);
                case "PH": return f.AtP(value1 * 1e6, Second(value2, inputCode), false);
                default: throw new ArgumentException("refprop: unknown input code \"" + inputCode + "\"", "inputCode");
            }
        }

        /// <summary>The optional 5th argument; null, Missing.Value and Type.Missing mean absent.</summary>
        private static double Second(object value2, string inputCode)
        {
            if (value2 == null || value2 is Missing)
                throw new ArgumentException("refprop: input code \"" + inputCode + "\" needs a second value", "value2");
            return Convert.ToDouble(value2, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One fluid (pure or pseudo-pure blend) under the Peng-Robinson equation of state.</summary>
    internal sealed class Fluid
    {
        public sealed class State
        {
            public double T, P, H, S, V; // K, MPa, kJ/kg, kJ/(kg K), m3/kg
        }

        private sealed class Pure
        {
            public string Name; public double M, Tc, Pc, W, C0; public double[] Pow, Ein;
        }

        private static Pure P(string name, double m, double tc, double pcMPa, double w, double c0, double[] pow, double[] ein)
        {
            return new Pure { Name = name, M = m, Tc = tc, Pc = pcMPa * 1e6, W = w, C0 = c0, Pow = pow ?? new double[0], Ein = ein ?? new double[0] };
        }

        // Name(s), M [g/mol], Tc [K], Pc [MPa], acentric factor, then the ideal-gas heat capacity
        // cp0/R = c0 + sum c (T/Tc)^e + sum v (u Tc/T)^2 exp(u Tc/T) / (exp(u Tc/T) - 1)^2,
        // given as c0, {c, e} pairs and {v, u} pairs. Critical constants, acentric factors and the
        // ideal-gas parts are those of the published reference equations of state (Tillner-Roth &
        // Baehr 1994 R134a; Kamei et al. 1995 R22; Tillner-Roth et al. 1993 ammonia; Mondejar et al.
        // 2015 R1233zd(E); Span & Wagner 1996 CO2; Lemmon et al. 2009 propane; Lemmon et al. 2013
        // propylene; Richter et al. 2011 R1234yf; Thol & Lemmon 2016 R1234ze(E); Tillner-Roth &
        // Yokozeki 1997 R32; Lemmon & Jacobsen 2005 R125; Lemmon & Jacobsen 2000 R143a; Lemmon 2016
        // R227ea), their Helmholtz power terms rewritten as heat-capacity terms.
        private static readonly Pure[] Pures =
        {
            P("R134A", 102.032, 374.21, 4.05928, 0.32684, -0.629789, new[] { 7.292937, 0.5, 5.154411, 0.75 }, null),
            P("R22", 86.468, 369.295, 4.99, 0.22082, 4.005261, new[] { 0.04456008, 1.0 },
                new[] { 1, 11.785455, 1, 5.240144, 1, 5.111576, 1, 4.589509, 1, 4.347956, 1, 3.147983, 1, 2.322027, 1, 1.640224, 1, 1.437631 }),
            P("AMMONIA", 17.03026, 405.4, 11.333, 0.25601, 0, new[] { 2.549853, -1.0 / 3, 4.860791, 1.5, -2.746377, 1.75 }, null),
            P("R1233ZDE", 130.4944, 439.6, 3.623638, 0.30245, 4, null, new[] { 8.6848, 1.433121, 11.795, 5.072793 }),
            P("CO2", 44.0098, 304.1282, 7.3773, 0.22394, 3.5, null,
                new[] { 1.99427042, 3.15163, 0.62105248, 6.1119, 0.41195293, 6.77708, 1.04028922, 11.32384, 0.08327678, 27.08792 }),
            P("PROPANE", 44.09562, 369.89, 4.2512, 0.1521, 4, null, new[] { 3.043, 1.062478, 5.874, 3.344237, 9.337, 5.363757, 7.922, 11.762957 }),
            P("PROPYLEN", 42.07974, 364.211, 4.555, 0.146, 4, null, new[] { 1.544, 0.889594, 4.013, 2.671528, 8.923, 5.304617, 6.02, 11.853019 }),
            P("R1234YF", 114.0416, 367.85, 3.3822, 0.276, 5.944, null, new[] { 7.549, 1.951883, 1.537, 2.384124, 2.03, 12.1381, 7.455, 4.770966 }),
            P("R1234ZEE", 114.0416, 382.52, 3.63625, 0.313, 4, null, new[] { 9.3575, 1.341131, 10.717, 5.15538 }),
            P("R32", 52.024, 351.255, 5.782, 0.2769, 4.004486, null, new[] { 1.160761, 2.2718538, 2.645151, 11.914421, 5.794987, 5.1415638, 1.129475, 32.768217 }),
            P("R125", 120.0214, 339.173, 3.6177, 0.3052, 0, new[] { 5.485161, 0.1 }, new[] { 2.303, 0.92578, 5.086, 2.22895, 7.3, 5.03283 }),
            P("R143A", 84.041, 345.857, 3.761, 0.26149, 0, new[] { 7.281811, 0.33 }, new[] { 4.4402, 5.178441, 3.7515, 2.379596 }),
            P("R227EA", 170.02886, 374.9, 2.925, 0.35764, 4, null, new[] { 11.43, 1.074953, 12.83, 3.809016 }),
        };

        // REFPROP's *.MIX blends: published compositions in mass fractions (turned into mole fractions below).
        private static readonly Dictionary<string, string> MixFiles = new Dictionary<string, string>
        {
            { "R404A", "R125;0.44;R143A;0.52;R134A;0.04" },
            { "R507A", "R125;0.5;R143A;0.5" },
            { "R410A", "R32;0.5;R125;0.5" },
            { "R407C", "R32;0.23;R125;0.25;R134A;0.52" },
            { "R407A", "R32;0.2;R125;0.4;R134A;0.4" },
            { "R407F", "R32;0.3;R125;0.3;R134A;0.4" },
            { "R450A", "R134A;0.42;R1234ZEE;0.58" },
        };

        private static readonly ConcurrentDictionary<string, Fluid> Cache = new ConcurrentDictionary<string, Fluid>();
        private const double R = 8.314462618, Sqrt2 = 1.4142135623730951, T0 = 273.15;

        public readonly double M;
        private readonly double tc, pc, w, kappa, ac, b, c0;
        private readonly List<double[]> pow = new List<double[]>(), ein = new List<double[]>(); // {c, e, Tc}, {v, theta}
        private readonly double hRef, sRef;

        /// <summary>A fluid by REFPROP name: plain name, NAME.FLD, NAME.MIX or an inline "comp;molefraction;..." list.</summary>
        public static Fluid Get(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("refprop: no fluid given", "fluid");
            return Cache.GetOrAdd(name.Trim().ToUpperInvariant(), key =>
            {
                if (key.Contains(";")) return new Fluid(Components(key, false, name));
                string bare = Bare(key);
                string mix;
                if (MixFiles.TryGetValue(bare, out mix)) return new Fluid(Components(mix, true, name));
                return new Fluid(new List<KeyValuePair<Pure, double>> { new KeyValuePair<Pure, double>(Find(bare, name), 1) });
            });
        }

        private static string Bare(string n)
        {
            n = n.Trim().ToUpperInvariant();
            if (n.EndsWith(".FLD") || n.EndsWith(".MIX")) n = n.Substring(0, n.Length - 4);
            return n;
        }

        private static Pure Find(string bare, string asked)
        {
            foreach (Pure p in Pures)
                if (p.Name == bare) return p;
            throw new ArgumentException("refprop: unknown fluid \"" + asked + "\"", "fluid");
        }

        private static List<KeyValuePair<Pure, double>> Components(string spec, bool massFractions, string asked)
        {
            string[] it = spec.Split(';');
            if (it.Length % 2 != 0) throw new ArgumentException("refprop: unknown fluid \"" + asked + "\"", "fluid");
            var parts = new List<KeyValuePair<Pure, double>>();
            double sum = 0;
            for (int i = 0; i < it.Length; i += 2)
            {
                Pure p = Find(Bare(it[i]), asked);
                double x;
                if (!double.TryParse(it[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || x < 0)
                    throw new ArgumentException("refprop: unknown fluid \"" + asked + "\"", "fluid");
                if (massFractions) x /= p.M;
                parts.Add(new KeyValuePair<Pure, double>(p, x));
                sum += x;
            }
            return parts.ConvertAll(kv => new KeyValuePair<Pure, double>(kv.Key, kv.Value / sum));
        }

        private Fluid(List<KeyValuePair<Pure, double>> parts)
        {
            foreach (var kv in parts)
            {
                Pure p = kv.Key; double x = kv.Value;
                M += x * p.M; tc += x * p.Tc; pc += x * p.Pc; w += x * p.W; c0 += x * p.C0;
                for (int i = 0; i < p.Pow.Length; i += 2) pow.Add(new[] { x * p.Pow[i], p.Pow[i + 1], p.Tc });
                for (int i = 0; i < p.Ein.Length; i += 2) ein.Add(new[] { x * p.Ein[i], p.Ein[i + 1] * p.Tc });
            }
            kappa = 0.37464 + 1.54226 * w - 0.26992 * w * w;
            ac = 0.45723553 * R * R * tc * tc / pc;
            b = 0.07779607 * R * tc / pc;
            State liq = SaturatedAtT(T0, false); // raw values while hRef = sRef = 0
            hRef = (liq.H - 200) * M;
            sRef = (liq.S - 1) * M;
        }

        // Ideal-gas molar enthalpy and entropy (at 1 bar) over R, from the heat capacity above.
        private double H0R(double t)
        {
            double h = c0 * t;
            foreach (double[] p in pow) h += p[0] * p[2] / (p[1] + 1) * Math.Pow(t / p[2], p[1] + 1);
            foreach (double[] e in ein) h += e[0] * e[1] / (Math.Exp(e[1] / t) - 1);
            return h;
        }

        private double S0R(double t)
        {
            double s = c0 * Math.Log(t);
            foreach (double[] p in pow) s += p[0] / p[1] * Math.Pow(t / p[2], p[1]);
            foreach (double[] e in ein) { double x = e[1] / t; s += e[0] * (x / (Math.Exp(x) - 1) - Math.Log(1 - Math.Exp(-x))); }
            return s;
        }

        private void Attraction(double t, out double a, out double da)
        {
            double m = 1 + kappa * (1 - Math.Sqrt(t / tc));
            a = ac * m * m;
            da = -ac * kappa * m / Math.Sqrt(t * tc);
        }

        /// <summary>Real roots Z &gt; B of Z^3 - (1-B)Z^2 + (A-3B^2-2B)Z - (AB-B^2-B^3) = 0, ascending.</summary>
        private static List<double> Roots(double A, double B)
        {
            double a2 = B - 1, a1 = A - 3 * B * B - 2 * B, a0 = -(A * B - B * B - B * B * B);
            double q = (a2 * a2 - 3 * a1) / 9, r = (2 * a2 * a2 * a2 - 9 * a2 * a1 + 27 * a0) / 54;
            var z = new List<double>();
            if (r * r < q * q * q)
            {
                double th = Math.Acos(r / Math.Sqrt(q * q * q));
                for (int k = 0; k < 3; k++) z.Add(-2 * Math.Sqrt(q) * Math.Cos((th + 2 * Math.PI * k) / 3) - a2 / 3);
            }
            else
            {
                double u = -Math.Sign(r) * Math.Pow(Math.Abs(r) + Math.Sqrt(r * r - q * q * q), 1.0 / 3);
                z.Add(u + (u == 0 ? 0 : q / u) - a2 / 3);
            }
            z.RemoveAll(v => v <= B);
            z.Sort();
            return z;
        }

        private static double LnPhi(double z, double A, double B)
        {
            return z - 1 - Math.Log(z - B) - A / (2 * Sqrt2 * B) * Math.Log((z + (1 + Sqrt2) * B) / (z + (1 - Sqrt2) * B));
        }

        /// <summary>Properties at T [K], P [Pa] on the root Z, from the departure functions.</summary>
        private State Make(double t, double p, double z)
        {
            double a, da;
            Attraction(t, out a, out da);
            double B = b * p / (R * t);
            double l = Math.Log((z + (1 + Sqrt2) * B) / (z + (1 - Sqrt2) * B)) / (2 * Sqrt2 * b);
            double h = R * H0R(t) + R * t * (z - 1) + (t * da - a) * l;
            double s = R * S0R(t) - R * Math.Log(p / 1e5) + R * Math.Log(z - B) + da * l;
            return new State { T = t, P = p / 1e6, H = (h - hRef) / M + 200, S = (s - sRef) / M + 1, V = z * R * t / p * 1000 / M };
        }

        /// <summary>Saturation pressure [Pa] at T with the liquid and vapour roots: Newton on ln P until the
        /// fugacities match, kept within the bounds the tries so far give (bisection when it steps out).</summary>
        private double Saturation(double t, out double zl, out double zv)
        {
            if (!(t > 0 && t < tc)) throw new ArgumentException("refprop: no saturation at T = " + t + " K (critical point " + tc + " K)", "value1");
            double a, da;
            Attraction(t, out a, out da);
            double p = pc * Math.Exp(5.373 * (1 + w) * (1 - tc / t)), lo = 0, hi = double.PositiveInfinity; // Wilson's estimate
            for (int i = 0; i < 300; i++)
            {
                double A = a * p / (R * R * t * t), B = b * p / (R * t);
                List<double> z = Roots(A, B);
                zl = z[0]; zv = z[z.Count - 1];
                if (z.Count == 1) { if (zl < 3.9514 * B) hi = p; else lo = p; } // only liquid (below the critical volume) or only vapour
                else
                {
                    double f = LnPhi(zl, A, B) - LnPhi(zv, A, B);
                    if (f > 0) lo = p; else hi = p;
                    double next = p * Math.Exp(-Math.Max(-0.5, Math.Min(0.5, f / (zl - zv))));
                    if (Math.Abs(next / p - 1) < 1e-11 || hi / lo - 1 < 1e-12) return p;
                    if (next > lo && next < hi) { p = next; continue; }
                }
                p = lo == 0 ? p * 0.8 : double.IsInfinity(hi) ? p * 1.25 : Math.Sqrt(lo * hi);
            }
            throw new ArgumentException("refprop: saturation at T = " + t + " K did not converge", "value1");
        }

        public State SaturatedAtT(double t, bool vapour)
        {
            double zl, zv, p = Saturation(t, out zl, out zv);
            return Make(t, p, vapour ? zv : zl);
        }

        /// <summary>Saturation temperature at P [Pa], Newton with the Clapeyron slope d lnP/dT = dH/(R T^2 dZ).</summary>
        private double SaturationT(double p, out double ps, out double zl, out double zv)
        {
            if (!(p > 0 && p < pc)) throw new ArgumentException("refprop: no saturation at P = " + p / 1e6 + " MPa (critical point " + pc / 1e6 + " MPa)", "value1");
            double t = tc / (1 - Math.Log(p / pc) / (5.373 * (1 + w)));
            for (int i = 0; i < 100; i++)
            {
                t = Math.Min(t, tc * (1 - 1e-7));
                ps = Saturation(t, out zl, out zv);
                double dh = (Make(t, ps, zv).H - Make(t, ps, zl).H) * M;
                double dt = Math.Log(p / ps) * R * t * t * (zv - zl) / dh;
                dt = Math.Max(-0.1 * t, Math.Min(0.1 * t, dt));
                if (Math.Abs(dt) < 1e-9 * t) return t;
                t += dt;
            }
            throw new ArgumentException("refprop: saturation at P = " + p / 1e6 + " MPa did not converge", "value1");
        }

        public State SaturatedAtP(double p, bool vapour)
        {
            double ps, zl, zv, t = SaturationT(p, out ps, out zl, out zv);
            return Make(t, ps, vapour ? zv : zl);
        }

        /// <summary>Single phase at T [K], P [Pa]: the root with the lowest Gibbs energy.</summary>
        public State AtTP(double t, double p)
        {
            double a, da;
            Attraction(t, out a, out da);
            double A = a * p / (R * R * t * t), B = b * p / (R * t);
            List<double> z = Roots(A, B);
            double zz = z[0];
            if (z.Count > 1 && LnPhi(z[z.Count - 1], A, B) < LnPhi(zz, A, B)) zz = z[z.Count - 1];
            return Make(t, p, zz);
        }

        /// <summary>State at P [Pa] and s (byEntropy) or h; between saturated liquid and vapour it is their mixture.</summary>
        public State AtP(double p, double x, bool byEntropy)
        {
            Func<State, double> f = st => byEntropy ? st.S : st.H;
            double lo = 0.3 * tc, hi = 2 * tc;
            if (p < pc)
            {
                double ps, zl, zv, ts = SaturationT(p, out ps, out zl, out zv);
                State l = Make(ts, ps, zl), v = Make(ts, ps, zv);
                if (x >= f(l) && x <= f(v))
                {
                    double q = (x - f(l)) / (f(v) - f(l));
                    return new State { T = ts, P = ps / 1e6, H = l.H + q * (v.H - l.H), S = l.S + q * (v.S - l.S), V = l.V + q * (v.V - l.V) };
                }
                if (x > f(v)) lo = ts; else hi = ts;
            }
            for (int i = 0; f(AtTP(hi, p)) < x; i++) { if (i == 8) throw OutOfRange(p, x, byEntropy); hi *= 1.5; }
            for (int i = 0; f(AtTP(lo, p)) > x; i++) { if (i == 3) throw OutOfRange(p, x, byEntropy); lo *= 0.7; }
            for (int i = 0; i < 100 && hi - lo > 1e-9; i++)
            {
                double mid = (lo + hi) / 2;
                if (f(AtTP(mid, p)) < x) lo = mid; else hi = mid;
            }
            return AtTP((lo + hi) / 2, p);
        }

        private static ArgumentException OutOfRange(double p, double x, bool byEntropy)
        {
            return new ArgumentException("refprop: no state at P = " + p / 1e6 + " MPa, " + (byEntropy ? "s = " : "h = ") + x, "value2");
        }
    }
}
