/*
 * Reads one character from standard input and prints whether it is an uppercase letter, lowercase
 * letter, digit or other character.
 */
using System;

namespace IfElseIf
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("输入字符按下回车键:");
            char ch = (char)Console.Read();

            if (Char.IsUpper(ch))
            {
                Console.WriteLine("大写字母");
            }
            else if (Char.IsLower(ch))
            {
                Console.WriteLine("小写字母");
            }
            else if (Char.IsDigit(ch))
            {
                Console.WriteLine("数字");
            }
            else
            {
                Console.WriteLine("其他字符");
            }

            // Waits for a key press before Main returns.
            Console.ReadKey();
        }
    }
}
