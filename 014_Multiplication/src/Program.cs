/*
 * Prints a triangular 9×9 multiplication table to the console, one row per multiplier, then waits
 * for a key.
 */
using System;

namespace Multiplication
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("九九乘法表");
            Console.WriteLine("");
            for (int a = 1; a < 10; a++)
            {
                // Row a holds a entries, e.g. row 3 prints 1*3=3 2*3=6 3*3=9.
                for (int b = 1; b <= a; b++)
                {
                    Console.Write(b + "*" + a + "=" + a*b+" ");
                               
                               // The last entry of a row has b equal to a, so the row breaks
                               // there.
                               if (a == b)
                               {
                                   Console.Write("\n");
                               }

                }
            }
            Console.ReadKey();
        }
    }
}
