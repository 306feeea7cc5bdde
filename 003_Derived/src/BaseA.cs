/*
 * Defines a base class whose one method prints a fixed line to the console.
 */
using System;

namespace Derived
{
    class BaseA
    {
        public void FuncA()
        {
            Console.WriteLine("Funciton A");
        }
    }
}
