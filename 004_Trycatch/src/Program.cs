/*
 * Triggers an integer divide-by-zero, catches it, and prints the exception's message.
 */
using System;

namespace Trycatch
{
    class Program
    {
        static void Main(string[] args)
        {
            long a=1;
            long b=100;
            try { 
             // b-100 is 0, so this integer division throws.
             a = 1/(b-100);
                
            }
            catch(DivideByZeroException e)
            {
                Console.WriteLine("出现异常原因:{0}", e.Message);
            }
            Console.ReadKey();
        }
    }
}
