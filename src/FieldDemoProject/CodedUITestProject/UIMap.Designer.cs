namespace CodedUITestProject
{
    using System;
    using System.CodeDom.Compiler;
    using System.Drawing;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WpfControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;

    [GeneratedCode("Coded UITest Builder", "11.0.50727.1")]
    public class UIMap
    {
        
        /// <summary>
        /// ClickOpenPO - Use 'Ribbon Buttons.ClickOpenPO' to launch this method.
        /// </summary>
        public void ClickOpenPO()
        {
            #region Variable Declarations
            WpfButton uIOrganizePortfoliosButton = this.UIMARSERM1020Window.UIItemTabList.UIHomeTabPage.UIEnterpriseRiskToolBar.UIOrganizePortfoliosButton;
            #endregion

            // Click 'OrganizePortfolios' button
            Mouse.Click(uIOrganizePortfoliosButton, new Point(29, 25));
        }
        
        #region Properties
        public UIMARSERM1020Window UIMARSERM1020Window
        {
            get
            {
                if ((this.mUIMARSERM1020Window == null))
                {
                    this.mUIMARSERM1020Window = new UIMARSERM1020Window();
                }
                return this.mUIMARSERM1020Window;
            }
        }
        #endregion
        
        #region Fields
        private UIMARSERM1020Window mUIMARSERM1020Window;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.50727.1")]
    public class UIMARSERM1020Window : WpfWindow
    {
        
        public UIMARSERM1020Window()
        {
            #region Search Criteria
            this.SearchProperties[UITestControl.PropertyNames.Name] = "MARS ERM (1.0.20)";
            this.SearchProperties.Add(new PropertyExpression(UITestControl.PropertyNames.ClassName, "HwndWrapper", PropertyExpressionOperator.Contains));
            this.WindowTitles.Add("MARS ERM (1.0.20)");
            #endregion
        }
        
        #region Properties
        public UIItemTabList UIItemTabList
        {
            get
            {
                if ((this.mUIItemTabList == null))
                {
                    this.mUIItemTabList = new UIItemTabList(this);
                }
                return this.mUIItemTabList;
            }
        }
        #endregion
        
        #region Fields
        private UIItemTabList mUIItemTabList;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.50727.1")]
    public class UIItemTabList : WpfTabList
    {
        
        public UIItemTabList(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.WindowTitles.Add("MARS ERM (1.0.20)");
            #endregion
        }
        
        #region Properties
        public UIHomeTabPage UIHomeTabPage
        {
            get
            {
                if ((this.mUIHomeTabPage == null))
                {
                    this.mUIHomeTabPage = new UIHomeTabPage(this);
                }
                return this.mUIHomeTabPage;
            }
        }
        #endregion
        
        #region Fields
        private UIHomeTabPage mUIHomeTabPage;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.50727.1")]
    public class UIHomeTabPage : WpfTabPage
    {
        
        public UIHomeTabPage(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WpfControl.PropertyNames.AutomationId] = "HomeRibbonTab";
            this.WindowTitles.Add("MARS ERM (1.0.20)");
            #endregion
        }
        
        #region Properties
        public UIEnterpriseRiskToolBar UIEnterpriseRiskToolBar
        {
            get
            {
                if ((this.mUIEnterpriseRiskToolBar == null))
                {
                    this.mUIEnterpriseRiskToolBar = new UIEnterpriseRiskToolBar(this);
                }
                return this.mUIEnterpriseRiskToolBar;
            }
        }
        #endregion
        
        #region Fields
        private UIEnterpriseRiskToolBar mUIEnterpriseRiskToolBar;
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "11.0.50727.1")]
    public class UIEnterpriseRiskToolBar : WpfToolBar
    {
        
        public UIEnterpriseRiskToolBar(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[WpfControl.PropertyNames.AutomationId] = "HomeTabERGroup";
            this.WindowTitles.Add("MARS ERM (1.0.20)");
            #endregion
        }
        
        #region Properties
        public WpfButton UIOrganizePortfoliosButton
        {
            get
            {
                if ((this.mUIOrganizePortfoliosButton == null))
                {
                    this.mUIOrganizePortfoliosButton = new WpfButton(this);
                    #region Search Criteria
                    this.mUIOrganizePortfoliosButton.SearchProperties[WpfButton.PropertyNames.AutomationId] = "OrganizePortfolios";
                    this.mUIOrganizePortfoliosButton.WindowTitles.Add("MARS ERM (1.0.20)");
                    #endregion
                }
                return this.mUIOrganizePortfoliosButton;
            }
        }
        #endregion
        
        #region Fields
        private WpfButton mUIOrganizePortfoliosButton;
        #endregion
    }
}
