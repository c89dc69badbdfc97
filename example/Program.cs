using System;
using HoroFunctions;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Calls a few of the library's jobs on fixed values and prints what they return.
        /// </summary>
        public static void Main()
        {
            Console.WriteLine(Functions.DecToDeg(12.5));
            Console.WriteLine(Functions.Expunger360(-30.5));
            Console.WriteLine(Functions.AddDecValToDate(new DateTime(2000, 1, 1), 1.5, Functions.DecDateTypes.DecDateYear).ToString("yyyy-MM-dd HH:mm:ss"));
            Console.WriteLine(Functions.GetRomanNumeral(9));
            Console.WriteLine(Functions.GetMonthNumFromName("sep"));
        }
    }
}
