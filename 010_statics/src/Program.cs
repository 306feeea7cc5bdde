/*
 * Main sets the shared static counter Person.total to 100, then constructs one Person that
 * increments it, so the program prints 100 then 101.
 */
using System;

namespace statics
{
    public class Person
    {
       private int id;

        public Person()
        {
            total++;
            // The id is the counter's value after incrementing, so here it is 101.
            id = total;
        }

        public static int total=0;
    }

    public class OtherClass
    {
         public static void Main()
        {
            Person.total = 100;
            Console.WriteLine(Person.total);
            Person person = new Person();
            Console.WriteLine(Person.total);
            Console.ReadKey();
        }
    }
}
