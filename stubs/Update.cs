// Stand-in for the vendor's updater program (Update.exe), served by stubs/vendor.py: it updates
// nothing, it only says which program (named in Program.txt beside it) it was asked to update.
using System;
using System.IO;

class Update
{
    static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string program = File.ReadAllText(Path.Combine(dir, "Program.txt")).Trim();
        string message = "Update.exe (stand-in): yêu cầu cập nhật " + program;
        Console.WriteLine(message);
        File.WriteAllText(Path.Combine(dir, "Update.log"), message);
    }
}
