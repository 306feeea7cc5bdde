/*
 * Boxes an int into an object, unboxes it back and prints 123.
 */
using System;

namespace Boxings
{
    class Program
    {
        static void Main(string[] args)
        {
            int j = 123;
            object o = j;

            // Unboxing must name the exact boxed type, int here.
            int i = (int)o;
            Console.WriteLine("j: {0}", i);

            //Boxing and Unboxing
            Console.ReadKey();
        }
    }
}
