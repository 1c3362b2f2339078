// Stand-in for REFPROP's COM type library "dorefprop" (interface _refprop, coclass refprop),
// which can't be had here. It holds only the members that SyneMex calls.
using System;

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
        public string mainDirectory { get; set; }

        public double Enthalpy(string fluid, string inputCode, string units, double value1, object value2 = null) { throw Unsupported("Enthalpy"); }
        public double Entropy(string fluid, string inputCode, string units, double value1, object value2 = null) { throw Unsupported("Entropy"); }
        public double Pressure(string fluid, string inputCode, string units, double value1, object value2 = null) { throw Unsupported("Pressure"); }
        public double Temperature(string fluid, string inputCode, string units, double value1, object value2 = null) { throw Unsupported("Temperature"); }
        public double Volume(string fluid, string inputCode, string units, double value1, object value2 = null) { throw Unsupported("Volume"); }
        public double MolarMass(string fluid) { throw Unsupported("MolarMass"); }

        public double Enthalpy(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Enthalpy(fluid, inputCode, units, value1, value2); }
        public double Entropy(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Entropy(fluid, inputCode, units, value1, value2); }
        public double Pressure(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Pressure(fluid, inputCode, units, value1, value2); }
        public double Temperature(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Temperature(fluid, inputCode, units, value1, value2); }
        public double Volume(ref string fluid, string inputCode, string units, double value1, object value2 = null) { return Volume(fluid, inputCode, units, value1, value2); }

        private static NotSupportedException Unsupported(string call)
        {
            return new NotSupportedException("refprop." + call + " is not computed yet");
        }
    }
}
