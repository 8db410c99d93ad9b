using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.IO;
namespace ClothingSales
{
    /// <summary>
    /// 程序主界面类
    /// </summary>
    public partial class frmMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Designer-built layout; the timer is local and owned by components, so it is disposed
        /// with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Timer timer;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ribbonControlMain = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarExit = new DevComponents.DotNetBar.RibbonBar();
            this.Tool_Exit = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarStock = new DevComponents.DotNetBar.RibbonBar();
            this.Tool_BaoSunBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_BaoYiBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_IncomeBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_CotstBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_YingShouYingFu = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_ZiChanFuZhai = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_JingYingQingKuang = new DevComponents.DotNetBar.ButtonItem();
            this.feedBackButton = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarMoney = new DevComponents.DotNetBar.RibbonBar();
            this.Tool_ReceiveBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_PaymentBill = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarSale = new DevComponents.DotNetBar.RibbonBar();
            this.Tool_SaleBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_SaleReturn = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_StockItem = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_StockAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarInv = new DevComponents.DotNetBar.RibbonBar();
            this.Tool_InvBill = new DevComponents.DotNetBar.ButtonItem();
            this.Tool_InvReturn = new DevComponents.DotNetBar.ButtonItem();
            this.office2007StartButton2 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.Menu_Item_Inv = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Inv_InvBill = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Inv_InvCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Inv_ReturnBill = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Inv_ReturnCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Inv_WLFX = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_Sale = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_SaleBill = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_SaleCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_ReturnBill = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_ReturnCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_SaleState = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sale_SaleOrder = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_Stock = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_StockItem = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_Alarm = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_StockTJDB = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_StockSPTJ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem28 = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_StockBSD = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Stock_StockBYD = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_CaiWu = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_ShouKuanDan = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_FuKuanDan = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_Income = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_IncomeCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_Fare = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_FareCount = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_YingShouYingFu = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_ZiChanFuZhai = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_CaiWu_JingYingQingKuang = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_Report = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Report_Day = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Report_Month = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Report_Invc = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_Util = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Customer = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Customer_Level = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Customer_Info = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Employee = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_StockRoom = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_ProductType = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_PinPai = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_Unit = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_ColorGroup = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_SizeGroup = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Product_Info = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Supplier = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_Bank = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_FeiYongType = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_ShouRuType = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Util_GuDingZiChan = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_System = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin_Product = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin_ShouFu = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin_Bank = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin_ZiChan = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Begin_FeiYong = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Year = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Operator = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_Customer = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_CustomerImport = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_CustomerInput = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_DBBack = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_DBBackAdd = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Sys_BackInCome = new DevComponents.DotNetBar.ButtonItem();
            this.btnSD = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Item_Help = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Help_Regisitor = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Help_CheckUpdate = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Help_About = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.Menu_Button_Exit = new DevComponents.DotNetBar.ButtonItem();
            this.rtabitem = new DevComponents.DotNetBar.RibbonTabItem();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.Menu_Help_Help = new DevComponents.DotNetBar.ButtonItem();
            this.statusBar = new DevComponents.DotNetBar.Bar();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.lblVersion = new DevComponents.DotNetBar.LabelItem();
            this.lblUsers = new DevComponents.DotNetBar.LabelItem();
            this.lblDate = new DevComponents.DotNetBar.LabelItem();
            this.tabMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.btCustomerSaleExcel = new DevComponents.DotNetBar.ButtonX();
            this.btCustomerSaleAdd = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnSaleReturnBill = new DevComponents.DotNetBar.ButtonX();
            this.btnSaleStockItem = new DevComponents.DotNetBar.ButtonX();
            this.btnSaleBill = new DevComponents.DotNetBar.ButtonX();
            this.buttonX12 = new DevComponents.DotNetBar.ButtonX();
            this.Tabs_SalePanel = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.btPanDianProduct = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnCustomerStock = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.btnStockItem = new DevComponents.DotNetBar.ButtonX();
            this.Tabs_StockItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.btnMoneyBank = new DevComponents.DotNetBar.ButtonX();
            this.btSHOUKUAN = new DevComponents.DotNetBar.ButtonX();
            this.btFUKUAN = new DevComponents.DotNetBar.ButtonX();
            this.buttonX7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX8 = new DevComponents.DotNetBar.ButtonX();
            this.btnBankMoney = new DevComponents.DotNetBar.ButtonX();
            this.btnIncomeCount = new DevComponents.DotNetBar.ButtonX();
            this.btnFareCount = new DevComponents.DotNetBar.ButtonX();
            this.btnFareBill = new DevComponents.DotNetBar.ButtonX();
            this.btnIncomeType = new DevComponents.DotNetBar.ButtonX();
            this.btnIncomeBill = new DevComponents.DotNetBar.ButtonX();
            this.btnFareType = new DevComponents.DotNetBar.ButtonX();
            this.Tabs_MoneyPanel = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.buttonX9 = new DevComponents.DotNetBar.ButtonX();
            this.btnInvReturnBill = new DevComponents.DotNetBar.ButtonX();
            this.btnInvStockItem = new DevComponents.DotNetBar.ButtonX();
            this.btnInvBill = new DevComponents.DotNetBar.ButtonX();
            this.Tab_InvPanel = new DevComponents.DotNetBar.TabItem(this.components);
            timer = new System.Windows.Forms.Timer(this.components);
            this.ribbonControlMain.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ribbonControlMain
            // 
            this.ribbonControlMain.AutoSize = true;
            this.ribbonControlMain.Controls.Add(this.ribbonPanel1);
            this.ribbonControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControlMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ribbonControlMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton2,
            this.rtabitem});
            this.ribbonControlMain.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControlMain.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlMain.Name = "ribbonControlMain";
            this.ribbonControlMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControlMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.buttonItem1});
            this.ribbonControlMain.Size = new System.Drawing.Size(1072, 118);
            this.ribbonControlMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControlMain.TabGroupHeight = 14;
            this.ribbonControlMain.TabIndex = 13;
            this.ribbonControlMain.Text = "ribbonControl1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBarExit);
            this.ribbonPanel1.Controls.Add(this.ribbonBarStock);
            this.ribbonPanel1.Controls.Add(this.ribbonBarMoney);
            this.ribbonPanel1.Controls.Add(this.ribbonBarSale);
            this.ribbonPanel1.Controls.Add(this.ribbonBarInv);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 49);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1072, 67);
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBarExit
            // 
            this.ribbonBarExit.AutoOverflowEnabled = true;
            this.ribbonBarExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarExit.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tool_Exit});
            this.ribbonBarExit.Location = new System.Drawing.Point(1016, 0);
            this.ribbonBarExit.Name = "ribbonBarExit";
            this.ribbonBarExit.Size = new System.Drawing.Size(53, 64);
            this.ribbonBarExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarExit.TabIndex = 6;
            this.ribbonBarExit.TitleVisible = false;
            // 
            // Tool_Exit
            // 
            this.Tool_Exit.BeginGroup = true;
            this.Tool_Exit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_Exit.Image = ((System.Drawing.Image)(resources.GetObject("Tool_Exit.Image")));
            this.Tool_Exit.ImagePaddingHorizontal = 8;
            this.Tool_Exit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_Exit.Name = "Tool_Exit";
            this.Tool_Exit.SubItemsExpandWidth = 14;
            this.Tool_Exit.Text = "退出";
            this.Tool_Exit.Tooltip = "退出";
            this.Tool_Exit.Click += new System.EventHandler(this.Tool_Exit_Click);
            // 
            // ribbonBarStock
            // 
            this.ribbonBarStock.AutoOverflowEnabled = true;
            this.ribbonBarStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarStock.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tool_BaoSunBill,
            this.Tool_BaoYiBill,
            this.Tool_IncomeBill,
            this.Tool_CotstBill,
            this.Tool_YingShouYingFu,
            this.Tool_ZiChanFuZhai,
            this.Tool_JingYingQingKuang,
            this.feedBackButton});
            this.ribbonBarStock.Location = new System.Drawing.Point(516, 0);
            this.ribbonBarStock.Name = "ribbonBarStock";
            this.ribbonBarStock.Size = new System.Drawing.Size(500, 64);
            this.ribbonBarStock.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarStock.TabIndex = 5;
            this.ribbonBarStock.Text = "图像";
            this.ribbonBarStock.TitleVisible = false;
            // 
            // Tool_BaoSunBill
            // 
            this.Tool_BaoSunBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_BaoSunBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_BaoSunBill.Image")));
            this.Tool_BaoSunBill.ImagePaddingHorizontal = 8;
            this.Tool_BaoSunBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_BaoSunBill.Name = "Tool_BaoSunBill";
            this.Tool_BaoSunBill.SubItemsExpandWidth = 14;
            this.Tool_BaoSunBill.Text = "报损单";
            this.Tool_BaoSunBill.Tooltip = "报损单";
            this.Tool_BaoSunBill.Visible = false;
            this.Tool_BaoSunBill.Click += new System.EventHandler(this.Menu_Stock_StockBSD_Click);
            // 
            // Tool_BaoYiBill
            // 
            this.Tool_BaoYiBill.BeginGroup = true;
            this.Tool_BaoYiBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_BaoYiBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_BaoYiBill.Image")));
            this.Tool_BaoYiBill.ImagePaddingHorizontal = 8;
            this.Tool_BaoYiBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_BaoYiBill.Name = "Tool_BaoYiBill";
            this.Tool_BaoYiBill.SubItemsExpandWidth = 14;
            this.Tool_BaoYiBill.Text = "报溢单";
            this.Tool_BaoYiBill.Tooltip = "报溢单";
            this.Tool_BaoYiBill.Visible = false;
            this.Tool_BaoYiBill.Click += new System.EventHandler(this.Menu_Stock_StockBYD_Click);
            // 
            // Tool_IncomeBill
            // 
            this.Tool_IncomeBill.BeginGroup = true;
            this.Tool_IncomeBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_IncomeBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_IncomeBill.Image")));
            this.Tool_IncomeBill.ImagePaddingHorizontal = 8;
            this.Tool_IncomeBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_IncomeBill.Name = "Tool_IncomeBill";
            this.Tool_IncomeBill.Text = "其他收入";
            this.Tool_IncomeBill.Tooltip = "其他收入";
            this.Tool_IncomeBill.Click += new System.EventHandler(this.Menu_CaiWu_Income_Click);
            // 
            // Tool_CotstBill
            // 
            this.Tool_CotstBill.BeginGroup = true;
            this.Tool_CotstBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_CotstBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_CotstBill.Image")));
            this.Tool_CotstBill.ImagePaddingHorizontal = 8;
            this.Tool_CotstBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_CotstBill.Name = "Tool_CotstBill";
            this.Tool_CotstBill.Text = "费用单";
            this.Tool_CotstBill.Tooltip = "费用单";
            this.Tool_CotstBill.Click += new System.EventHandler(this.Menu_CaiWu_Fare_Click);
            // 
            // Tool_YingShouYingFu
            // 
            this.Tool_YingShouYingFu.BeginGroup = true;
            this.Tool_YingShouYingFu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_YingShouYingFu.Image = ((System.Drawing.Image)(resources.GetObject("Tool_YingShouYingFu.Image")));
            this.Tool_YingShouYingFu.ImagePaddingHorizontal = 8;
            this.Tool_YingShouYingFu.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_YingShouYingFu.Name = "Tool_YingShouYingFu";
            this.Tool_YingShouYingFu.Text = "应收应付";
            this.Tool_YingShouYingFu.Tooltip = "应收应付";
            this.Tool_YingShouYingFu.Click += new System.EventHandler(this.Menu_CaiWu_YingShouYingFu_Click);
            // 
            // Tool_ZiChanFuZhai
            // 
            this.Tool_ZiChanFuZhai.BeginGroup = true;
            this.Tool_ZiChanFuZhai.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_ZiChanFuZhai.Image = ((System.Drawing.Image)(resources.GetObject("Tool_ZiChanFuZhai.Image")));
            this.Tool_ZiChanFuZhai.ImagePaddingHorizontal = 8;
            this.Tool_ZiChanFuZhai.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_ZiChanFuZhai.Name = "Tool_ZiChanFuZhai";
            this.Tool_ZiChanFuZhai.Text = "资产负债表";
            this.Tool_ZiChanFuZhai.Tooltip = "资产负债表";
            this.Tool_ZiChanFuZhai.Visible = false;
            this.Tool_ZiChanFuZhai.Click += new System.EventHandler(this.Menu_CaiWu_ZiChanFuZhai_Click);
            // 
            // Tool_JingYingQingKuang
            // 
            this.Tool_JingYingQingKuang.BeginGroup = true;
            this.Tool_JingYingQingKuang.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_JingYingQingKuang.Image = ((System.Drawing.Image)(resources.GetObject("Tool_JingYingQingKuang.Image")));
            this.Tool_JingYingQingKuang.ImagePaddingHorizontal = 8;
            this.Tool_JingYingQingKuang.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_JingYingQingKuang.Name = "Tool_JingYingQingKuang";
            this.Tool_JingYingQingKuang.Text = "系统锁定";
            this.Tool_JingYingQingKuang.Tooltip = "系统锁定";
            this.Tool_JingYingQingKuang.Click += new System.EventHandler(this.Menu_CaiWu_JingYingQingKuang_Click);
            // 
            // feedBackButton
            // 
            this.feedBackButton.BeginGroup = true;
            this.feedBackButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.feedBackButton.Image = ((System.Drawing.Image)(resources.GetObject("feedBackButton.Image")));
            this.feedBackButton.ImagePaddingHorizontal = 8;
            this.feedBackButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.feedBackButton.Name = "feedBackButton";
            this.feedBackButton.SubItemsExpandWidth = 14;
            this.feedBackButton.Text = "用户反馈";
            this.feedBackButton.Click += new System.EventHandler(this.feedBackButton_Click);
            // 
            // ribbonBarMoney
            // 
            this.ribbonBarMoney.AutoOverflowEnabled = true;
            this.ribbonBarMoney.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarMoney.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tool_ReceiveBill,
            this.Tool_PaymentBill});
            this.ribbonBarMoney.Location = new System.Drawing.Point(404, 0);
            this.ribbonBarMoney.Name = "ribbonBarMoney";
            this.ribbonBarMoney.Size = new System.Drawing.Size(112, 64);
            this.ribbonBarMoney.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarMoney.TabIndex = 3;
            this.ribbonBarMoney.Text = "撤销重做";
            this.ribbonBarMoney.TitleVisible = false;
            // 
            // Tool_ReceiveBill
            // 
            this.Tool_ReceiveBill.BeginGroup = true;
            this.Tool_ReceiveBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_ReceiveBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_ReceiveBill.Image")));
            this.Tool_ReceiveBill.ImagePaddingHorizontal = 8;
            this.Tool_ReceiveBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_ReceiveBill.Name = "Tool_ReceiveBill";
            this.Tool_ReceiveBill.Text = "收款单";
            this.Tool_ReceiveBill.Tooltip = "收款单";
            this.Tool_ReceiveBill.Click += new System.EventHandler(this.Menu_CaiWu_ShouKuanDan_Click);
            // 
            // Tool_PaymentBill
            // 
            this.Tool_PaymentBill.BeginGroup = true;
            this.Tool_PaymentBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_PaymentBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_PaymentBill.Image")));
            this.Tool_PaymentBill.ImagePaddingHorizontal = 8;
            this.Tool_PaymentBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_PaymentBill.Name = "Tool_PaymentBill";
            this.Tool_PaymentBill.Text = "付款单";
            this.Tool_PaymentBill.Tooltip = "付款单";
            this.Tool_PaymentBill.Click += new System.EventHandler(this.Menu_CaiWu_FuKuanDan_Click);
            // 
            // ribbonBarSale
            // 
            this.ribbonBarSale.AutoOverflowEnabled = true;
            this.ribbonBarSale.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarSale.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tool_SaleBill,
            this.Tool_SaleReturn,
            this.Tool_StockItem,
            this.Tool_StockAlarm});
            this.ribbonBarSale.Location = new System.Drawing.Point(139, 0);
            this.ribbonBarSale.Name = "ribbonBarSale";
            this.ribbonBarSale.Size = new System.Drawing.Size(265, 64);
            this.ribbonBarSale.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarSale.TabIndex = 2;
            this.ribbonBarSale.Text = "编辑";
            this.ribbonBarSale.TitleVisible = false;
            // 
            // Tool_SaleBill
            // 
            this.Tool_SaleBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_SaleBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_SaleBill.Image")));
            this.Tool_SaleBill.ImagePaddingHorizontal = 8;
            this.Tool_SaleBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_SaleBill.Name = "Tool_SaleBill";
            this.Tool_SaleBill.Text = "销售单";
            this.Tool_SaleBill.Tooltip = "销售单";
            this.Tool_SaleBill.Click += new System.EventHandler(this.Menu_Sale_SaleBill_Click);
            // 
            // Tool_SaleReturn
            // 
            this.Tool_SaleReturn.BeginGroup = true;
            this.Tool_SaleReturn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_SaleReturn.Image = ((System.Drawing.Image)(resources.GetObject("Tool_SaleReturn.Image")));
            this.Tool_SaleReturn.ImagePaddingHorizontal = 8;
            this.Tool_SaleReturn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_SaleReturn.Name = "Tool_SaleReturn";
            this.Tool_SaleReturn.Text = "销售退货单";
            this.Tool_SaleReturn.Tooltip = "销售退货单";
            this.Tool_SaleReturn.Click += new System.EventHandler(this.Menu_Sale_ReturnBill_Click);
            // 
            // Tool_StockItem
            // 
            this.Tool_StockItem.BeginGroup = true;
            this.Tool_StockItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_StockItem.Image = ((System.Drawing.Image)(resources.GetObject("Tool_StockItem.Image")));
            this.Tool_StockItem.ImagePaddingHorizontal = 8;
            this.Tool_StockItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_StockItem.Name = "Tool_StockItem";
            this.Tool_StockItem.SubItemsExpandWidth = 14;
            this.Tool_StockItem.Text = "库存明细";
            this.Tool_StockItem.Tooltip = "库存明细";
            this.Tool_StockItem.Click += new System.EventHandler(this.Menu_Stock_StockItem_Click);
            // 
            // Tool_StockAlarm
            // 
            this.Tool_StockAlarm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_StockAlarm.Image = ((System.Drawing.Image)(resources.GetObject("Tool_StockAlarm.Image")));
            this.Tool_StockAlarm.ImagePaddingHorizontal = 8;
            this.Tool_StockAlarm.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_StockAlarm.Name = "Tool_StockAlarm";
            this.Tool_StockAlarm.SubItemsExpandWidth = 14;
            this.Tool_StockAlarm.Text = "库存报警";
            this.Tool_StockAlarm.Tooltip = "库存报警";
            this.Tool_StockAlarm.Visible = false;
            this.Tool_StockAlarm.Click += new System.EventHandler(this.Menu_Stock_Alarm_Click);
            // 
            // ribbonBarInv
            // 
            this.ribbonBarInv.AutoOverflowEnabled = true;
            this.ribbonBarInv.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarInv.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tool_InvBill,
            this.Tool_InvReturn});
            this.ribbonBarInv.Location = new System.Drawing.Point(3, 0);
            this.ribbonBarInv.Name = "ribbonBarInv";
            this.ribbonBarInv.Size = new System.Drawing.Size(136, 64);
            this.ribbonBarInv.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarInv.TabIndex = 1;
            this.ribbonBarInv.Text = "文件";
            this.ribbonBarInv.TitleVisible = false;
            // 
            // Tool_InvBill
            // 
            this.Tool_InvBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Tool_InvBill.Image = ((System.Drawing.Image)(resources.GetObject("Tool_InvBill.Image")));
            this.Tool_InvBill.ImagePaddingHorizontal = 8;
            this.Tool_InvBill.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_InvBill.Name = "Tool_InvBill";
            this.Tool_InvBill.Text = "进货单";
            this.Tool_InvBill.Tooltip = "进货单";
            this.Tool_InvBill.Click += new System.EventHandler(this.Menu_Inv_InvBill_Click);
            // 
            // Tool_InvReturn
            // 
            this.Tool_InvReturn.BeginGroup = true;
            this.Tool_InvReturn.Image = ((System.Drawing.Image)(resources.GetObject("Tool_InvReturn.Image")));
            this.Tool_InvReturn.ImagePaddingHorizontal = 8;
            this.Tool_InvReturn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Tool_InvReturn.Name = "Tool_InvReturn";
            this.Tool_InvReturn.Text = "进货退货单";
            this.Tool_InvReturn.Tooltip = "进货退货单";
            this.Tool_InvReturn.Click += new System.EventHandler(this.Menu_Inv_ReturnBill_Click);
            // 
            // office2007StartButton2
            // 
            this.office2007StartButton2.AutoExpandOnClick = true;
            this.office2007StartButton2.CanCustomize = false;
            this.office2007StartButton2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton2.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton2.Image")));
            this.office2007StartButton2.ImagePaddingHorizontal = 2;
            this.office2007StartButton2.ImagePaddingVertical = 2;
            this.office2007StartButton2.Name = "office2007StartButton2";
            this.office2007StartButton2.ShowSubItems = false;
            this.office2007StartButton2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6});
            this.office2007StartButton2.Text = "菜单(&M)";
            this.office2007StartButton2.Click += new System.EventHandler(this.office2007StartButton2_Click);
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7,
            this.itemContainer10});
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer7.ItemSpacing = 0;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer8});
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Item_Inv,
            this.Menu_Item_Sale,
            this.Menu_Item_Stock,
            this.Menu_Item_CaiWu,
            this.Menu_Item_Report,
            this.Menu_Item_Util,
            this.Menu_Item_System,
            this.Menu_Item_Help});
            // 
            // Menu_Item_Inv
            // 
            this.Menu_Item_Inv.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Inv.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Inv.Image")));
            this.Menu_Item_Inv.ImagePaddingHorizontal = 8;
            this.Menu_Item_Inv.Name = "Menu_Item_Inv";
            this.Menu_Item_Inv.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Inv_InvBill,
            this.Menu_Inv_InvCount,
            this.Menu_Inv_ReturnBill,
            this.Menu_Inv_ReturnCount,
            this.Menu_Inv_WLFX});
            this.Menu_Item_Inv.Text = "进货管理(&I)";
            // 
            // Menu_Inv_InvBill
            // 
            this.Menu_Inv_InvBill.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Inv_InvBill.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Inv_InvBill.Image")));
            this.Menu_Inv_InvBill.ImagePaddingHorizontal = 8;
            this.Menu_Inv_InvBill.Name = "Menu_Inv_InvBill";
            this.Menu_Inv_InvBill.Text = "进货单";
            this.Menu_Inv_InvBill.Click += new System.EventHandler(this.Menu_Inv_InvBill_Click);
            // 
            // Menu_Inv_InvCount
            // 
            this.Menu_Inv_InvCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Inv_InvCount.Image")));
            this.Menu_Inv_InvCount.ImagePaddingHorizontal = 8;
            this.Menu_Inv_InvCount.Name = "Menu_Inv_InvCount";
            this.Menu_Inv_InvCount.Text = "进货统计";
            this.Menu_Inv_InvCount.Click += new System.EventHandler(this.Menu_Inv_InvCount_Click);
            // 
            // Menu_Inv_ReturnBill
            // 
            this.Menu_Inv_ReturnBill.BeginGroup = true;
            this.Menu_Inv_ReturnBill.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Inv_ReturnBill.Image")));
            this.Menu_Inv_ReturnBill.ImagePaddingHorizontal = 8;
            this.Menu_Inv_ReturnBill.Name = "Menu_Inv_ReturnBill";
            this.Menu_Inv_ReturnBill.Text = "退货单";
            this.Menu_Inv_ReturnBill.Click += new System.EventHandler(this.Menu_Inv_ReturnBill_Click);
            // 
            // Menu_Inv_ReturnCount
            // 
            this.Menu_Inv_ReturnCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Inv_ReturnCount.Image")));
            this.Menu_Inv_ReturnCount.ImagePaddingHorizontal = 8;
            this.Menu_Inv_ReturnCount.Name = "Menu_Inv_ReturnCount";
            this.Menu_Inv_ReturnCount.Text = "退货统计";
            this.Menu_Inv_ReturnCount.Click += new System.EventHandler(this.Menu_Inv_ReturnCount_Click);
            // 
            // Menu_Inv_WLFX
            // 
            this.Menu_Inv_WLFX.BeginGroup = true;
            this.Menu_Inv_WLFX.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Inv_WLFX.Image")));
            this.Menu_Inv_WLFX.ImagePaddingHorizontal = 8;
            this.Menu_Inv_WLFX.Name = "Menu_Inv_WLFX";
            this.Menu_Inv_WLFX.Text = "往来分析";
            this.Menu_Inv_WLFX.Click += new System.EventHandler(this.Menu_Inv_WLFX_Click);
            // 
            // Menu_Item_Sale
            // 
            this.Menu_Item_Sale.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Sale.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Sale.Image")));
            this.Menu_Item_Sale.ImagePaddingHorizontal = 8;
            this.Menu_Item_Sale.Name = "Menu_Item_Sale";
            this.Menu_Item_Sale.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Sale_SaleBill,
            this.Menu_Sale_SaleCount,
            this.Menu_Sale_ReturnBill,
            this.Menu_Sale_ReturnCount,
            this.Menu_Sale_SaleState,
            this.Menu_Sale_SaleOrder});
            this.Menu_Item_Sale.Text = "销售管理(&X)";
            // 
            // Menu_Sale_SaleBill
            // 
            this.Menu_Sale_SaleBill.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_SaleBill.Image")));
            this.Menu_Sale_SaleBill.ImagePaddingHorizontal = 8;
            this.Menu_Sale_SaleBill.Name = "Menu_Sale_SaleBill";
            this.Menu_Sale_SaleBill.Text = "销售单";
            this.Menu_Sale_SaleBill.Click += new System.EventHandler(this.Menu_Sale_SaleBill_Click);
            // 
            // Menu_Sale_SaleCount
            // 
            this.Menu_Sale_SaleCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_SaleCount.Image")));
            this.Menu_Sale_SaleCount.ImagePaddingHorizontal = 8;
            this.Menu_Sale_SaleCount.Name = "Menu_Sale_SaleCount";
            this.Menu_Sale_SaleCount.Text = "销售统计";
            this.Menu_Sale_SaleCount.Click += new System.EventHandler(this.Menu_Sale_SaleCount_Click);
            // 
            // Menu_Sale_ReturnBill
            // 
            this.Menu_Sale_ReturnBill.BeginGroup = true;
            this.Menu_Sale_ReturnBill.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_ReturnBill.Image")));
            this.Menu_Sale_ReturnBill.ImagePaddingHorizontal = 8;
            this.Menu_Sale_ReturnBill.Name = "Menu_Sale_ReturnBill";
            this.Menu_Sale_ReturnBill.Text = "退货单";
            this.Menu_Sale_ReturnBill.Click += new System.EventHandler(this.Menu_Sale_ReturnBill_Click);
            // 
            // Menu_Sale_ReturnCount
            // 
            this.Menu_Sale_ReturnCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_ReturnCount.Image")));
            this.Menu_Sale_ReturnCount.ImagePaddingHorizontal = 8;
            this.Menu_Sale_ReturnCount.Name = "Menu_Sale_ReturnCount";
            this.Menu_Sale_ReturnCount.Text = "退货统计";
            this.Menu_Sale_ReturnCount.Click += new System.EventHandler(this.Menu_Sale_ReturnCount_Click);
            // 
            // Menu_Sale_SaleState
            // 
            this.Menu_Sale_SaleState.BeginGroup = true;
            this.Menu_Sale_SaleState.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_SaleState.Image")));
            this.Menu_Sale_SaleState.ImagePaddingHorizontal = 8;
            this.Menu_Sale_SaleState.Name = "Menu_Sale_SaleState";
            this.Menu_Sale_SaleState.Text = "月销售状况";
            this.Menu_Sale_SaleState.Visible = false;
            this.Menu_Sale_SaleState.Click += new System.EventHandler(this.Menu_Sale_SaleState_Click);
            // 
            // Menu_Sale_SaleOrder
            // 
            this.Menu_Sale_SaleOrder.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sale_SaleOrder.Image")));
            this.Menu_Sale_SaleOrder.ImagePaddingHorizontal = 8;
            this.Menu_Sale_SaleOrder.Name = "Menu_Sale_SaleOrder";
            this.Menu_Sale_SaleOrder.Text = "商品销售排行";
            this.Menu_Sale_SaleOrder.Visible = false;
            this.Menu_Sale_SaleOrder.Click += new System.EventHandler(this.Menu_Sale_SaleOrder_Click);
            // 
            // Menu_Item_Stock
            // 
            this.Menu_Item_Stock.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Stock.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Stock.Image")));
            this.Menu_Item_Stock.ImagePaddingHorizontal = 8;
            this.Menu_Item_Stock.Name = "Menu_Item_Stock";
            this.Menu_Item_Stock.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Stock_StockItem,
            this.Menu_Stock_Alarm,
            this.Menu_Stock_StockTJDB,
            this.Menu_Stock_StockSPTJ,
            this.buttonItem28});
            this.Menu_Item_Stock.Text = "库存管理(&K)";
            this.Menu_Item_Stock.Visible = false;
            // 
            // Menu_Stock_StockItem
            // 
            this.Menu_Stock_StockItem.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_StockItem.Image")));
            this.Menu_Stock_StockItem.ImagePaddingHorizontal = 8;
            this.Menu_Stock_StockItem.Name = "Menu_Stock_StockItem";
            this.Menu_Stock_StockItem.Text = "库存明细";
            this.Menu_Stock_StockItem.Click += new System.EventHandler(this.Menu_Stock_StockItem_Click);
            // 
            // Menu_Stock_Alarm
            // 
            this.Menu_Stock_Alarm.BeginGroup = true;
            this.Menu_Stock_Alarm.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_Alarm.Image")));
            this.Menu_Stock_Alarm.ImagePaddingHorizontal = 8;
            this.Menu_Stock_Alarm.Name = "Menu_Stock_Alarm";
            this.Menu_Stock_Alarm.Text = "库存报警";
            this.Menu_Stock_Alarm.Click += new System.EventHandler(this.Menu_Stock_Alarm_Click);
            // 
            // Menu_Stock_StockTJDB
            // 
            this.Menu_Stock_StockTJDB.BeginGroup = true;
            this.Menu_Stock_StockTJDB.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_StockTJDB.Image")));
            this.Menu_Stock_StockTJDB.ImagePaddingHorizontal = 8;
            this.Menu_Stock_StockTJDB.Name = "Menu_Stock_StockTJDB";
            this.Menu_Stock_StockTJDB.Text = "同价调拨";
            this.Menu_Stock_StockTJDB.Click += new System.EventHandler(this.Menu_Stock_StockTJDB_Click);
            // 
            // Menu_Stock_StockSPTJ
            // 
            this.Menu_Stock_StockSPTJ.BeginGroup = true;
            this.Menu_Stock_StockSPTJ.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_StockSPTJ.Image")));
            this.Menu_Stock_StockSPTJ.ImagePaddingHorizontal = 8;
            this.Menu_Stock_StockSPTJ.Name = "Menu_Stock_StockSPTJ";
            this.Menu_Stock_StockSPTJ.Text = "商品调价";
            this.Menu_Stock_StockSPTJ.Click += new System.EventHandler(this.Menu_Stock_StockSPTJ_Click);
            // 
            // buttonItem28
            // 
            this.buttonItem28.BeginGroup = true;
            this.buttonItem28.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem28.Image")));
            this.buttonItem28.ImagePaddingHorizontal = 8;
            this.buttonItem28.Name = "buttonItem28";
            this.buttonItem28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Stock_StockBSD,
            this.Menu_Stock_StockBYD});
            this.buttonItem28.Text = "库存盘点";
            // 
            // Menu_Stock_StockBSD
            // 
            this.Menu_Stock_StockBSD.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_StockBSD.Image")));
            this.Menu_Stock_StockBSD.ImagePaddingHorizontal = 8;
            this.Menu_Stock_StockBSD.Name = "Menu_Stock_StockBSD";
            this.Menu_Stock_StockBSD.Text = "报损单";
            this.Menu_Stock_StockBSD.Click += new System.EventHandler(this.Menu_Stock_StockBSD_Click);
            // 
            // Menu_Stock_StockBYD
            // 
            this.Menu_Stock_StockBYD.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Stock_StockBYD.Image")));
            this.Menu_Stock_StockBYD.ImagePaddingHorizontal = 8;
            this.Menu_Stock_StockBYD.Name = "Menu_Stock_StockBYD";
            this.Menu_Stock_StockBYD.Text = "报溢单";
            this.Menu_Stock_StockBYD.Click += new System.EventHandler(this.Menu_Stock_StockBYD_Click);
            // 
            // Menu_Item_CaiWu
            // 
            this.Menu_Item_CaiWu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_CaiWu.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_CaiWu.Image")));
            this.Menu_Item_CaiWu.ImagePaddingHorizontal = 8;
            this.Menu_Item_CaiWu.Name = "Menu_Item_CaiWu";
            this.Menu_Item_CaiWu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_CaiWu_ShouKuanDan,
            this.Menu_CaiWu_FuKuanDan,
            this.Menu_CaiWu_Income,
            this.Menu_CaiWu_IncomeCount,
            this.Menu_CaiWu_Fare,
            this.Menu_CaiWu_FareCount,
            this.Menu_CaiWu_YingShouYingFu,
            this.Menu_CaiWu_ZiChanFuZhai,
            this.Menu_CaiWu_JingYingQingKuang});
            this.Menu_Item_CaiWu.Text = "财务管理(&C)";
            // 
            // Menu_CaiWu_ShouKuanDan
            // 
            this.Menu_CaiWu_ShouKuanDan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_ShouKuanDan.Image")));
            this.Menu_CaiWu_ShouKuanDan.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_ShouKuanDan.Name = "Menu_CaiWu_ShouKuanDan";
            this.Menu_CaiWu_ShouKuanDan.Text = "收款单";
            this.Menu_CaiWu_ShouKuanDan.Click += new System.EventHandler(this.Menu_CaiWu_ShouKuanDan_Click);
            // 
            // Menu_CaiWu_FuKuanDan
            // 
            this.Menu_CaiWu_FuKuanDan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_FuKuanDan.Image")));
            this.Menu_CaiWu_FuKuanDan.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_FuKuanDan.Name = "Menu_CaiWu_FuKuanDan";
            this.Menu_CaiWu_FuKuanDan.Text = "付款单";
            this.Menu_CaiWu_FuKuanDan.Click += new System.EventHandler(this.Menu_CaiWu_FuKuanDan_Click);
            // 
            // Menu_CaiWu_Income
            // 
            this.Menu_CaiWu_Income.BeginGroup = true;
            this.Menu_CaiWu_Income.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_Income.Image")));
            this.Menu_CaiWu_Income.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_Income.Name = "Menu_CaiWu_Income";
            this.Menu_CaiWu_Income.Text = "其他收入";
            this.Menu_CaiWu_Income.Click += new System.EventHandler(this.Menu_CaiWu_Income_Click);
            // 
            // Menu_CaiWu_IncomeCount
            // 
            this.Menu_CaiWu_IncomeCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_IncomeCount.Image")));
            this.Menu_CaiWu_IncomeCount.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_IncomeCount.Name = "Menu_CaiWu_IncomeCount";
            this.Menu_CaiWu_IncomeCount.Text = "收入统计";
            this.Menu_CaiWu_IncomeCount.Click += new System.EventHandler(this.Menu_CaiWu_IncomeCount_Click);
            // 
            // Menu_CaiWu_Fare
            // 
            this.Menu_CaiWu_Fare.BeginGroup = true;
            this.Menu_CaiWu_Fare.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_Fare.Image")));
            this.Menu_CaiWu_Fare.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_Fare.Name = "Menu_CaiWu_Fare";
            this.Menu_CaiWu_Fare.Text = "费用管理";
            this.Menu_CaiWu_Fare.Click += new System.EventHandler(this.Menu_CaiWu_Fare_Click);
            // 
            // Menu_CaiWu_FareCount
            // 
            this.Menu_CaiWu_FareCount.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_FareCount.Image")));
            this.Menu_CaiWu_FareCount.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_FareCount.Name = "Menu_CaiWu_FareCount";
            this.Menu_CaiWu_FareCount.Text = "费用统计";
            this.Menu_CaiWu_FareCount.Click += new System.EventHandler(this.Menu_CaiWu_FareCount_Click);
            // 
            // Menu_CaiWu_YingShouYingFu
            // 
            this.Menu_CaiWu_YingShouYingFu.BeginGroup = true;
            this.Menu_CaiWu_YingShouYingFu.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_YingShouYingFu.Image")));
            this.Menu_CaiWu_YingShouYingFu.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_YingShouYingFu.Name = "Menu_CaiWu_YingShouYingFu";
            this.Menu_CaiWu_YingShouYingFu.Text = "应收应付";
            this.Menu_CaiWu_YingShouYingFu.Click += new System.EventHandler(this.Menu_CaiWu_YingShouYingFu_Click);
            // 
            // Menu_CaiWu_ZiChanFuZhai
            // 
            this.Menu_CaiWu_ZiChanFuZhai.BeginGroup = true;
            this.Menu_CaiWu_ZiChanFuZhai.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_ZiChanFuZhai.Image")));
            this.Menu_CaiWu_ZiChanFuZhai.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_ZiChanFuZhai.Name = "Menu_CaiWu_ZiChanFuZhai";
            this.Menu_CaiWu_ZiChanFuZhai.Text = "资产负债表";
            this.Menu_CaiWu_ZiChanFuZhai.Visible = false;
            this.Menu_CaiWu_ZiChanFuZhai.Click += new System.EventHandler(this.Menu_CaiWu_ZiChanFuZhai_Click);
            // 
            // Menu_CaiWu_JingYingQingKuang
            // 
            this.Menu_CaiWu_JingYingQingKuang.BeginGroup = true;
            this.Menu_CaiWu_JingYingQingKuang.Image = ((System.Drawing.Image)(resources.GetObject("Menu_CaiWu_JingYingQingKuang.Image")));
            this.Menu_CaiWu_JingYingQingKuang.ImagePaddingHorizontal = 8;
            this.Menu_CaiWu_JingYingQingKuang.Name = "Menu_CaiWu_JingYingQingKuang";
            this.Menu_CaiWu_JingYingQingKuang.Text = "经营情况表";
            this.Menu_CaiWu_JingYingQingKuang.Visible = false;
            this.Menu_CaiWu_JingYingQingKuang.Click += new System.EventHandler(this.Menu_CaiWu_JingYingQingKuang_Click);
            // 
            // Menu_Item_Report
            // 
            this.Menu_Item_Report.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Report.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Report.Image")));
            this.Menu_Item_Report.ImagePaddingHorizontal = 8;
            this.Menu_Item_Report.Name = "Menu_Item_Report";
            this.Menu_Item_Report.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Report_Day,
            this.Menu_Report_Month,
            this.Menu_Report_Invc});
            this.Menu_Item_Report.Text = "经营报表(&R)";
            this.Menu_Item_Report.Visible = false;
            // 
            // Menu_Report_Day
            // 
            this.Menu_Report_Day.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Report_Day.Image")));
            this.Menu_Report_Day.ImagePaddingHorizontal = 8;
            this.Menu_Report_Day.Name = "Menu_Report_Day";
            this.Menu_Report_Day.Text = "经营日报";
            this.Menu_Report_Day.Click += new System.EventHandler(this.Menu_Report_Day_Click);
            // 
            // Menu_Report_Month
            // 
            this.Menu_Report_Month.BeginGroup = true;
            this.Menu_Report_Month.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Report_Month.Image")));
            this.Menu_Report_Month.ImagePaddingHorizontal = 8;
            this.Menu_Report_Month.Name = "Menu_Report_Month";
            this.Menu_Report_Month.Text = "经营月报";
            this.Menu_Report_Month.Click += new System.EventHandler(this.Menu_Report_Month_Click);
            // 
            // Menu_Report_Invc
            // 
            this.Menu_Report_Invc.BeginGroup = true;
            this.Menu_Report_Invc.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Report_Invc.Image")));
            this.Menu_Report_Invc.ImagePaddingHorizontal = 8;
            this.Menu_Report_Invc.Name = "Menu_Report_Invc";
            this.Menu_Report_Invc.Text = "进销存汇总";
            this.Menu_Report_Invc.Click += new System.EventHandler(this.Menu_Report_Invc_Click);
            // 
            // Menu_Item_Util
            // 
            this.Menu_Item_Util.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Util.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Util.Image")));
            this.Menu_Item_Util.ImagePaddingHorizontal = 8;
            this.Menu_Item_Util.Name = "Menu_Item_Util";
            this.Menu_Item_Util.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Util_Customer,
            this.Menu_Util_Employee,
            this.Menu_Util_StockRoom,
            this.Menu_Util_Product,
            this.Menu_Util_Supplier,
            this.Menu_Util_Bank,
            this.Menu_Util_FeiYongType,
            this.Menu_Util_ShouRuType,
            this.Menu_Util_GuDingZiChan});
            this.Menu_Item_Util.Text = "基础设置(&U)";
            // 
            // Menu_Util_Customer
            // 
            this.Menu_Util_Customer.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Customer.Image")));
            this.Menu_Util_Customer.ImagePaddingHorizontal = 8;
            this.Menu_Util_Customer.Name = "Menu_Util_Customer";
            this.Menu_Util_Customer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Util_Customer_Level,
            this.Menu_Util_Customer_Info});
            this.Menu_Util_Customer.Text = "客户管理";
            // 
            // Menu_Util_Customer_Level
            // 
            this.Menu_Util_Customer_Level.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Customer_Level.Image")));
            this.Menu_Util_Customer_Level.ImagePaddingHorizontal = 8;
            this.Menu_Util_Customer_Level.Name = "Menu_Util_Customer_Level";
            this.Menu_Util_Customer_Level.Text = "客户等级";
            this.Menu_Util_Customer_Level.Click += new System.EventHandler(this.Menu_Util_Customer_Level_Click);
            // 
            // Menu_Util_Customer_Info
            // 
            this.Menu_Util_Customer_Info.BeginGroup = true;
            this.Menu_Util_Customer_Info.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Customer_Info.Image")));
            this.Menu_Util_Customer_Info.ImagePaddingHorizontal = 8;
            this.Menu_Util_Customer_Info.Name = "Menu_Util_Customer_Info";
            this.Menu_Util_Customer_Info.Text = "客户信息";
            this.Menu_Util_Customer_Info.Click += new System.EventHandler(this.Menu_Util_Customer_Info_Click);
            // 
            // Menu_Util_Employee
            // 
            this.Menu_Util_Employee.BeginGroup = true;
            this.Menu_Util_Employee.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Employee.Image")));
            this.Menu_Util_Employee.ImagePaddingHorizontal = 8;
            this.Menu_Util_Employee.Name = "Menu_Util_Employee";
            this.Menu_Util_Employee.Text = "员工管理";
            this.Menu_Util_Employee.Click += new System.EventHandler(this.Menu_Util_Employee_Click);
            // 
            // Menu_Util_StockRoom
            // 
            this.Menu_Util_StockRoom.BeginGroup = true;
            this.Menu_Util_StockRoom.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_StockRoom.Image")));
            this.Menu_Util_StockRoom.ImagePaddingHorizontal = 8;
            this.Menu_Util_StockRoom.Name = "Menu_Util_StockRoom";
            this.Menu_Util_StockRoom.Text = "仓库管理";
            this.Menu_Util_StockRoom.Click += new System.EventHandler(this.Menu_Util_StockRoom_Click);
            // 
            // Menu_Util_Product
            // 
            this.Menu_Util_Product.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product.Image")));
            this.Menu_Util_Product.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product.Name = "Menu_Util_Product";
            this.Menu_Util_Product.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Util_Product_ProductType,
            this.Menu_Util_Product_PinPai,
            this.Menu_Util_Product_Unit,
            this.Menu_Util_Product_ColorGroup,
            this.Menu_Util_Product_SizeGroup,
            this.Menu_Util_Product_Info});
            this.Menu_Util_Product.Text = "商品管理";
            // 
            // Menu_Util_Product_ProductType
            // 
            this.Menu_Util_Product_ProductType.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_ProductType.Image")));
            this.Menu_Util_Product_ProductType.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_ProductType.Name = "Menu_Util_Product_ProductType";
            this.Menu_Util_Product_ProductType.Text = "商品类型";
            this.Menu_Util_Product_ProductType.Click += new System.EventHandler(this.Menu_Util_Product_ProductType_Click);
            // 
            // Menu_Util_Product_PinPai
            // 
            this.Menu_Util_Product_PinPai.BeginGroup = true;
            this.Menu_Util_Product_PinPai.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_PinPai.Image")));
            this.Menu_Util_Product_PinPai.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_PinPai.Name = "Menu_Util_Product_PinPai";
            this.Menu_Util_Product_PinPai.Text = "商品品牌";
            this.Menu_Util_Product_PinPai.Click += new System.EventHandler(this.Menu_Util_Product_PinPai_Click);
            // 
            // Menu_Util_Product_Unit
            // 
            this.Menu_Util_Product_Unit.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_Unit.Image")));
            this.Menu_Util_Product_Unit.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_Unit.Name = "Menu_Util_Product_Unit";
            this.Menu_Util_Product_Unit.Text = "商品单位";
            this.Menu_Util_Product_Unit.Click += new System.EventHandler(this.Menu_Util_Product_Unit_Click);
            // 
            // Menu_Util_Product_ColorGroup
            // 
            this.Menu_Util_Product_ColorGroup.BeginGroup = true;
            this.Menu_Util_Product_ColorGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Util_Product_ColorGroup.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_ColorGroup.Image")));
            this.Menu_Util_Product_ColorGroup.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_ColorGroup.Name = "Menu_Util_Product_ColorGroup";
            this.Menu_Util_Product_ColorGroup.Text = "商品颜色";
            this.Menu_Util_Product_ColorGroup.Click += new System.EventHandler(this.Menu_Util_Product_ColorGroup_Click);
            // 
            // Menu_Util_Product_SizeGroup
            // 
            this.Menu_Util_Product_SizeGroup.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_SizeGroup.Image")));
            this.Menu_Util_Product_SizeGroup.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_SizeGroup.Name = "Menu_Util_Product_SizeGroup";
            this.Menu_Util_Product_SizeGroup.Text = "商品尺码组";
            this.Menu_Util_Product_SizeGroup.Visible = false;
            this.Menu_Util_Product_SizeGroup.Click += new System.EventHandler(this.Menu_Util_Product_SizeGroup_Click);
            // 
            // Menu_Util_Product_Info
            // 
            this.Menu_Util_Product_Info.BeginGroup = true;
            this.Menu_Util_Product_Info.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Product_Info.Image")));
            this.Menu_Util_Product_Info.ImagePaddingHorizontal = 8;
            this.Menu_Util_Product_Info.Name = "Menu_Util_Product_Info";
            this.Menu_Util_Product_Info.Text = "商品基本信息";
            this.Menu_Util_Product_Info.Click += new System.EventHandler(this.Menu_Util_Product_Info_Click);
            // 
            // Menu_Util_Supplier
            // 
            this.Menu_Util_Supplier.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Supplier.Image")));
            this.Menu_Util_Supplier.ImagePaddingHorizontal = 8;
            this.Menu_Util_Supplier.Name = "Menu_Util_Supplier";
            this.Menu_Util_Supplier.Text = "供货商管理";
            this.Menu_Util_Supplier.Click += new System.EventHandler(this.Menu_Util_Supplier_Click);
            // 
            // Menu_Util_Bank
            // 
            this.Menu_Util_Bank.BeginGroup = true;
            this.Menu_Util_Bank.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_Bank.Image")));
            this.Menu_Util_Bank.ImagePaddingHorizontal = 8;
            this.Menu_Util_Bank.Name = "Menu_Util_Bank";
            this.Menu_Util_Bank.Text = "银行账户";
            this.Menu_Util_Bank.Click += new System.EventHandler(this.Menu_Util_Bank_Click);
            // 
            // Menu_Util_FeiYongType
            // 
            this.Menu_Util_FeiYongType.BeginGroup = true;
            this.Menu_Util_FeiYongType.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_FeiYongType.Image")));
            this.Menu_Util_FeiYongType.ImagePaddingHorizontal = 8;
            this.Menu_Util_FeiYongType.Name = "Menu_Util_FeiYongType";
            this.Menu_Util_FeiYongType.Text = "费用类型";
            this.Menu_Util_FeiYongType.Click += new System.EventHandler(this.Menu_Util_FeiYongType_Click);
            // 
            // Menu_Util_ShouRuType
            // 
            this.Menu_Util_ShouRuType.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_ShouRuType.Image")));
            this.Menu_Util_ShouRuType.ImagePaddingHorizontal = 8;
            this.Menu_Util_ShouRuType.Name = "Menu_Util_ShouRuType";
            this.Menu_Util_ShouRuType.Text = "收入类型";
            this.Menu_Util_ShouRuType.Click += new System.EventHandler(this.Menu_Util_ShouRuType_Click);
            // 
            // Menu_Util_GuDingZiChan
            // 
            this.Menu_Util_GuDingZiChan.BeginGroup = true;
            this.Menu_Util_GuDingZiChan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Util_GuDingZiChan.Image")));
            this.Menu_Util_GuDingZiChan.ImagePaddingHorizontal = 8;
            this.Menu_Util_GuDingZiChan.Name = "Menu_Util_GuDingZiChan";
            this.Menu_Util_GuDingZiChan.Text = "固定资产";
            this.Menu_Util_GuDingZiChan.Visible = false;
            this.Menu_Util_GuDingZiChan.Click += new System.EventHandler(this.Menu_Util_GuDingZiChan_Click);
            // 
            // Menu_Item_System
            // 
            this.Menu_Item_System.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_System.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_System.Image")));
            this.Menu_Item_System.ImagePaddingHorizontal = 8;
            this.Menu_Item_System.ImageSmall = ((System.Drawing.Image)(resources.GetObject("Menu_Item_System.ImageSmall")));
            this.Menu_Item_System.Name = "Menu_Item_System";
            this.Menu_Item_System.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Sys_Begin,
            this.Menu_Sys_Year,
            this.Menu_Sys_Operator,
            this.Menu_Sys_Customer,
            this.Menu_Sys_DBBack,
            this.btnSD});
            this.Menu_Item_System.Text = "系统维护(&S)";
            // 
            // Menu_Sys_Begin
            // 
            this.Menu_Sys_Begin.BeginGroup = true;
            this.Menu_Sys_Begin.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin.Image")));
            this.Menu_Sys_Begin.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin.Name = "Menu_Sys_Begin";
            this.Menu_Sys_Begin.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Sys_Begin_Product,
            this.Menu_Sys_Begin_ShouFu,
            this.Menu_Sys_Begin_Bank,
            this.Menu_Sys_Begin_ZiChan,
            this.Menu_Sys_Begin_FeiYong});
            this.Menu_Sys_Begin.Text = "期初建账";
            // 
            // Menu_Sys_Begin_Product
            // 
            this.Menu_Sys_Begin_Product.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin_Product.Image")));
            this.Menu_Sys_Begin_Product.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin_Product.Name = "Menu_Sys_Begin_Product";
            this.Menu_Sys_Begin_Product.Text = "库存商品";
            this.Menu_Sys_Begin_Product.Click += new System.EventHandler(this.Menu_Sys_Begin_Product_Click);
            // 
            // Menu_Sys_Begin_ShouFu
            // 
            this.Menu_Sys_Begin_ShouFu.BeginGroup = true;
            this.Menu_Sys_Begin_ShouFu.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin_ShouFu.Image")));
            this.Menu_Sys_Begin_ShouFu.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin_ShouFu.Name = "Menu_Sys_Begin_ShouFu";
            this.Menu_Sys_Begin_ShouFu.Text = "应收应付";
            this.Menu_Sys_Begin_ShouFu.Click += new System.EventHandler(this.Menu_Sys_Begin_ShouFu_Click);
            // 
            // Menu_Sys_Begin_Bank
            // 
            this.Menu_Sys_Begin_Bank.BeginGroup = true;
            this.Menu_Sys_Begin_Bank.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin_Bank.Image")));
            this.Menu_Sys_Begin_Bank.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin_Bank.Name = "Menu_Sys_Begin_Bank";
            this.Menu_Sys_Begin_Bank.Text = "现金银行";
            this.Menu_Sys_Begin_Bank.Click += new System.EventHandler(this.Menu_Sys_Begin_Bank_Click);
            // 
            // Menu_Sys_Begin_ZiChan
            // 
            this.Menu_Sys_Begin_ZiChan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin_ZiChan.Image")));
            this.Menu_Sys_Begin_ZiChan.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin_ZiChan.Name = "Menu_Sys_Begin_ZiChan";
            this.Menu_Sys_Begin_ZiChan.Text = "固定资产";
            this.Menu_Sys_Begin_ZiChan.Visible = false;
            this.Menu_Sys_Begin_ZiChan.Click += new System.EventHandler(this.Menu_Sys_Begin_ZiChan_Click);
            // 
            // Menu_Sys_Begin_FeiYong
            // 
            this.Menu_Sys_Begin_FeiYong.BeginGroup = true;
            this.Menu_Sys_Begin_FeiYong.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Begin_FeiYong.Image")));
            this.Menu_Sys_Begin_FeiYong.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Begin_FeiYong.Name = "Menu_Sys_Begin_FeiYong";
            this.Menu_Sys_Begin_FeiYong.Text = "待摊费用";
            this.Menu_Sys_Begin_FeiYong.Visible = false;
            this.Menu_Sys_Begin_FeiYong.Click += new System.EventHandler(this.Menu_Sys_Begin_FeiYong_Click);
            // 
            // Menu_Sys_Year
            // 
            this.Menu_Sys_Year.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Year.Image")));
            this.Menu_Sys_Year.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Year.Name = "Menu_Sys_Year";
            this.Menu_Sys_Year.Text = "年结";
            this.Menu_Sys_Year.Visible = false;
            // 
            // Menu_Sys_Operator
            // 
            this.Menu_Sys_Operator.BeginGroup = true;
            this.Menu_Sys_Operator.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Operator.Image")));
            this.Menu_Sys_Operator.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Operator.Name = "Menu_Sys_Operator";
            this.Menu_Sys_Operator.Text = "操作员管理";
            this.Menu_Sys_Operator.Click += new System.EventHandler(this.Menu_Sys_Operator_Click);
            // 
            // Menu_Sys_Customer
            // 
            this.Menu_Sys_Customer.BeginGroup = true;
            this.Menu_Sys_Customer.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Sys_Customer.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_Customer.Image")));
            this.Menu_Sys_Customer.ImagePaddingHorizontal = 8;
            this.Menu_Sys_Customer.Name = "Menu_Sys_Customer";
            this.Menu_Sys_Customer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Sys_CustomerImport,
            this.Menu_Sys_CustomerInput});
            this.Menu_Sys_Customer.Text = "经销商数据维护";
            this.Menu_Sys_Customer.Visible = false;
            // 
            // Menu_Sys_CustomerImport
            // 
            this.Menu_Sys_CustomerImport.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_CustomerImport.Image")));
            this.Menu_Sys_CustomerImport.ImagePaddingHorizontal = 8;
            this.Menu_Sys_CustomerImport.Name = "Menu_Sys_CustomerImport";
            this.Menu_Sys_CustomerImport.Text = "销售数据导入";
            this.Menu_Sys_CustomerImport.Click += new System.EventHandler(this.Menu_Sys_CustomerImport_Click);
            // 
            // Menu_Sys_CustomerInput
            // 
            this.Menu_Sys_CustomerInput.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_CustomerInput.Image")));
            this.Menu_Sys_CustomerInput.ImagePaddingHorizontal = 8;
            this.Menu_Sys_CustomerInput.Name = "Menu_Sys_CustomerInput";
            this.Menu_Sys_CustomerInput.Text = "销售数据录入";
            this.Menu_Sys_CustomerInput.Click += new System.EventHandler(this.Menu_Sys_CustomerInput_Click);
            // 
            // Menu_Sys_DBBack
            // 
            this.Menu_Sys_DBBack.BeginGroup = true;
            this.Menu_Sys_DBBack.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_DBBack.Image")));
            this.Menu_Sys_DBBack.ImagePaddingHorizontal = 8;
            this.Menu_Sys_DBBack.Name = "Menu_Sys_DBBack";
            this.Menu_Sys_DBBack.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Sys_DBBackAdd,
            this.Menu_Sys_BackInCome});
            this.Menu_Sys_DBBack.Text = "经营数据维护";
            this.Menu_Sys_DBBack.Visible = false;
            this.Menu_Sys_DBBack.Click += new System.EventHandler(this.Menu_Sys_DBBack_Click);
            // 
            // Menu_Sys_DBBackAdd
            // 
            this.Menu_Sys_DBBackAdd.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_DBBackAdd.Image")));
            this.Menu_Sys_DBBackAdd.ImagePaddingHorizontal = 8;
            this.Menu_Sys_DBBackAdd.Name = "Menu_Sys_DBBackAdd";
            this.Menu_Sys_DBBackAdd.Text = "数据导出导入";
            this.Menu_Sys_DBBackAdd.Click += new System.EventHandler(this.Menu_Sys_DBBackAdd_Click);
            // 
            // Menu_Sys_BackInCome
            // 
            this.Menu_Sys_BackInCome.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Sys_BackInCome.Image")));
            this.Menu_Sys_BackInCome.ImagePaddingHorizontal = 8;
            this.Menu_Sys_BackInCome.Name = "Menu_Sys_BackInCome";
            this.Menu_Sys_BackInCome.Text = "数据导入";
            this.Menu_Sys_BackInCome.Visible = false;
            this.Menu_Sys_BackInCome.Click += new System.EventHandler(this.Menu_Sys_BackInCome_Click);
            // 
            // btnSD
            // 
            this.btnSD.ImagePaddingHorizontal = 8;
            this.btnSD.Name = "btnSD";
            this.btnSD.Text = "系统锁定";
            this.btnSD.Visible = false;
            this.btnSD.Click += new System.EventHandler(this.btnSD_Click);
            // 
            // Menu_Item_Help
            // 
            this.Menu_Item_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Item_Help.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Item_Help.Image")));
            this.Menu_Item_Help.ImagePaddingHorizontal = 8;
            this.Menu_Item_Help.Name = "Menu_Item_Help";
            this.Menu_Item_Help.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Help_Regisitor,
            this.Menu_Help_CheckUpdate,
            this.Menu_Help_About});
            this.Menu_Item_Help.Text = "帮助(&H)";
            // 
            // Menu_Help_Regisitor
            // 
            this.Menu_Help_Regisitor.BeginGroup = true;
            this.Menu_Help_Regisitor.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help_Regisitor.Image")));
            this.Menu_Help_Regisitor.ImagePaddingHorizontal = 8;
            this.Menu_Help_Regisitor.Name = "Menu_Help_Regisitor";
            this.Menu_Help_Regisitor.Text = "产品注册(&R)...";
            this.Menu_Help_Regisitor.Visible = false;
            // 
            // Menu_Help_CheckUpdate
            // 
            this.Menu_Help_CheckUpdate.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help_CheckUpdate.Image")));
            this.Menu_Help_CheckUpdate.ImagePaddingHorizontal = 8;
            this.Menu_Help_CheckUpdate.Name = "Menu_Help_CheckUpdate";
            this.Menu_Help_CheckUpdate.Text = "检查更新(&U)...";
            this.Menu_Help_CheckUpdate.Click += new System.EventHandler(this.Menu_Help_CheckUpdate_Click);
            // 
            // Menu_Help_About
            // 
            this.Menu_Help_About.BeginGroup = true;
            this.Menu_Help_About.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help_About.Image")));
            this.Menu_Help_About.ImagePaddingHorizontal = 8;
            this.Menu_Help_About.Name = "Menu_Help_About";
            this.Menu_Help_About.Text = "关于(&A)...";
            this.Menu_Help_About.Visible = false;
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer10.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Menu_Button_Exit});
            // 
            // Menu_Button_Exit
            // 
            this.Menu_Button_Exit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Menu_Button_Exit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.Menu_Button_Exit.ImagePaddingHorizontal = 8;
            this.Menu_Button_Exit.Name = "Menu_Button_Exit";
            this.Menu_Button_Exit.SubItemsExpandWidth = 24;
            this.Menu_Button_Exit.Text = "退出(&E)";
            this.Menu_Button_Exit.Tooltip = "退出系统";
            // 
            // rtabitem
            // 
            this.rtabitem.Checked = true;
            this.rtabitem.ImagePaddingHorizontal = 8;
            this.rtabitem.Name = "rtabitem";
            this.rtabitem.Panel = this.ribbonPanel1;
            this.rtabitem.Text = "常用工具栏";
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.office2007StartButton1.Text = "&File";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer5});
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer2.ItemSpacing = 0;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemContainer4});
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem7});
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.SubItemsExpandWidth = 24;
            this.buttonItem2.Text = "&New";
            // 
            // buttonItem3
            // 
            this.buttonItem3.ImagePaddingHorizontal = 8;
            this.buttonItem3.Name = "buttonItem3";
            // 
            // buttonItem4
            // 
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            // 
            // buttonItem5
            // 
            this.buttonItem5.ImagePaddingHorizontal = 8;
            this.buttonItem5.Name = "buttonItem5";
            // 
            // buttonItem6
            // 
            this.buttonItem6.ImagePaddingHorizontal = 8;
            this.buttonItem6.Name = "buttonItem6";
            // 
            // buttonItem7
            // 
            this.buttonItem7.ImagePaddingHorizontal = 8;
            this.buttonItem7.Name = "buttonItem7";
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.MinimumSize = new System.Drawing.Size(180, 0);
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.buttonItem8,
            this.buttonItem9,
            this.buttonItem10,
            this.buttonItem11});
            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem8.CanCustomize = false;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            this.labelItem8.Text = "Recent Documents";
            // 
            // buttonItem8
            // 
            this.buttonItem8.ImagePaddingHorizontal = 8;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "&1. Short News 5-7.rtf";
            // 
            // buttonItem9
            // 
            this.buttonItem9.ImagePaddingHorizontal = 8;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "&2. Prospect Email.rtf";
            // 
            // buttonItem10
            // 
            this.buttonItem10.ImagePaddingHorizontal = 8;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "&3. Customer Email.rtf";
            // 
            // buttonItem11
            // 
            this.buttonItem11.ImagePaddingHorizontal = 8;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "&4. example.rtf";
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer5.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem12,
            this.buttonItem13});
            // 
            // buttonItem12
            // 
            this.buttonItem12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem12.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonItem12.ImagePaddingHorizontal = 8;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.SubItemsExpandWidth = 24;
            this.buttonItem12.Text = "Opt&ions";
            // 
            // buttonItem13
            // 
            this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem13.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonItem13.ImagePaddingHorizontal = 8;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.SubItemsExpandWidth = 24;
            this.buttonItem13.Text = "E&xit";
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // Menu_Help_Help
            // 
            this.Menu_Help_Help.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help_Help.Image")));
            this.Menu_Help_Help.ImagePaddingHorizontal = 8;
            this.Menu_Help_Help.Name = "Menu_Help_Help";
            this.Menu_Help_Help.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.Menu_Help_Help.Text = "帮助(&H)";
            // 
            // statusBar
            // 
            this.statusBar.AccessibleDescription = "DotNetBar Bar (statusBar)";
            this.statusBar.AccessibleName = "DotNetBar Bar";
            this.statusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.statusBar.AntiAlias = true;
            this.statusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.lblVersion,
            this.lblUsers,
            this.lblDate});
            this.statusBar.ItemSpacing = 2;
            this.statusBar.Location = new System.Drawing.Point(0, 713);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1072, 19);
            this.statusBar.Stretch = true;
            this.statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusBar.TabIndex = 14;
            this.statusBar.TabStop = false;
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "欢迎使用星源服装销售管理系统";
            this.labelItem2.Width = 250;
            // 
            // lblVersion
            // 
            this.lblVersion.BeginGroup = true;
            this.lblVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "版本号：1.0.0.0";
            this.lblVersion.Width = 200;
            // 
            // lblUsers
            // 
            this.lblUsers.BeginGroup = true;
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Text = "当前操作员：admin";
            this.lblUsers.Width = 200;
            // 
            // lblDate
            // 
            this.lblDate.BeginGroup = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "当前时间：2009-06-10 17:17:11";
            this.lblDate.Width = 300;
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabMain.CanReorderTabs = true;
            this.tabMain.Controls.Add(this.tabControlPanel2);
            this.tabMain.Controls.Add(this.tabControlPanel3);
            this.tabMain.Controls.Add(this.tabControlPanel5);
            this.tabMain.Controls.Add(this.tabControlPanel1);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.Location = new System.Drawing.Point(0, 118);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1072, 595);
            this.tabMain.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabMain.TabIndex = 16;
            this.tabMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabMain.Tabs.Add(this.Tabs_SalePanel);
            this.tabMain.Tabs.Add(this.Tab_InvPanel);
            this.tabMain.Tabs.Add(this.Tabs_StockItem);
            this.tabMain.Tabs.Add(this.Tabs_MoneyPanel);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.btCustomerSaleExcel);
            this.tabControlPanel2.Controls.Add(this.btCustomerSaleAdd);
            this.tabControlPanel2.Controls.Add(this.groupPanel1);
            this.tabControlPanel2.Controls.Add(this.btnSaleReturnBill);
            this.tabControlPanel2.Controls.Add(this.btnSaleStockItem);
            this.tabControlPanel2.Controls.Add(this.btnSaleBill);
            this.tabControlPanel2.Controls.Add(this.buttonX12);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(41, 0);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1031, 595);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom))));
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.Tabs_SalePanel;
            this.tabControlPanel2.Click += new System.EventHandler(this.tabControlPanel2_Click);
            // 
            // btCustomerSaleExcel
            // 
            this.btCustomerSaleExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btCustomerSaleExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btCustomerSaleExcel.Image = ((System.Drawing.Image)(resources.GetObject("btCustomerSaleExcel.Image")));
            this.btCustomerSaleExcel.Location = new System.Drawing.Point(294, 258);
            this.btCustomerSaleExcel.Name = "btCustomerSaleExcel";
            this.btCustomerSaleExcel.Size = new System.Drawing.Size(119, 50);
            this.btCustomerSaleExcel.TabIndex = 35;
            this.btCustomerSaleExcel.Text = "客户销售单Excel导入";
            this.btCustomerSaleExcel.Click += new System.EventHandler(this.btCustomerSaleExcel_Click);
            // 
            // btCustomerSaleAdd
            // 
            this.btCustomerSaleAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btCustomerSaleAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btCustomerSaleAdd.Image = ((System.Drawing.Image)(resources.GetObject("btCustomerSaleAdd.Image")));
            this.btCustomerSaleAdd.Location = new System.Drawing.Point(102, 258);
            this.btCustomerSaleAdd.Name = "btCustomerSaleAdd";
            this.btCustomerSaleAdd.Size = new System.Drawing.Size(119, 50);
            this.btCustomerSaleAdd.TabIndex = 34;
            this.btCustomerSaleAdd.Text = "客户销售录入";
            this.btCustomerSaleAdd.Click += new System.EventHandler(this.btCustomerSaleAdd_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.labelX14);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Location = new System.Drawing.Point(21, 374);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(690, 210);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 33;
            this.groupPanel1.Text = "统计分析";
            // 
            // labelX16
            // 
            this.labelX16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX16.Image = ((System.Drawing.Image)(resources.GetObject("labelX16.Image")));
            this.labelX16.Location = new System.Drawing.Point(192, 135);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(176, 33);
            this.labelX16.TabIndex = 38;
            this.labelX16.Text = "客户销售排名";
            this.labelX16.Click += new System.EventHandler(this.labelX16_Click);
            // 
            // labelX15
            // 
            this.labelX15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.Image = ((System.Drawing.Image)(resources.GetObject("labelX15.Image")));
            this.labelX15.Location = new System.Drawing.Point(9, 135);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(176, 33);
            this.labelX15.TabIndex = 37;
            this.labelX15.Text = "客户销售客户品牌统计";
            this.labelX15.Click += new System.EventHandler(this.labelX15_Click);
            // 
            // labelX14
            // 
            this.labelX14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX14.Image = ((System.Drawing.Image)(resources.GetObject("labelX14.Image")));
            this.labelX14.Location = new System.Drawing.Point(520, 79);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(147, 33);
            this.labelX14.TabIndex = 36;
            this.labelX14.Text = "客户销售品牌统计";
            this.labelX14.Click += new System.EventHandler(this.labelX14_Click);
            // 
            // labelX13
            // 
            this.labelX13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX13.Image = ((System.Drawing.Image)(resources.GetObject("labelX13.Image")));
            this.labelX13.Location = new System.Drawing.Point(184, 79);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(92, 33);
            this.labelX13.TabIndex = 35;
            this.labelX13.Text = "客户销售";
            this.labelX13.Click += new System.EventHandler(this.labelX13_Click);
            // 
            // labelX12
            // 
            this.labelX12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX12.Image = ((System.Drawing.Image)(resources.GetObject("labelX12.Image")));
            this.labelX12.Location = new System.Drawing.Point(255, 18);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(169, 29);
            this.labelX12.TabIndex = 34;
            this.labelX12.Text = "销售单按商品统计";
            this.labelX12.Click += new System.EventHandler(this.labelX12_Click);
            // 
            // labelX6
            // 
            this.labelX6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX6.Image = ((System.Drawing.Image)(resources.GetObject("labelX6.Image")));
            this.labelX6.Location = new System.Drawing.Point(570, 14);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(121, 33);
            this.labelX6.TabIndex = 33;
            this.labelX6.Text = "退货统计";
            this.labelX6.Click += new System.EventHandler(this.Menu_Sale_ReturnCount_Click);
            // 
            // labelX3
            // 
            this.labelX3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.Image = ((System.Drawing.Image)(resources.GetObject("labelX3.Image")));
            this.labelX3.Location = new System.Drawing.Point(426, 18);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(121, 29);
            this.labelX3.TabIndex = 33;
            this.labelX3.Text = "销售统计";
            this.labelX3.Click += new System.EventHandler(this.Menu_Sale_SaleCount_Click);
            // 
            // labelX2
            // 
            this.labelX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.Image = ((System.Drawing.Image)(resources.GetObject("labelX2.Image")));
            this.labelX2.Location = new System.Drawing.Point(133, 18);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(104, 29);
            this.labelX2.TabIndex = 33;
            this.labelX2.Text = "往来分析";
            this.labelX2.Click += new System.EventHandler(this.btnCustomerWLFX_Click);
            // 
            // labelX5
            // 
            this.labelX5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.Image = ((System.Drawing.Image)(resources.GetObject("labelX5.Image")));
            this.labelX5.Location = new System.Drawing.Point(312, 79);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(183, 33);
            this.labelX5.TabIndex = 33;
            this.labelX5.Text = "客户销售按商品汇总";
            this.labelX5.Click += new System.EventHandler(this.btnCustomerSaleCount_Click);
            // 
            // labelX4
            // 
            this.labelX4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.Image = ((System.Drawing.Image)(resources.GetObject("labelX4.Image")));
            this.labelX4.Location = new System.Drawing.Point(9, 79);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(142, 33);
            this.labelX4.TabIndex = 33;
            this.labelX4.Text = "客户销售情况汇总";
            this.labelX4.Click += new System.EventHandler(this.btnSaleProCount_Click);
            // 
            // labelX1
            // 
            this.labelX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(9, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(104, 35);
            this.labelX1.TabIndex = 33;
            this.labelX1.Text = "单据汇总";
            this.labelX1.Click += new System.EventHandler(this.btnBillCount_Click);
            // 
            // btnSaleReturnBill
            // 
            this.btnSaleReturnBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaleReturnBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSaleReturnBill.Image = ((System.Drawing.Image)(resources.GetObject("btnSaleReturnBill.Image")));
            this.btnSaleReturnBill.Location = new System.Drawing.Point(102, 158);
            this.btnSaleReturnBill.Name = "btnSaleReturnBill";
            this.btnSaleReturnBill.Size = new System.Drawing.Size(113, 49);
            this.btnSaleReturnBill.TabIndex = 20;
            this.btnSaleReturnBill.Text = "销售退货单";
            this.btnSaleReturnBill.Tooltip = "销售退货单";
            this.btnSaleReturnBill.Click += new System.EventHandler(this.Menu_Sale_ReturnBill_Click);
            // 
            // btnSaleStockItem
            // 
            this.btnSaleStockItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaleStockItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSaleStockItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSaleStockItem.Image = ((System.Drawing.Image)(resources.GetObject("btnSaleStockItem.Image")));
            this.btnSaleStockItem.Location = new System.Drawing.Point(293, 103);
            this.btnSaleStockItem.Name = "btnSaleStockItem";
            this.btnSaleStockItem.Size = new System.Drawing.Size(113, 49);
            this.btnSaleStockItem.TabIndex = 19;
            this.btnSaleStockItem.Text = "仓库";
            this.btnSaleStockItem.Tooltip = "仓库";
            this.btnSaleStockItem.Visible = false;
            this.btnSaleStockItem.Click += new System.EventHandler(this.Menu_Stock_StockItem_Click);
            // 
            // btnSaleBill
            // 
            this.btnSaleBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaleBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSaleBill.Image = ((System.Drawing.Image)(resources.GetObject("btnSaleBill.Image")));
            this.btnSaleBill.Location = new System.Drawing.Point(102, 48);
            this.btnSaleBill.Name = "btnSaleBill";
            this.btnSaleBill.Size = new System.Drawing.Size(113, 49);
            this.btnSaleBill.TabIndex = 17;
            this.btnSaleBill.Text = "销售单";
            this.btnSaleBill.Tooltip = "销售单";
            this.btnSaleBill.Click += new System.EventHandler(this.Menu_Sale_SaleBill_Click);
            // 
            // buttonX12
            // 
            this.buttonX12.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX12.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX12.Image = ((System.Drawing.Image)(resources.GetObject("buttonX12.Image")));
            this.buttonX12.Location = new System.Drawing.Point(479, 48);
            this.buttonX12.Name = "buttonX12";
            this.buttonX12.Size = new System.Drawing.Size(113, 49);
            this.buttonX12.TabIndex = 22;
            this.buttonX12.Text = "收款单";
            this.buttonX12.Tooltip = "收款单";
            this.buttonX12.Visible = false;
            this.buttonX12.Click += new System.EventHandler(this.Menu_CaiWu_ShouKuanDan_Click);
            // 
            // Tabs_SalePanel
            // 
            this.Tabs_SalePanel.AttachedControl = this.tabControlPanel2;
            this.Tabs_SalePanel.Image = ((System.Drawing.Image)(resources.GetObject("Tabs_SalePanel.Image")));
            this.Tabs_SalePanel.Name = "Tabs_SalePanel";
            this.Tabs_SalePanel.Text = "销售管理";
            this.Tabs_SalePanel.Tooltip = "销售管理";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.btPanDianProduct);
            this.tabControlPanel3.Controls.Add(this.buttonX1);
            this.tabControlPanel3.Controls.Add(this.btnCustomerStock);
            this.tabControlPanel3.Controls.Add(this.buttonX6);
            this.tabControlPanel3.Controls.Add(this.buttonX3);
            this.tabControlPanel3.Controls.Add(this.buttonX4);
            this.tabControlPanel3.Controls.Add(this.buttonX2);
            this.tabControlPanel3.Controls.Add(this.btnStockItem);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(41, 0);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1031, 595);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom))));
            this.tabControlPanel3.TabIndex = 8;
            this.tabControlPanel3.TabItem = this.Tabs_StockItem;
            // 
            // btPanDianProduct
            // 
            this.btPanDianProduct.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btPanDianProduct.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btPanDianProduct.Image = ((System.Drawing.Image)(resources.GetObject("btPanDianProduct.Image")));
            this.btPanDianProduct.Location = new System.Drawing.Point(95, 313);
            this.btPanDianProduct.Name = "btPanDianProduct";
            this.btPanDianProduct.Size = new System.Drawing.Size(114, 49);
            this.btPanDianProduct.TabIndex = 30;
            this.btPanDianProduct.Text = "按商品盘点";
            this.btPanDianProduct.Click += new System.EventHandler(this.btPanDianProduct_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonX1.Image")));
            this.buttonX1.Location = new System.Drawing.Point(288, 210);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(114, 49);
            this.buttonX1.TabIndex = 29;
            this.buttonX1.Text = "库存盘点";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnCustomerStock
            // 
            this.btnCustomerStock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCustomerStock.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCustomerStock.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerStock.Image")));
            this.btnCustomerStock.Location = new System.Drawing.Point(98, 210);
            this.btnCustomerStock.Name = "btnCustomerStock";
            this.btnCustomerStock.Size = new System.Drawing.Size(113, 49);
            this.btnCustomerStock.TabIndex = 28;
            this.btnCustomerStock.Text = "经销商库存";
            this.btnCustomerStock.Tooltip = "经销商库存明细";
            this.btnCustomerStock.Visible = false;
            this.btnCustomerStock.Click += new System.EventHandler(this.btnCustomerStock_Click);
            // 
            // buttonX6
            // 
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX6.Image = ((System.Drawing.Image)(resources.GetObject("buttonX6.Image")));
            this.buttonX6.Location = new System.Drawing.Point(680, 100);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(128, 49);
            this.buttonX6.TabIndex = 27;
            this.buttonX6.Text = "库存报警";
            this.buttonX6.Tooltip = "库存报警";
            this.buttonX6.Visible = false;
            this.buttonX6.Click += new System.EventHandler(this.Menu_Stock_Alarm_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX3.Image = ((System.Drawing.Image)(resources.GetObject("buttonX3.Image")));
            this.buttonX3.Location = new System.Drawing.Point(484, 210);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(113, 49);
            this.buttonX3.TabIndex = 26;
            this.buttonX3.Text = "报溢单";
            this.buttonX3.Tooltip = "报溢单";
            this.buttonX3.Visible = false;
            this.buttonX3.Click += new System.EventHandler(this.Menu_Stock_StockBYD_Click);
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX4.Image = ((System.Drawing.Image)(resources.GetObject("buttonX4.Image")));
            this.buttonX4.Location = new System.Drawing.Point(484, 100);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(113, 49);
            this.buttonX4.TabIndex = 25;
            this.buttonX4.Text = "报损单";
            this.buttonX4.Tooltip = "报损单";
            this.buttonX4.Visible = false;
            this.buttonX4.Click += new System.EventHandler(this.Menu_Stock_StockBSD_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX2.Image = ((System.Drawing.Image)(resources.GetObject("buttonX2.Image")));
            this.buttonX2.Location = new System.Drawing.Point(290, 100);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(113, 49);
            this.buttonX2.TabIndex = 23;
            this.buttonX2.Text = "调拨单";
            this.buttonX2.Tooltip = "调拨单";
            this.buttonX2.Visible = false;
            this.buttonX2.Click += new System.EventHandler(this.Menu_Stock_StockTJDB_Click);
            // 
            // btnStockItem
            // 
            this.btnStockItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStockItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStockItem.Image = ((System.Drawing.Image)(resources.GetObject("btnStockItem.Image")));
            this.btnStockItem.Location = new System.Drawing.Point(98, 100);
            this.btnStockItem.Name = "btnStockItem";
            this.btnStockItem.Size = new System.Drawing.Size(113, 49);
            this.btnStockItem.TabIndex = 21;
            this.btnStockItem.Text = "库存明细";
            this.btnStockItem.Tooltip = "库存明细";
            this.btnStockItem.Click += new System.EventHandler(this.Menu_Stock_StockItem_Click);
            // 
            // Tabs_StockItem
            // 
            this.Tabs_StockItem.AttachedControl = this.tabControlPanel3;
            this.Tabs_StockItem.Image = ((System.Drawing.Image)(resources.GetObject("Tabs_StockItem.Image")));
            this.Tabs_StockItem.Name = "Tabs_StockItem";
            this.Tabs_StockItem.Text = "库存管理";
            this.Tabs_StockItem.Tooltip = "库存管理";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.buttonX5);
            this.tabControlPanel5.Controls.Add(this.btnMoneyBank);
            this.tabControlPanel5.Controls.Add(this.btSHOUKUAN);
            this.tabControlPanel5.Controls.Add(this.btFUKUAN);
            this.tabControlPanel5.Controls.Add(this.buttonX7);
            this.tabControlPanel5.Controls.Add(this.buttonX8);
            this.tabControlPanel5.Controls.Add(this.btnBankMoney);
            this.tabControlPanel5.Controls.Add(this.btnIncomeCount);
            this.tabControlPanel5.Controls.Add(this.btnFareCount);
            this.tabControlPanel5.Controls.Add(this.btnFareBill);
            this.tabControlPanel5.Controls.Add(this.btnIncomeType);
            this.tabControlPanel5.Controls.Add(this.btnIncomeBill);
            this.tabControlPanel5.Controls.Add(this.btnFareType);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(41, 0);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(1031, 595);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom))));
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.Tabs_MoneyPanel;
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX5.Image = ((System.Drawing.Image)(resources.GetObject("buttonX5.Image")));
            this.buttonX5.Location = new System.Drawing.Point(475, 91);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(113, 49);
            this.buttonX5.TabIndex = 40;
            this.buttonX5.Text = "客户对账单";
            this.buttonX5.Tooltip = "客户对账单";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // btnMoneyBank
            // 
            this.btnMoneyBank.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnMoneyBank.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMoneyBank.Image = ((System.Drawing.Image)(resources.GetObject("btnMoneyBank.Image")));
            this.btnMoneyBank.Location = new System.Drawing.Point(287, 455);
            this.btnMoneyBank.Name = "btnMoneyBank";
            this.btnMoneyBank.Size = new System.Drawing.Size(113, 49);
            this.btnMoneyBank.TabIndex = 39;
            this.btnMoneyBank.Text = "现金银行";
            this.btnMoneyBank.Tooltip = "应收应付";
            this.btnMoneyBank.Click += new System.EventHandler(this.btnMoneyBank_Click);
            // 
            // btSHOUKUAN
            // 
            this.btSHOUKUAN.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btSHOUKUAN.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btSHOUKUAN.Image = ((System.Drawing.Image)(resources.GetObject("btSHOUKUAN.Image")));
            this.btSHOUKUAN.Location = new System.Drawing.Point(287, 371);
            this.btSHOUKUAN.Name = "btSHOUKUAN";
            this.btSHOUKUAN.Size = new System.Drawing.Size(113, 49);
            this.btSHOUKUAN.TabIndex = 38;
            this.btSHOUKUAN.Text = "收款单统计";
            this.btSHOUKUAN.Tooltip = "收款单统计";
            this.btSHOUKUAN.Click += new System.EventHandler(this.btSHOUKUAN_Click);
            // 
            // btFUKUAN
            // 
            this.btFUKUAN.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btFUKUAN.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btFUKUAN.Image = ((System.Drawing.Image)(resources.GetObject("btFUKUAN.Image")));
            this.btFUKUAN.Location = new System.Drawing.Point(98, 371);
            this.btFUKUAN.Name = "btFUKUAN";
            this.btFUKUAN.Size = new System.Drawing.Size(113, 49);
            this.btFUKUAN.TabIndex = 37;
            this.btFUKUAN.Text = "付款单统计";
            this.btFUKUAN.Tooltip = "付款单统计";
            this.btFUKUAN.Click += new System.EventHandler(this.btFUKUAN_Click);
            // 
            // buttonX7
            // 
            this.buttonX7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX7.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX7.Image = ((System.Drawing.Image)(resources.GetObject("buttonX7.Image")));
            this.buttonX7.Location = new System.Drawing.Point(98, 91);
            this.buttonX7.Name = "buttonX7";
            this.buttonX7.Size = new System.Drawing.Size(113, 49);
            this.buttonX7.TabIndex = 36;
            this.buttonX7.Text = "付款单";
            this.buttonX7.Tooltip = "付款单";
            this.buttonX7.Click += new System.EventHandler(this.Menu_CaiWu_FuKuanDan_Click);
            // 
            // buttonX8
            // 
            this.buttonX8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX8.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX8.Image = ((System.Drawing.Image)(resources.GetObject("buttonX8.Image")));
            this.buttonX8.Location = new System.Drawing.Point(287, 91);
            this.buttonX8.Name = "buttonX8";
            this.buttonX8.Size = new System.Drawing.Size(113, 49);
            this.buttonX8.TabIndex = 35;
            this.buttonX8.Text = "收款单";
            this.buttonX8.Tooltip = "收款单";
            this.buttonX8.Click += new System.EventHandler(this.Menu_CaiWu_ShouKuanDan_Click);
            // 
            // btnBankMoney
            // 
            this.btnBankMoney.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnBankMoney.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBankMoney.Image = ((System.Drawing.Image)(resources.GetObject("btnBankMoney.Image")));
            this.btnBankMoney.Location = new System.Drawing.Point(98, 455);
            this.btnBankMoney.Name = "btnBankMoney";
            this.btnBankMoney.Size = new System.Drawing.Size(113, 49);
            this.btnBankMoney.TabIndex = 34;
            this.btnBankMoney.Text = "应收应付";
            this.btnBankMoney.Tooltip = "应收应付";
            this.btnBankMoney.Click += new System.EventHandler(this.Menu_CaiWu_YingShouYingFu_Click);
            // 
            // btnIncomeCount
            // 
            this.btnIncomeCount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIncomeCount.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnIncomeCount.Image = ((System.Drawing.Image)(resources.GetObject("btnIncomeCount.Image")));
            this.btnIncomeCount.Location = new System.Drawing.Point(287, 285);
            this.btnIncomeCount.Name = "btnIncomeCount";
            this.btnIncomeCount.Size = new System.Drawing.Size(113, 49);
            this.btnIncomeCount.TabIndex = 33;
            this.btnIncomeCount.Text = "收入统计";
            this.btnIncomeCount.Tooltip = "收入统计";
            this.btnIncomeCount.Click += new System.EventHandler(this.Menu_CaiWu_IncomeCount_Click);
            // 
            // btnFareCount
            // 
            this.btnFareCount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFareCount.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFareCount.Image = ((System.Drawing.Image)(resources.GetObject("btnFareCount.Image")));
            this.btnFareCount.Location = new System.Drawing.Point(98, 285);
            this.btnFareCount.Name = "btnFareCount";
            this.btnFareCount.Size = new System.Drawing.Size(113, 49);
            this.btnFareCount.TabIndex = 32;
            this.btnFareCount.Text = "费用统计";
            this.btnFareCount.Tooltip = "费用统计";
            this.btnFareCount.Click += new System.EventHandler(this.Menu_CaiWu_FareCount_Click);
            // 
            // btnFareBill
            // 
            this.btnFareBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFareBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFareBill.Image = ((System.Drawing.Image)(resources.GetObject("btnFareBill.Image")));
            this.btnFareBill.Location = new System.Drawing.Point(98, 189);
            this.btnFareBill.Name = "btnFareBill";
            this.btnFareBill.Size = new System.Drawing.Size(113, 49);
            this.btnFareBill.TabIndex = 30;
            this.btnFareBill.Text = "费用单";
            this.btnFareBill.Tooltip = "费用单";
            this.btnFareBill.Click += new System.EventHandler(this.Menu_CaiWu_Fare_Click);
            // 
            // btnIncomeType
            // 
            this.btnIncomeType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIncomeType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIncomeType.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnIncomeType.Image = ((System.Drawing.Image)(resources.GetObject("btnIncomeType.Image")));
            this.btnIncomeType.Location = new System.Drawing.Point(646, 455);
            this.btnIncomeType.Name = "btnIncomeType";
            this.btnIncomeType.Size = new System.Drawing.Size(113, 49);
            this.btnIncomeType.TabIndex = 29;
            this.btnIncomeType.Text = "经营情况表";
            this.btnIncomeType.Tooltip = "经营情况表";
            this.btnIncomeType.Visible = false;
            this.btnIncomeType.Click += new System.EventHandler(this.Menu_CaiWu_JingYingQingKuang_Click);
            // 
            // btnIncomeBill
            // 
            this.btnIncomeBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIncomeBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnIncomeBill.Image = ((System.Drawing.Image)(resources.GetObject("btnIncomeBill.Image")));
            this.btnIncomeBill.Location = new System.Drawing.Point(287, 189);
            this.btnIncomeBill.Name = "btnIncomeBill";
            this.btnIncomeBill.Size = new System.Drawing.Size(113, 49);
            this.btnIncomeBill.TabIndex = 28;
            this.btnIncomeBill.Text = "其他收入";
            this.btnIncomeBill.Tooltip = "收入单";
            this.btnIncomeBill.Click += new System.EventHandler(this.Menu_CaiWu_Income_Click);
            // 
            // btnFareType
            // 
            this.btnFareType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFareType.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFareType.Image = ((System.Drawing.Image)(resources.GetObject("btnFareType.Image")));
            this.btnFareType.Location = new System.Drawing.Point(458, 455);
            this.btnFareType.Name = "btnFareType";
            this.btnFareType.Size = new System.Drawing.Size(113, 49);
            this.btnFareType.TabIndex = 27;
            this.btnFareType.Text = "资产负债表";
            this.btnFareType.Tooltip = "资产负债表";
            this.btnFareType.Visible = false;
            this.btnFareType.Click += new System.EventHandler(this.Menu_CaiWu_ZiChanFuZhai_Click);
            // 
            // Tabs_MoneyPanel
            // 
            this.Tabs_MoneyPanel.AttachedControl = this.tabControlPanel5;
            this.Tabs_MoneyPanel.Image = ((System.Drawing.Image)(resources.GetObject("Tabs_MoneyPanel.Image")));
            this.Tabs_MoneyPanel.Name = "Tabs_MoneyPanel";
            this.Tabs_MoneyPanel.Text = "钱流管理";
            this.Tabs_MoneyPanel.Tooltip = "钱流管理";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.groupPanel2);
            this.tabControlPanel1.Controls.Add(this.buttonX9);
            this.tabControlPanel1.Controls.Add(this.btnInvReturnBill);
            this.tabControlPanel1.Controls.Add(this.btnInvStockItem);
            this.tabControlPanel1.Controls.Add(this.btnInvBill);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlPanel1.Location = new System.Drawing.Point(41, 0);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1031, 595);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom))));
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.Tab_InvPanel;
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Location = new System.Drawing.Point(26, 354);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(597, 119);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 26;
            this.groupPanel2.Text = "统计分析";
            // 
            // labelX11
            // 
            this.labelX11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX11.Image = ((System.Drawing.Image)(resources.GetObject("labelX11.Image")));
            this.labelX11.Location = new System.Drawing.Point(250, 33);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(113, 23);
            this.labelX11.TabIndex = 35;
            this.labelX11.Text = "按商品统计进货";
            this.labelX11.Click += new System.EventHandler(this.labelX11_Click);
            // 
            // labelX10
            // 
            this.labelX10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX10.Image = ((System.Drawing.Image)(resources.GetObject("labelX10.Image")));
            this.labelX10.Location = new System.Drawing.Point(503, 34);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(75, 23);
            this.labelX10.TabIndex = 34;
            this.labelX10.Text = "单据汇总";
            this.labelX10.Click += new System.EventHandler(this.btnSupplierBillCount_Click);
            // 
            // labelX9
            // 
            this.labelX9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX9.Image = ((System.Drawing.Image)(resources.GetObject("labelX9.Image")));
            this.labelX9.Location = new System.Drawing.Point(142, 34);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(75, 23);
            this.labelX9.TabIndex = 34;
            this.labelX9.Text = "进货统计";
            this.labelX9.Click += new System.EventHandler(this.Menu_Inv_InvCount_Click);
            // 
            // labelX8
            // 
            this.labelX8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX8.Image = ((System.Drawing.Image)(resources.GetObject("labelX8.Image")));
            this.labelX8.Location = new System.Drawing.Point(390, 34);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 34;
            this.labelX8.Text = "退货统计";
            this.labelX8.Click += new System.EventHandler(this.Menu_Inv_ReturnCount_Click);
            // 
            // labelX7
            // 
            this.labelX7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelX7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX7.Image = ((System.Drawing.Image)(resources.GetObject("labelX7.Image")));
            this.labelX7.Location = new System.Drawing.Point(33, 34);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 23);
            this.labelX7.TabIndex = 34;
            this.labelX7.Text = "往来分析";
            this.labelX7.Click += new System.EventHandler(this.Menu_Inv_WLFX_Click);
            // 
            // buttonX9
            // 
            this.buttonX9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX9.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX9.Image = ((System.Drawing.Image)(resources.GetObject("buttonX9.Image")));
            this.buttonX9.Location = new System.Drawing.Point(481, 91);
            this.buttonX9.Name = "buttonX9";
            this.buttonX9.Size = new System.Drawing.Size(113, 49);
            this.buttonX9.TabIndex = 17;
            this.buttonX9.Text = "付款单";
            this.buttonX9.Tooltip = "付款单";
            this.buttonX9.Visible = false;
            this.buttonX9.Click += new System.EventHandler(this.Menu_CaiWu_FuKuanDan_Click);
            // 
            // btnInvReturnBill
            // 
            this.btnInvReturnBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInvReturnBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInvReturnBill.Image = ((System.Drawing.Image)(resources.GetObject("btnInvReturnBill.Image")));
            this.btnInvReturnBill.Location = new System.Drawing.Point(98, 210);
            this.btnInvReturnBill.Name = "btnInvReturnBill";
            this.btnInvReturnBill.Size = new System.Drawing.Size(113, 49);
            this.btnInvReturnBill.TabIndex = 14;
            this.btnInvReturnBill.Text = "进货退货单";
            this.btnInvReturnBill.Tooltip = "进货退货单";
            this.btnInvReturnBill.Click += new System.EventHandler(this.Menu_Inv_ReturnBill_Click);
            // 
            // btnInvStockItem
            // 
            this.btnInvStockItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInvStockItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInvStockItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInvStockItem.Image = ((System.Drawing.Image)(resources.GetObject("btnInvStockItem.Image")));
            this.btnInvStockItem.Location = new System.Drawing.Point(289, 155);
            this.btnInvStockItem.Name = "btnInvStockItem";
            this.btnInvStockItem.Size = new System.Drawing.Size(113, 49);
            this.btnInvStockItem.TabIndex = 12;
            this.btnInvStockItem.Text = "仓库";
            this.btnInvStockItem.Tooltip = "仓库";
            this.btnInvStockItem.Visible = false;
            this.btnInvStockItem.Click += new System.EventHandler(this.Menu_Stock_StockItem_Click);
            // 
            // btnInvBill
            // 
            this.btnInvBill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInvBill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInvBill.Image = ((System.Drawing.Image)(resources.GetObject("btnInvBill.Image")));
            this.btnInvBill.Location = new System.Drawing.Point(98, 100);
            this.btnInvBill.Name = "btnInvBill";
            this.btnInvBill.Size = new System.Drawing.Size(113, 49);
            this.btnInvBill.TabIndex = 9;
            this.btnInvBill.Text = "进货单";
            this.btnInvBill.Tooltip = "进货单";
            this.btnInvBill.Click += new System.EventHandler(this.Menu_Inv_InvBill_Click);
            // 
            // Tab_InvPanel
            // 
            this.Tab_InvPanel.AttachedControl = this.tabControlPanel1;
            this.Tab_InvPanel.Image = ((System.Drawing.Image)(resources.GetObject("Tab_InvPanel.Image")));
            this.Tab_InvPanel.Name = "Tab_InvPanel";
            this.Tab_InvPanel.Text = "进货管理";
            this.Tab_InvPanel.Tooltip = "进货管理";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1072, 732);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ribbonControlMain);
            this.Controls.Add(this.statusBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服装销售系统全功能单机免费版 ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ribbonControlMain.ResumeLayout(false);
            this.ribbonControlMain.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
