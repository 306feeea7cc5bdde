/*
 * Sums the integers 1 to 100 in a loop that exits by break, prints the total, then waits for a
 * key.
 */
using System;

namespace Breaks
{
    class Program
    {
        static void Main(string[] args)
        {
            int sum = 0;
            int i = 1;
            while (true)
            {
                sum = sum + i;
                i++;
                // The test comes after the increment, so 100 is still added before the loop exits,
                // giving 5050.
                if (i > 100)
                {
                    break;
                }
            }
            Console.WriteLine("从1到100的和是{0}", sum);
            Console.ReadKey();
        }
    }
}
