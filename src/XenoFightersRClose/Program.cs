/*
 * Waits for the Escape key, then kills the first process whose main window title exactly equals
 * the first argument, checking the key every 50 ms.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XenoFightersRClose
{
    class Program
    {
        [DllImport("user32.dll")]
        static extern short GetAsyncKeyState(Keys nVirtKey);

        static void Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : null)
            {
                // Without an argument there is no title to match, so the program exits
                // immediately.
                case null:
                    Environment.Exit(0);
                    break;
            }
            bool seguir = true;
            while (seguir)
            {
                switch (GetAsyncKeyState(Keys.Escape))
                {
                    // Values 0 and 1 mean Escape is not held; a set high bit makes the result
                    // negative and falls to default.
                    case 0:
                    case 1:
                        break;
                    default:
                        try
                        {
                            // First throws when no title matches, which lands in the catch.
                            Process.GetProcesses().Where(it => it.MainWindowTitle.Equals(args[0])).First().Kill();
                            seguir = false;
                            break;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("El proceso " + args[0] + " no existe");
                            Environment.Exit(0);
                            break;
                        }
                }
                // Pause between key polls.
                System.Threading.Thread.Sleep(50);
            }

            Environment.Exit(0);
        }
    }
}
