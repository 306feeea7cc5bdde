/*
 * Counts Person instances in one static field shared by all of them, so Main prints 0, then 1
 * after creating one.
 */
using System;

namespace staticmethod
{
    public class Person
    {
        private int id;
        public static int getTotalPerson()
        {
            return total;
        }
        public Person()
        {
            total++;
            // Each id is the total after its own increment, so the first Person gets 1.
            id = total;
        }
        private static int total = 0;
    }
    public class TestPerson
    {
        public static void Main()
        {
            Console.WriteLine(Person.getTotalPerson());
            Person person = new Person();
            Console.WriteLine(Person.getTotalPerson());
            Console.ReadKey();
        }
    }
}
