/*
 * Spells a Chinese name in pinyin three ways, fills a Customer from a dictionary of strings
 * through ObjectMapping, and writes a log line that is flushed before the program ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelmeRia;
using PelmeRia.Mapping;
using PelmeRia.Util;

namespace PelmeRia.Example
{
    public class Customer
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public DayOfWeek Visit { get; set; }
    }

    /// <summary>
    /// PelmeRia 的简单用法：拼音、对象映射、日志
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            string name = "张三丰";
            Console.WriteLine("{0}: {1} ({2}, {3})", name, name.GetChineseSpell(), name.GetChineseSpell(true), name.GetChineseSpellFirst());

            var customer = new Customer();
            var form = new Dictionary<string, string> { { "name", name }, { "age", "42" }, { "visit", "5" } };
            // The key converter upper-cases the first letter, so form key "age" becomes property
            // name "Age"; an empty key would make Substring(0, 1) throw.
            var mapping = new ObjectMapping(key => key.Substring(0, 1).ToUpper() + key.Substring(1));
            mapping.HashToObject(form, customer);
            Console.WriteLine("Customer: Name={0}, Age={1}, Visit={2}", customer.Name, customer.Age, customer.Visit);

            LogHelper.Info("Customer {0}, {1} years old", customer.Name, customer.Age);
            // Flushing makes NLog's buffered targets write out before Main returns and the process
            // exits.
            NLog.LogManager.Flush();
            Console.WriteLine("Logged to {0}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"));
        }
    }
}
