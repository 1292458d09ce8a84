// Stand-in for the handheld patrol reader (the guard-tour reader on a CH340 USB-serial adapter
// that the patrol program talks to through SPort/COMManage). It is not the reader's firmware:
// a plain program that opens a pseudo-terminal, links it where Mono looks for serial ports and
// answers the reader's serial commands from the state it holds.
//
// mono PatrolDeviceStandIn.exe --link /dev/ttyUSB0 [--number 1] [--records FILE]
//      [--control FIFO] [--patrol-capacity 1000] [--system-capacity 500]
//      [--person-capacity 1000] [--verbose]
//
// --records: plain text lines, stored at start (see Reader.Command). The same lines, plus
// "card NUMBER" (present a card) and "quit", are read from standard input and, when --control
// is given, from a FIFO made at that path. "ready LINK -> PTY" is printed once the link exists.
// The program side needs the LD_PRELOAD shim of ptyshim.c to open the pseudo-terminal.
using System;
using System.IO;
using System.Threading;

namespace PatrolDeviceStandIn
{
    class Program
    {
        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int mkfifo(string path, int mode);

        private static Pty pty;
        private static Reader reader;

        static int Main(string[] args)
        {
            string link = "/dev/ttyUSB0";
            string records = null;
            string control = null;
            int number = 1, patrolCapacity = 1000, systemCapacity = 500, personCapacity = 1000;
            bool verbose = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--link": link = args[++i]; break;
                    case "--number": number = int.Parse(args[++i]); break;
                    case "--records": records = args[++i]; break;
                    case "--control": control = args[++i]; break;
                    case "--patrol-capacity": patrolCapacity = int.Parse(args[++i]); break;
                    case "--system-capacity": systemCapacity = int.Parse(args[++i]); break;
                    case "--person-capacity": personCapacity = int.Parse(args[++i]); break;
                    case "--verbose": verbose = true; break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            // Reader number 0 means "no device" to the program; system pointers are 16 bits.
            if (number < 1 || number > 255 || patrolCapacity < 1 || systemCapacity < 1 || systemCapacity > 0xFFFF || personCapacity > 0xFFFF)
            {
                Console.Error.WriteLine("bad --number or capacity");
                return 2;
            }
            pty = new Pty(link);
            reader = new Reader((byte)number, patrolCapacity, systemCapacity, personCapacity, verbose, pty.Write);
            if (records != null)
            {
                foreach (string line in File.ReadAllLines(records))
                {
                    if (!reader.Command(line))
                    {
                        Console.Error.WriteLine("records: not stored: " + line);
                    }
                }
            }
            if (control != null)
            {
                File.Delete(control);
                mkfifo(control, Convert.ToInt32("666", 8));
                new Thread(() =>
                {
                    while (true)
                    {
                        // Opening a FIFO waits for a writer; each writer's lines are read to EOF.
                        using (StreamReader r = new StreamReader(control))
                        {
                            string line;
                            while ((line = r.ReadLine()) != null)
                            {
                                Control(line);
                            }
                        }
                    }
                }) { IsBackground = true }.Start();
            }
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    Control(line);
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("ready " + link + " -> " + pty.SlaveName);
            Console.Out.Flush();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int n = pty.Read(buffer);
                if (n > 0)
                {
                    reader.OnBytes(buffer, n);
                }
                else
                {
                    Thread.Sleep(20);
                }
            }
        }

        private static void Control(string line)
        {
            if (line.Trim() == "quit")
            {
                pty.Unlink();
                Environment.Exit(0);
            }
            if (!reader.Command(line))
            {
                Console.Error.WriteLine("not done: " + line);
            }
        }
    }
}
