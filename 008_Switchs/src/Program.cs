/*
 * Prints a message for the value of a fixed integer through a switch, then waits for a key press.
 */
using System;

namespace Switchs
{
    class Program
    {
        static void Main(string[] args)
        {
            int a = 1;

            // With a fixed at 1, only the case 1 branch runs.
            switch (a)
            {
                case 0:
                    Console.WriteLine("变量x的值为0！");
                    break;
                case 1:
                    Console.WriteLine("变量x的值为1！");
                    break;
                case 2:
                    Console.WriteLine("变量x的值为2！");
                    break;
                default:
                    Console.WriteLine("变量x没有值！");
                    break;
            }
            // Waits for one key press before Main returns.
            Console.ReadKey();
        }
    }
}
