// Stand-in for the Coded UI Test framework, which ships only with Visual Studio on Windows: the members that
// CodedUITestProject uses. It searches the control tree that the application under test serves on loopback
// (port: UITEST_PORT, default 47020) and sends it clicks, which the application hit-tests.
namespace Microsoft.VisualStudio.TestTools.UITesting
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    public class CodedUITestAttribute : TestClassAttribute
    {
    }

    public enum PropertyExpressionOperator
    {
        EqualTo,
        Contains
    }

    public class PropertyExpression
    {
        public PropertyExpression(string propertyName, string propertyValue, PropertyExpressionOperator propertyOperator)
        {
            this.PropertyName = propertyName;
            this.PropertyValue = propertyValue;
            this.PropertyOperator = propertyOperator;
        }

        public string PropertyName { get; }
        public string PropertyValue { get; }
        public PropertyExpressionOperator PropertyOperator { get; }

        internal bool Matches(Dictionary<string, string> element)
        {
            return element.TryGetValue(this.PropertyName, out string value)
                && (this.PropertyOperator == PropertyExpressionOperator.Contains ? value.Contains(this.PropertyValue) : value == this.PropertyValue);
        }

        public override string ToString()
        {
            return $"{this.PropertyName} {this.PropertyOperator} '{this.PropertyValue}'";
        }
    }

    public class PropertyExpressionCollection : List<PropertyExpression>
    {
        public string this[string propertyName]
        {
            // This stub's indexer only sets a value, replacing any earlier expression for that
            // property with an EqualTo one; the real collection's indexer can also be read.
            set
            {
                this.RemoveAll(expression => expression.PropertyName == propertyName);
                this.Add(new PropertyExpression(propertyName, value, PropertyExpressionOperator.EqualTo));
            }
        }
    }

    public class UITestControl
    {
        public UITestControl(UITestControl searchLimitContainer)
        {
            this.SearchLimitContainer = searchLimitContainer;
        }

        public static class PropertyNames
        {
            public const string Name = "Name";
            public const string ClassName = "ClassName";
        }

        public UITestControl SearchLimitContainer { get; }
        public PropertyExpressionCollection SearchProperties { get; } = new PropertyExpressionCollection();
        public List<string> WindowTitles { get; } = new List<string>();
        protected string ControlType { get; set; }

        internal Dictionary<string, string> Find()
        {
            List<Dictionary<string, string>> tree = Application.Tree();
            return tree[this.IndexIn(tree)];
        }

        // The tree lists elements depth first; with no search-limit container, only top-level windows (depth 0).
        private int IndexIn(List<Dictionary<string, string>> tree)
        {
            int i = 0, depth = -1;
            if (this.SearchLimitContainer != null)
            {
                i = this.SearchLimitContainer.IndexIn(tree);
                depth = int.Parse(tree[i++]["Depth"]);
            }

            for (; i < tree.Count && int.Parse(tree[i]["Depth"]) > depth; i++)
            {
                if ((depth >= 0 || tree[i]["Depth"] == "0")
                    && tree[i]["ControlType"] == this.ControlType
                    && this.SearchProperties.All(expression => expression.Matches(tree[i]))
                    && (this.WindowTitles.Count == 0
                        || this.WindowTitles.Contains(tree.Take(i + 1).Last(element => element["Depth"] == "0")["Name"])))
                {
                    return i;
                }
            }

            throw new UITestControlNotFoundException($"No {this.ControlType} with {string.Join(", ", this.SearchProperties)} in '{string.Join("', '", this.WindowTitles)}'");
        }
    }

    public static class Mouse
    {
        public static void Click(UITestControl control, Point relativeCoordinate)
        {
            Dictionary<string, string> target = control.Find();
            int x = int.Parse(target["Left"]) + relativeCoordinate.X, y = int.Parse(target["Top"]) + relativeCoordinate.Y;
            // This stub checks which control the application hit-tested and throws
            // InvalidOperationException if it is not the target, for example a click offset past a
            // button's bounds that lands on its parent ribbon group. The real Mouse.Click only
            // sends the input.
            string hit = Application.Ask($"CLICK {x} {y}").FirstOrDefault();
            if (hit != target["Line"])
            {
                throw new InvalidOperationException($"Click at ({x}, {y}) hit '{hit}'");
            }
        }
    }

    /// <summary>
    /// Keyboard is empty in this stub, unlike the real class, which offers SendKeys and related
    /// members.
    /// </summary>
    public static class Keyboard
    {
    }

    // One request a connection to the application under test, answered in lines.
    internal static class Application
    {
        private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("UITEST_PORT") ?? "47020");

        // The first line names the columns.
        internal static List<Dictionary<string, string>> Tree()
        {
            string[] lines = Ask("TREE");
            return lines.Skip(1).Select(line => lines[0].Split('\t').Append("Line").Zip(line.Split('\t').Append(line))
                .ToDictionary(column => column.First, column => column.Second)).ToList();
        }

        internal static string[] Ask(string request)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", Port))
                {
                    NetworkStream stream = client.GetStream();
                    new StreamWriter(stream) { AutoFlush = true }.WriteLine(request);
                    return new StreamReader(stream).ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (SocketException)
            {
                return new string[0]; // no application: no windows
            }
        }
    }
}

namespace Microsoft.VisualStudio.TestTools.UITesting.WpfControls
{
    using Microsoft.VisualStudio.TestTools.UITesting;

    public class WpfControl : UITestControl
    {
        protected WpfControl(UITestControl searchLimitContainer, string controlType) : base(searchLimitContainer)
        {
            this.ControlType = controlType;
        }

        public new static class PropertyNames
        {
            public const string AutomationId = "AutomationId";
        }
    }

    public class WpfWindow : WpfControl
    {
        public WpfWindow() : base(null, "Window")
        {
        }
    }

    public class WpfTabList : WpfControl
    {
        public WpfTabList(UITestControl searchLimitContainer) : base(searchLimitContainer, "TabList")
        {
        }
    }

    public class WpfTabPage : WpfControl
    {
        public WpfTabPage(UITestControl searchLimitContainer) : base(searchLimitContainer, "TabPage")
        {
        }
    }

    public class WpfToolBar : WpfControl
    {
        public WpfToolBar(UITestControl searchLimitContainer) : base(searchLimitContainer, "ToolBar")
        {
        }
    }

    public class WpfButton : WpfControl
    {
        public WpfButton(UITestControl searchLimitContainer) : base(searchLimitContainer, "Button")
        {
        }
    }
}

namespace Microsoft.VisualStudio.TestTools.UITest.Extension
{
    using System;

    public class UITestControlNotFoundException : Exception
    {
        public UITestControlNotFoundException(string message) : base(message)
        {
        }
    }
}
