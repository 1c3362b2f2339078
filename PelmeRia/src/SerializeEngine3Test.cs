/*
 * A console driver that round-trips assorted object graphs through one shared SerializeEngine3
 * instance. Each test builds sample data, serializes it to a byte array, deserializes that array,
 * prints the count and byte size, and writes the bytes to a .ser file in the working directory.
 * The deserialized result is kept in a local and not compared with the input. Cases cover GDI+
 * brushes, generic types, lists and arrays with null gaps, dictionaries with object keys,
 * collection subclasses carrying extra fields, per-type custom serializer delegates, and
 * ISerializable3 implementers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PelmeRia.Util;
using System.IO;
using System.Drawing;namespace PelmeRia.Serialization
{
    public class SerializeEngine3Test
    {
        /// <summary>
        /// Shared by every test, so a CustomSerialize registration persists for the rest of the
        /// run.
        /// </summary>
        public static SerializeEngine3 SerializeHelper = new SerializeEngine3();
        public static void Main()
        {
            BrushTester btest = new BrushTester();
            
            using (MemoryStream stream = new MemoryStream())
            {               
                // BrushTester holds SolidBrush, TextureBrush, LinearGradientBrush and HatchBrush
                // fields, so this round trip puts GDI+ brush objects through the engine.
                byte[] data = SerializeHelper.Serialize(btest);
                
                object o = SerializeHelper.DeSerialize(data); 
            }


            // CustomSerTest runs near the end, and its type registration stays on the shared
            // engine for ISerializable3Test after it.
            GenericTest();
            ArrayTest();
            DictionaryTest();
            TestDeep();
            ExtentTestDic();
            ExtentTestDic2();
            ExtentTestList();
            CustomSerTest();
            ISerializable3Test();
            Console.WriteLine("DONE!");
        }

        static void ISerializable3Test()
        { 
            Dictionary<object,object> h = new Dictionary<object,object>();
            // ISerializebleObj shows no Equals or GetHashCode override, so each new instance is a
            // distinct key. Each entry stores the same reference as both key and value.
            for (int i = 0; i < 1000; i++)
            {
                ISerializebleObj c = new ISerializebleObj();
                h.Add(c, c);
            }

            int tsme = Environment.TickCount;
            byte[] data = SerializeHelper.Serialize(h);
            Console.WriteLine(StringHelper.f("ISerializable3Test Count={0},Size={1}", h.Count, data.Length));

            object obj = SerializeHelper.DeSerialize(data);

            FileSystemHelper.WriteAllBytes("ISerializable3Test.ser", data);
          
        }
        static void CustomSerTest()
        {
            CustomSerializer3 e = new CustomSerializer3();
            // The two delegates must agree on field order: Ser writes AA then Bb, and DeSer reads
            // an Int32 then a string.
            e.Serialize = CustomSerObject.Ser;
            e.DeSerialize = CustomSerObject.DeSer;
            // Registration must come before the Serialize call below, since every key and value in
            // the dictionary is a CustomSerObject.
            SerializeHelper.CustomSerialize.Add(typeof(CustomSerObject), e);
            
            Dictionary<object,object> h = new Dictionary<object,object>();
            for (int i = 0; i < 1000; i++)
            {
                CustomSerObject c = new CustomSerObject();
                h.Add(c, c);
            }

            int tsme = Environment.TickCount;
            byte[] data = SerializeHelper.Serialize(h);
            Console.WriteLine(StringHelper.f("CustomSerTest Count={0},Size={1}", h.Count, data.Length));

            object obj = SerializeHelper.DeSerialize(data);

            FileSystemHelper.WriteAllBytes("CustomSerTest.ser", data);
        }


        public static void DictionaryTest()
        {
            Request c = new Request();
            System.Collections.Generic.Dictionary<object, object> arr = new System.Collections.Generic.Dictionary<object, object>();
            LOGININFO  info=new LOGININFO() {UserName=1.ToString(),Password="2" };
            // The 1000 distinct LOGINBBACK keys are all mapped to this one LOGININFO instance, so
            // the values repeat a single reference.
            for (int i = 0; i < 1000; i++)
            {
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                arr.Add(a, info);
                

            }
            // Request wraps the dictionary, but only arr itself is serialized below.
            c.Argument = arr;
            int tsme = Environment.TickCount;
            byte[] data = SerializeHelper.Serialize(arr);
            Console.WriteLine(StringHelper.f("Dictionary Count={0},Size={1}", arr.Count, data.Length));

            object obj = SerializeHelper.DeSerialize(data);

            FileSystemHelper.WriteAllBytes("DictionaryTest.ser", data);
          
        }

        public static void ArrayTest()
        {
            System.Collections.Generic.List<object> arr = new System.Collections.Generic.List<object>();
            for (int i = 0; i < 10000; i++)
            {
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                arr.Add(a);
                // A null follows items 0, 10, ..., 9990, adding 1000 nulls, so the printed count
                // is 11000.
                if (i % 10 == 0)
                {
                    arr.Add(null);
                }

            }
            byte[] data = SerializeHelper.Serialize(arr);

            object o=SerializeHelper.DeSerialize(data);

            Console.WriteLine(StringHelper.f("ListTest Count={0},Size={1}", arr.Count, data.Length));

            FileSystemHelper.WriteAllBytes("ListTest.ser", data);


            // Serializes the same 11000 items again as an object[]. The printed count is
            // arr.Count, which equals the array length.
            data = SerializeHelper.Serialize(arr.ToArray());

            o = SerializeHelper.DeSerialize(data);

            Console.WriteLine(StringHelper.f("ArrayTest Count={0},Size={1}", arr.Count, data.Length));

            FileSystemHelper.WriteAllBytes("ArrayTest.ser", data);
        }



        public static void GenericTest()
        {
            List<GenericClass<LOGINBBACK, int>> arr = new List<GenericClass<LOGINBBACK,int>>();
            for (int i = 0; i < 100; i++)
            {
                GenericClass<LOGINBBACK, int> d = new GenericClass<LOGINBBACK, int>();
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                d.a = a;
                d.B = 3;
                arr.Add(d);
                // Nulls after items 0 through 90 in steps of ten give 100 + 10 = 110 entries.
                if(i%10==0)arr.Add(null);
            }




      
            byte[] data = SerializeHelper.Serialize(arr);

            object o = SerializeHelper.DeSerialize(data);


            Console.WriteLine(StringHelper.f("List Count={0},Size={1}", arr.Count, data.Length));

            FileSystemHelper.WriteAllBytes("GenericTest.ser", data);
        }



        public static void ExtentTestList()
        {
            ListExtent dd = new ListExtent();
            for (int i = 0; i < 100; i++)
            {
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                dd.Add(a);
                if (i % 10 == 0) dd.Add(null);
            }
            // Fields declared on the List subclass are set alongside its elements, so the round
            // trip carries both.
            dd.AAA = 1231;
            dd.BBB = "CE SHI NEI RON";
            byte[] data = SerializeHelper.Serialize(dd);

            object o = SerializeHelper.DeSerialize(data);


            Console.WriteLine(StringHelper.f("ExtentTest {0}", data.Length));

            FileSystemHelper.WriteAllBytes("ExtentTest.ser", data);
        }



        public static void ExtentTestDic()
        {
            DicExtent dd = new DicExtent();
            for (int i = 0; i < 100; i++)
            {
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                dd.Add(i.ToString(), a);
                // The NULL suffix keeps these keys distinct from the plain numeric ones, for
                // example "10" and "10NULL". That gives 110 entries, ten of them with null values.
                if (i % 10 == 0) dd.Add(i + "NULL", null);
            }

            dd.AAA = 1231;
            dd.BBB = "CE SHI NEI RON";
            byte[] data = SerializeHelper.Serialize(dd);

            object o = SerializeHelper.DeSerialize(data);

            
            Console.WriteLine(StringHelper.f("ExtentTestDic {0}", data.Length));

            FileSystemHelper.WriteAllBytes("ExtentTestDic.ser", data);
        }



        public static void ExtentTestDic2()
        {
            IDictionary dd =new DicExtent2();
            for (int i = 0; i < 100; i++)
            {
                LOGINBBACK a = new LOGINBBACK();
                a.Message = "YOU RU ROR";
                a.VR = PelmeRia.Util.CUSTOM_VALIDATE_RESULT.版本不正确;
                // Keys mix boxed ints 0 to 99 with strings such as "0NULL". DictionaryBase accepts
                // any object key through IDictionary, so one dictionary holds both key types.
                dd.Add(i, a);
                if (i % 10 == 0) dd.Add(i + "NULL", null);
            }

            ((DicExtent2)dd).AAA = 1231;
            ((DicExtent2)dd).BBB = "CE SHI NEI RON";
            byte[] data = SerializeHelper.Serialize(dd);

            object o = SerializeHelper.DeSerialize(data);


            Console.WriteLine(StringHelper.f("ExtentTestDic2 {0}", data.Length));

            FileSystemHelper.WriteAllBytes("ExtentTestDic2.ser", data);
        }



        public static void TestDeep()
        {
            List<LOGINBBACK> arr = new List<LOGINBBACK>();

            LOGINBBACK a = new LOGINBBACK();
            a.Message = "sdfsfs";
            a.VR = CUSTOM_VALIDATE_RESULT.版本不正确;
            arr.Add(a);

            // Serializes a single object first, then a list containing that same instance.
            byte[] data = SerializeHelper.Serialize(a);
            object o = SerializeHelper.DeSerialize(data);
            data = SerializeHelper.Serialize(arr);
            o = SerializeHelper.DeSerialize(data);
        }


        public class BrushTester
        {
            public SolidBrush SB = new SolidBrush(Color.Red);
            /// <summary>
            /// The texture brush is built from a blank 256x256 bitmap, limited to a 200x200
            /// rectangle and tiled with TileFlipX.
            /// </summary>
            public TextureBrush TB = new TextureBrush(new Bitmap(256,256),System.Drawing.Drawing2D.WrapMode.TileFlipX,new Rectangle(0,0,200,200));
            public System.Drawing.Drawing2D.LinearGradientBrush LB = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(1,2,3,4), Color.Red, Color.Blue, 12, true) {WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX };
            public System.Drawing.Drawing2D.HatchBrush HB = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, Color.Red, Color.Blue);
        }

        /// <summary>
        /// Two public fields typed by the type parameters. GenericTest closes it as &lt;LOGINBBACK,
        /// int&gt;.
        /// </summary>
        public class GenericClass<T1, T2>
        {
            public T1 a=default(T1);
            public T2 B= default(T2);
        }
        public class CustomSerObject
        {
            public int AA;
            public string Bb;

            /// <summary>
            /// Matches the CustomSerializer3.Serialize delegate. The context argument is not used,
            /// and the stream receives AA then Bb.
            /// </summary>
            static public void Ser(object target, Stream stream, SerializeContext3 context)
            {
                CustomSerObject obj = (CustomSerObject)target; 
                StreamHelper.Write(stream, obj.AA);
                StreamHelper.Write(stream, obj.Bb);
            }

            /// <summary>
            /// Creates a fresh instance and reads fields in the order Ser wrote them. Reading them
            /// in another order would misalign the stream.
            /// </summary>
            static public object DeSer(Stream stream, DeSerializeContext2 context)
            {
                CustomSerObject obj = new CustomSerObject();
                obj.AA = StreamHelper.ReadInt32(stream);
                obj.Bb = StreamHelper.ReadString(stream);
                return obj;
            }

          
        }

        /// <summary>
        /// Unlike CustomSerObject, this type carries its own ISerializable3 methods, and
        /// DeSerialize fills an existing instance rather than returning a new one.
        /// </summary>
        public class ISerializebleObj : ISerializable3
        {
            public int A;
            public string B;
            #region ISerializable3 Members

            public void Serialize(Stream stream, SerializeContext3 context)
            {
                StreamHelper.Write(stream, A);
                StreamHelper.Write(stream, B);
            }

            /// <summary>
            /// Must read A then B to mirror Serialize.
            /// </summary>
            public void DeSerialize(Stream stream, DeSerializeContext2 context)
            {
                A = StreamHelper.ReadInt32(stream);
                B = StreamHelper.ReadString(stream);
            }

            #endregion
        }


        public class LOGINBBACK
        {
            public CUSTOM_VALIDATE_RESULT VR;
            public string Message;
        }


        public class ListExtent : List<LOGINBBACK>
        {
            public int AAA;
            public string BBB;
        }

        public class DicExtent : Dictionary<string, LOGINBBACK>
        {
            public int AAA;
            public string BBB;
        }

        /// <summary>
        /// DictionaryBase is non-generic, so keys and values are plain objects. ExtentTestDic2 uses
        /// it through IDictionary.
        /// </summary>
        public class DicExtent2 : DictionaryBase
        {
            public int AAA;
            public string BBB;
        }
        public class LOGININFO
        {
            public string UserName;
            public string Password;
            /// <summary>
            /// Defaults to 11 unless set, so every LOGININFO in DictionaryTest carries Version 11.
            /// </summary>
            public int Version=11;
        }

        public class Request
        {
            public int RequestType;
            public bool IsCompressedArg=false;
            public bool IsErrorMessage = false;
            public object Argument;
        }
    }
}
