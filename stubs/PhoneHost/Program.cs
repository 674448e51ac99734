// Stand-in for the phone's screen and keys: starts X vs O through Phone and reads commands from
// standard input, one a line (tap NAME, click NAME, type NAME TEXT, back), printing the page after
// the start and after each command. It ends at the end of input or when Back closes the app.
using System;

namespace PhoneHost
{
    static class Program
    {
        static void Main()
        {
            var phone = new Phone();
            Console.Write(phone.Start());
            string line;
            while (!phone.Closed && (line = Console.ReadLine()) != null)
                Console.Write(phone.Run(line.TrimEnd('\r')));
        }
    }
}
