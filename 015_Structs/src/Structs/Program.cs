/*
 * Fills a Teacher struct field by field and prints the values to the console.
 */
using System;

namespace Structs
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            // Declared without new, so each field must be assigned before it is read.
            Teacher teacher;
            teacher.Name = "小明";
            teacher.Age = 28;
            teacher.Phone = "13000000000";
            teacher.Address = "清华大学";
            Console.WriteLine("该教师姓名={0},年龄={1},电话={2},通讯地址={3}", teacher.Name, teacher.Age, teacher.Phone, teacher.Address);
            Console.ReadKey();
        }
    }
}
