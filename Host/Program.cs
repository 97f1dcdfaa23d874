// The host program: plays Unity's part. It sets the screen, builds the scenes the game loads, runs frames
// and feeds the input read from standard input, one command a line:
//   tap X Y | drag X1 Y1 X2 Y2 | tilt X Y Z | wait N | screen | quit
using System;
using System.Globalization;
using UnityEngine;

namespace HostProgram
{
    public static class Program
    {
        public static void Main()
        {
            Host.Quiet = true;
            Scenes.Start();
            Console.WriteLine("level " + Application.loadedLevelName);
            string line;
            while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
            {
                string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (a.Length == 0) continue;
                float F(int i) { return float.Parse(a[i], CultureInfo.InvariantCulture); }
                switch (a[0])
                {
                    case "tap": Host.Press(F(1), F(2), 6); Host.Run(8); break; // a finger on the glass for 0.1 s
                    case "drag": Host.Drag(F(1), F(2), F(3), F(4)); Host.Run(8); break;
                    case "tilt": Host.Tilt(new Vector3(F(1), F(2), F(3))); break;
                    case "wait": Host.Run(int.Parse(a[1])); break;
                    case "screen": Print(); break;
                    case "quit": return;
                    default: Console.WriteLine("unknown command: " + a[0]); break;
                }
            }
        }

        static int logShown;
        static int urlsShown;

        static void Print()
        {
            Console.WriteLine("level " + Application.loadedLevelName);
            foreach (ScreenItem item in Host.Screen) Console.WriteLine("  " + item);
            for (; logShown < Host.Log.Count; logShown++) Console.WriteLine("  log " + Host.Log[logShown]);
            for (; urlsShown < Host.OpenedUrls.Count; urlsShown++) Console.WriteLine("  url " + Host.OpenedUrls[urlsShown]);
        }
    }
}
