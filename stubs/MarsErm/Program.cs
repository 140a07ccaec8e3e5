// Stand-in for the MARS ERM (1.0.20) application, a WPF program that does not run here: it serves its window's
// control tree on loopback (port: UITEST_PORT, default 47020) until stopped, hit-tests the clicks it is sent,
// answers which control each hit and prints it.
namespace MarsErm
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    internal record Control(int Depth, string ControlType, string Name, string ClassName, string AutomationId, Rectangle Bounds)
    {
        public const string Columns = "Depth\tControlType\tName\tClassName\tAutomationId\tLeft\tTop\tWidth\tHeight";

        public override string ToString()
        {
            return string.Join('\t', this.Depth, this.ControlType, this.Name, this.ClassName, this.AutomationId,
                this.Bounds.Left, this.Bounds.Top, this.Bounds.Width, this.Bounds.Height);
        }
    }

    internal static class Program
    {
        // Depth first, each control after its parent and inside its bounds, in screen coordinates.
        private static readonly Control[] Controls =
        {
            new Control(0, "Window", "MARS ERM (1.0.20)", "HwndWrapper[MarsErm.exe;;3f2a9c]", "", new Rectangle(0, 0, 1280, 800)),
            new Control(1, "TabList", "", "Ribbon", "MainRibbon", new Rectangle(0, 30, 1280, 130)),
            new Control(2, "TabPage", "Home", "RibbonTab", "HomeRibbonTab", new Rectangle(0, 30, 640, 130)),
            new Control(3, "ToolBar", "Enterprise Risk", "RibbonGroup", "HomeTabERGroup", new Rectangle(10, 60, 300, 95)),
            new Control(4, "Button", "Organize Portfolios", "RibbonButton", "OrganizePortfolios", new Rectangle(20, 65, 80, 80)),
            new Control(4, "Button", "Manage Scenarios", "RibbonButton", "ManageScenarios", new Rectangle(110, 65, 80, 80)),
            new Control(2, "TabPage", "Reports", "RibbonTab", "ReportsRibbonTab", new Rectangle(640, 30, 640, 130)),
        };

        private static void Main()
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("UITEST_PORT") ?? "47020");
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"MARS ERM (1.0.20) stand-in listening on 127.0.0.1:{port}");
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (var writer = new StreamWriter(stream))
                {
                    string[] request = (new StreamReader(stream).ReadLine() ?? "").Split(' ');
                    if (request[0] == "TREE")
                    {
                        writer.WriteLine(Control.Columns);
                        Array.ForEach(Controls, writer.WriteLine);
                    }
                    else if (request[0] == "CLICK")
                    {
                        // The deepest control at the point is the last one, depth first, whose bounds hold it.
                        var point = new Point(int.Parse(request[1]), int.Parse(request[2]));
                        Control hit = Controls.LastOrDefault(control => control.Bounds.Contains(point));
                        writer.WriteLine(hit);
                        Console.WriteLine(hit?.ControlType == "Button" ? $"{hit.Name} opened" : $"Clicked {hit?.Name ?? "nothing"}");
                    }
                }
            }
        }
    }
}
