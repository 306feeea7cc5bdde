/*
 * Subclasses BaseA, so it inherits FuncA and adds FuncB, which prints another line.
 */
using System;

namespace Derived
{
    class DerivedA : BaseA
    {
        public void FuncB()
        {
            Console.WriteLine("Function B");
        }
    }
}
