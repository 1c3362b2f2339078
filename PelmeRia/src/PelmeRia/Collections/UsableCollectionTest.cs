/*
 * Stress-runs UsableCollection with capacity 100 over 100,000 random int keys, once with replace
 * on and once off, storing each key as its own value. After every add it reads the key back 1 to
 * 19 times, throwing on a different value, then re-adds it 1 to 19 times with replace on, raising
 * its level and forcing overflow swaps and drops.
 */
using System;

namespace PelmeRia.Collections
{
    public class UsableCollectionTest
    {
        public static void Main()
        {
            MainTest(true);
            MainTest(false);
            Console.WriteLine("ALL-DONE");
            Console.ReadLine();
        }


        public static void MainTest(bool replace)
        {
            UsableCollection<int, int> myLst = new UsableCollection<int, int>(100);
            Random random = new Random(Environment.TickCount);
            for (int i = 0; i < 100000; i++)
            {
                int currValue = random.Next(1, int.MaxValue);
                myLst.Add(currValue, currValue, replace);
                
                int getNum = random.Next(1, 20);
                for (int j = 0; j < getNum; j++)
                {
                    int getValue = myLst.Get(currValue);
                    if (getValue != currValue)
                        throw new Exception();
                }
                getNum = random.Next(1, 20);
                for (int j = 0; j < getNum; j++)
                {
                   
                    myLst.Add(currValue, currValue);
            
                }
            }
            Console.WriteLine("DONE");
        }
    }
}
