/*
 * Builds a DerivedA, calls inherited FuncA then its own FuncB, and waits for a keypress.
 */
using System;

namespace Derived
{
    class Program
    {
        static void Main(string[] args)
        {
            DerivedA a = new DerivedA();
            a.FuncA();
            a.FuncB();
            Console.ReadKey();
        }
    }
}
