using System;
using System.Runtime.InteropServices;
using System.Text;

internal static class Program
{
    /// <summary>
    /// The script console: runs each line of standard input through RunCommand, prints the error
    /// text when RunCommand does not return 0, and frees the interpreter with FreeInterpreter at
    /// the end of the input.
    /// </summary>
    private static unsafe void Main()
    {
        OCCViewer* viewer = Module1.CreateViewer();
        std.basic_string errmsg = default;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            fixed (byte* command = Encoding.UTF8.GetBytes(line + "\0"))
            {
                if (Module1.RunCommand(viewer, (sbyte*)command, &errmsg) != 0)
                {
                    Console.WriteLine(Marshal.PtrToStringUTF8(*(int*)&errmsg, *(int*)((nint)(&errmsg) + 4)));
                }
            }
        }
        Module1.FreeInterpreter(viewer);
    }
}
