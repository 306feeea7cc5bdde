/*
 * Prints each multiple of 5 from 100 through 200, one per line, then waits for a key.
 */
using System;

namespace Continues
{
    class Program
    {
        static void Main(string[] args)
        {

            
           
            int i = 100;
            
            // Runs while i <= 200, so 200 is printed too.
            while (!(i>200))
            {
                //从100到200的能被5整除的数是是
                if (i % 5 == 0)
                {
                    Console.WriteLine("从100到200的能被5整除的数是{0}", i);
                }
                i++;

            }
            Console.ReadKey();
        }
    }
}
