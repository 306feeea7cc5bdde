/*
 * Reads a radius from the console and prints the circle's area, using 3.14 for pi.
 */
using System;

namespace Sequence
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("请输入圆的半径：");
            // Non-numeric input makes double.Parse throw.
            double r = double.Parse(Console.ReadLine());
            double s = 3.14 *r*r;
            Console.WriteLine("圆的面积为：{0}",s);
            Console.ReadKey();
        }
    }
}
