/*
 * Adds 1 through 100 in a while loop and prints the sum.
 */
using System;

namespace Whiles
{
	class Program
	{
		static void Main(string[] args)
		{
			//第一种方式——while
			int count = 0;
			int num = 1;
			// The inclusive bound adds 100 too, giving 5050.
			while (num <= 100)
			{
				count += num;
				num++;
			}
			Console.WriteLine("从1到100的和是{0}",count);
			Console.ReadKey();
		}
	}
}
