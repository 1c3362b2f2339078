/*
 * Compares the tick cost of reading one property through reflection with a delegate from
 * ILHelper.PropertiesFunc, rerunning with larger counts after each Enter.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace PelmeRia.Util
{
    public class ILHelperTest
    {
        [STAThread]
        public static void Main()
        {
            var t = typeof(Request);
            var sw = new Stopwatch();
            // GetProperties skips the public fields, so RequestType is the only entry here.
            PropertyInfo pi = t.GetProperties()[0];

            sw.Reset(); sw.Start();
            Func<object, object[]> f = ILHelper.PropertiesFunc(new PropertyInfo[] { pi });
            // The delegate's build cost is kept and added to each later delegate total.
            var sw1 = sw.ElapsedTicks;
            System.Console.WriteLine("GetFunc:{0}", sw1);

            var r = new Request();

            int c = 100;
            while (true)
            {
                Console.WriteLine("==========================================");
                // The count grows by 100 per round (200, 300, 400), and the loop never exits on
                // its own.
                c += 100;

                sw.Reset(); sw.Start();
                for (int i = 0; i < c; i++)
                    pi.GetValue(r, null);
                Console.WriteLine("Method:CreateInstance, Count:{0}, Tick:{1}", c.ToString(), sw.ElapsedTicks.ToString());

                sw.Reset(); sw.Start();
                for (int i = 0; i < c; i++)
                    f(r);
                Console.WriteLine("Method:CreateInstance<T>, Count:{0}, Tick:{1}", c.ToString(), (sw.ElapsedTicks + sw1).ToString());

                System.Console.ReadLine();
            }
        }

        public class Request
        {
            public int RequestType { get; set; }
            public bool IsCompressedArg;
            public bool IsErrorMessage;
            public object Argument;
        }
    }
}
