/*
 * Runs a single Coded UI test that clicks a ribbon button through a UI map. The test framework
 * assigns TestContext, and the map is created on first use.
 */
namespace CodedUITestProject
{
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WpfControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;


    [CodedUITest]
    public class CodedUITest1
    {

        private TestContext testContextInstance;
        private UIMap map;

        public CodedUITest1()
        {
        }

        [TestMethod]
        public void CodedUITestMethod1()
        {
            // ClickOpenPO finds the OrganizePortfolios button on the Home ribbon tab of the window
            // titled "MARS ERM (1.0.20)" and clicks it.
            this.UIMap.ClickOpenPO();
        }

        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        public UIMap UIMap
        {
            get
            {
                // The map is created on first access and then reused by this test instance.
                if ((this.map == null))
                {
                    this.map = new UIMap();
                }

                return this.map;
            }
        }
    }
}
