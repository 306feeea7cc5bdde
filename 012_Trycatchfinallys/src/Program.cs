/*
 * Throws an ArgumentNullException in an inner try, prints its message from the inner catch, then
 * runs the outer finally.
 */
using System;

namespace Trycatchfinallys
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                try
                {
                    throw new ArgumentNullException();//抛出异常
                }
                catch(ArgumentNullException ae) //捕获参数为空异常
                {
                    Console.WriteLine("Exception:{0}", ae.Message);
                }
            }
            finally //当有异常时,不管异常是否被捕获, 都要执行finally子句
            {
                Console.WriteLine("执行finally子句");
            }
            // Reached because the inner catch handled the exception; holds the console open until
            // a key is pressed.
            Console.ReadKey();


        }
    }
}
