using System;

namespace EvvoVia.Example
{
    static class Program
    {
        // Prints the number that a terminal clear is sent for each kind of stored data.
        static void Main()
        {
            foreach (ClearFlag flag in Enum.GetValues(typeof(ClearFlag)))
            {
                Console.WriteLine("{0} {1}", flag, (int)flag);
            }
        }
    }
}
