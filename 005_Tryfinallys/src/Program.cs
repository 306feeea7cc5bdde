/*
 * Writes console lines showing that a finally block runs before the code that follows the try
 * statement.
 */
using System;
                        
namespace Tryfinallys
{
	class Program
	{
		static void Main(string[] args)
		{
		    try
		    {
		        Console.WriteLine("执行try子句!");
		    }
		    finally
		    {
		        Console.WriteLine("执行finally子句!");
		    }
		    Console.WriteLine("执行leave标签!");
		    // Blocks until a key is pressed, keeping the output visible.
		    Console.ReadKey();
		}
	}
}
