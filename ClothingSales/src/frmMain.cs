/*
 * Main window of the application. It hosts the ribbon, the start menu, the tab panels and the
 * status bar, and each click handler opens a new modal form for one task, such as a bill, a
 * statistics view, master data, opening balances or a backup. On load it fills the status bar. For
 * operators who are not master users, it then reads their permission rows and hides the matching
 * ribbon buttons, menu items or tab items, finding most of them by the name of a private field of
 * this class. It then starts a background thread that asks whether an update exists and, if the
 * user agrees, opens the patch form. Several forms are reused with a numeric or string selector,
 * so one bill form serves sales, sales returns, purchases and purchase returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using DevComponents.DotNetBar;
using Core;

namespace ClothingSales
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007Form 
    {
        /// <summary>
        /// Designer-created components. The names of the ribbon buttons, menu items and ribbon bars
        /// below also act as data: frmMain_Load looks them up by reflection from the names stored
        /// in permission rows. Each stored name must match a field name here exactly, so renaming a
        /// field changes which permission rows can reach it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.RibbonControl ribbonControlMain;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        /// <summary>
        /// Ribbon bars are the groups named in the 控件组 column of permission rows. Each T-type row
        /// that hides a button inside one of them also takes one unit off that bar's Width.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar ribbonBarExit;
        private DevComponents.DotNetBar.ButtonItem Tool_Exit;
        private DevComponents.DotNetBar.RibbonBar ribbonBarStock;
        private DevComponents.DotNetBar.ButtonItem Tool_BaoSunBill;
        private DevComponents.DotNetBar.ButtonItem Tool_BaoYiBill;
        private DevComponents.DotNetBar.ButtonItem Tool_IncomeBill;
        private DevComponents.DotNetBar.ButtonItem Tool_CotstBill;
        private DevComponents.DotNetBar.ButtonItem Tool_YingShouYingFu;
        private DevComponents.DotNetBar.RibbonBar ribbonBarMoney;
        private DevComponents.DotNetBar.ButtonItem Tool_ReceiveBill;
        private DevComponents.DotNetBar.ButtonItem Tool_PaymentBill;
        private DevComponents.DotNetBar.RibbonBar ribbonBarSale;
        private DevComponents.DotNetBar.ButtonItem Tool_SaleBill;
        private DevComponents.DotNetBar.ButtonItem Tool_SaleReturn;
        private DevComponents.DotNetBar.ButtonItem Tool_StockItem;
        private DevComponents.DotNetBar.ButtonItem Tool_StockAlarm;
        private DevComponents.DotNetBar.RibbonBar ribbonBarInv;
        private DevComponents.DotNetBar.ButtonItem Tool_InvBill;
        private DevComponents.DotNetBar.ButtonItem Tool_InvReturn;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton2;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Inv;
        private DevComponents.DotNetBar.ButtonItem Menu_Inv_InvBill;
        private DevComponents.DotNetBar.ButtonItem Menu_Inv_InvCount;
        private DevComponents.DotNetBar.ButtonItem Menu_Inv_ReturnBill;
        private DevComponents.DotNetBar.ButtonItem Menu_Inv_ReturnCount;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Sale;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_SaleBill;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_SaleCount;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_ReturnBill;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_ReturnCount;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Stock;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_StockItem;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_Alarm;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Report;
        private DevComponents.DotNetBar.ButtonItem Menu_Report_Day;
        private DevComponents.DotNetBar.ButtonItem Menu_Report_Month;
        private DevComponents.DotNetBar.ButtonItem Menu_Report_Invc;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_CaiWu;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_ShouKuanDan;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_Income;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_IncomeCount;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_Fare;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_FareCount;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_YingShouYingFu;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Util;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Customer;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Employee;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_StockRoom;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Supplier;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_Help;
        private DevComponents.DotNetBar.ButtonItem Menu_Help_Help;
        private DevComponents.DotNetBar.ButtonItem Menu_Help_Regisitor;
        private DevComponents.DotNetBar.ButtonItem Menu_Help_CheckUpdate;
        private DevComponents.DotNetBar.ButtonItem Menu_Help_About;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem Menu_Button_Exit;
        private DevComponents.DotNetBar.RibbonTabItem rtabitem;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.Bar statusBar;
        private DevComponents.DotNetBar.ButtonX btnInvReturnBill;
        private DevComponents.DotNetBar.ButtonX btnInvStockItem;
        private DevComponents.DotNetBar.ButtonX btnInvBill;
        /// <summary>
        /// Permission rows refer to this tab by the string Tabs_InvPanel, not by the field name
        /// Tab_InvPanel. SetTabsVisible maps that string to this field, so reflection is never used
        /// for it.
        /// </summary>
        private DevComponents.DotNetBar.TabItem Tab_InvPanel;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.ButtonX btnSaleReturnBill;
        private DevComponents.DotNetBar.ButtonX btnSaleStockItem;
        private DevComponents.DotNetBar.ButtonX btnSaleBill;
        /// <summary>
        /// These tab items are matched by SetTabsVisible through literal strings that equal their
        /// field names. A new tab must be added to that switch before permission rows can hide it.
        /// </summary>
        private DevComponents.DotNetBar.TabItem Tabs_SalePanel;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.ButtonX btnStockItem;
        private DevComponents.DotNetBar.TabItem Tabs_StockItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.ButtonX btnBankMoney;
        private DevComponents.DotNetBar.ButtonX btnIncomeCount;
        private DevComponents.DotNetBar.ButtonX btnFareCount;
        private DevComponents.DotNetBar.ButtonX btnFareBill;
        private DevComponents.DotNetBar.ButtonX btnIncomeType;
        private DevComponents.DotNetBar.ButtonX btnIncomeBill;
        private DevComponents.DotNetBar.ButtonX btnFareType;
        private DevComponents.DotNetBar.TabItem Tabs_MoneyPanel;
        /// <summary>
        /// Status-bar labels filled in frmMain_Load. lblDate is rewritten again on every
        /// timer_Tick.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem lblVersion;
        private DevComponents.DotNetBar.LabelItem lblUsers;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem lblDate;
        private DevComponents.DotNetBar.ButtonItem Menu_Item_System;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Year;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Operator;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin_Product;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin_ShouFu;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin_Bank;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin_ZiChan;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Begin_FeiYong;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Bank;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_FeiYongType;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_ShouRuType;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_GuDingZiChan;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_FuKuanDan;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_ZiChanFuZhai;
        private DevComponents.DotNetBar.ButtonItem Menu_CaiWu_JingYingQingKuang;
        private DevComponents.DotNetBar.ButtonItem Menu_Inv_WLFX;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_SaleState;
        private DevComponents.DotNetBar.ButtonItem Menu_Sale_SaleOrder;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_StockTJDB;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_StockSPTJ;
        private DevComponents.DotNetBar.ButtonItem buttonItem28;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_StockBSD;
        private DevComponents.DotNetBar.ButtonItem Menu_Stock_StockBYD;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private DevComponents.DotNetBar.ButtonX buttonX9;
        private DevComponents.DotNetBar.ButtonX buttonX12;
        private DevComponents.DotNetBar.ButtonItem Tool_ZiChanFuZhai;
        private DevComponents.DotNetBar.ButtonItem Tool_JingYingQingKuang;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_ProductType;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_PinPai;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_Unit;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_ColorGroup;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_SizeGroup;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Customer_Level;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Customer_Info;
        private DevComponents.DotNetBar.ButtonItem Menu_Util_Product_Info;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_Customer;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_CustomerImport;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_CustomerInput;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_DBBack;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_DBBackAdd;
        private DevComponents.DotNetBar.ButtonItem Menu_Sys_BackInCome;
        private DevComponents.DotNetBar.TabControl tabMain;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ButtonX btnCustomerStock;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonItem btnSD;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btCustomerSaleAdd;
        private DevComponents.DotNetBar.ButtonX btSHOUKUAN;
        private DevComponents.DotNetBar.ButtonX btFUKUAN;
        private DevComponents.DotNetBar.ButtonX btPanDianProduct;
        private DevComponents.DotNetBar.ButtonX btCustomerSaleExcel;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX btnMoneyBank;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.ButtonItem feedBackButton;

        /// <summary>
        /// InitializeComponent creates every field above. They stay null until it runs, and
        /// frmMain_Load depends on all of them existing.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hides one tab item chosen by its permission string and never makes one visible. Only the
        /// four listed strings do anything; any other name falls through the switch with no effect
        /// and no error.
        /// </summary>
        private void SetTabsVisible(string ControlName)
        {
            switch (ControlName)
            {
                case "Tabs_InvPanel":
                    this.Tab_InvPanel.Visible = false;
                    break;
                case "Tabs_SalePanel":
                    this.Tabs_SalePanel.Visible = false;
                    break;
                case "Tabs_StockItem":
                    this.Tabs_StockItem.Visible = false;
                    break;
                case "Tabs_MoneyPanel":
                    this.Tabs_MoneyPanel.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Runs when the form loads, in three steps: fill the status bar, hide the controls the
        /// operator is not allowed to use, then start the update check. The update thread is
        /// started last, so it runs after the permission loop has finished.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The yyyy-MM-dd HH:mm:ss format gives a 24-hour clock with seconds. timer_Tick uses
            // the same prefix and format, so the label looks the same before and after the first
            // tick.
            this.lblDate.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.lblUsers.Text = "当前用户：" + BaseForm.LoginUser.操作员姓名;
            // Shows the version of the executing assembly in its four-part
            // major.minor.build.revision form, as produced by Version.ToString.
            this.lblVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Master users skip the whole permission loop and see every control. The hiding rules
            // below apply only when IsMaster is false.
            if (!BaseForm.LoginUser.IsMaster)
            {
                // Each row returned for this operator ID names one control to hide. 控件类型 selects
                // how the control is found, 控件名称 gives its field or tab name, and 控件组 names the
                // ribbon bar that owns a T-type button. A row whose type is not T, M or B is
                // ignored.
                foreach (DataRow dr in Core.操作员权限.GetAllListByOperID(BaseForm.LoginUser.ID, BaseForm.conn).Rows)
                {
                    string controltype = dr["控件类型"].ToString();
                    string controlname = dr["控件名称"].ToString();
                    string controlgroup = dr["控件组"].ToString();
                    switch (controltype)
                    {
                        case "T":
                            // For T rows, the name must match a private instance field of this
                            // class, because the FieldInfo from GetField is used directly. The
                            // field's value must also be a ButtonItem, or the cast throws.
                            object _buttonObject = this.GetType().GetField(controlname, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                            if (_buttonObject != null)
                            {
                                DevComponents.DotNetBar.ButtonItem _button = (DevComponents.DotNetBar.ButtonItem)_buttonObject;
                                _button.Visible = false;
                            }
                            // The group name is resolved the same way and must name a RibbonBar
                            // field. Each hidden button shrinks that bar's Width by 1: with three
                            // T rows for buttons in ribbonBarSale, that bar loses 3 from its
                            // designer width.
                            object _ribbonObject = this.GetType().GetField(controlgroup, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                            if (_ribbonObject != null)
                            {
                                DevComponents.DotNetBar.RibbonBar _ribbon = (DevComponents.DotNetBar.RibbonBar)_ribbonObject;
                                _ribbon.Width -= 1;
                            }
                            break;
                        // M rows hide start-menu items. Unlike T rows, no ribbon bar is adjusted,
                        // so 控件组 is not used for this type.
                        case "M":
                            object _menuObject = this.GetType().GetField(controlname, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                            if (_menuObject != null)
                            {
                                DevComponents.DotNetBar.ButtonItem _menu = (DevComponents.DotNetBar.ButtonItem)_menuObject;
                                _menu.Visible = false;
                            }
                            break;
                        // B rows are passed to SetTabsVisible, which matches the permission string
                        // in a switch instead of by reflection. This is why the string
                        // Tabs_InvPanel can differ from the field name Tab_InvPanel.
                        case "B":
                            SetTabsVisible(dr["控件名称"].ToString());
                            break;
                    }
                }
            }

            // The update check runs on its own thread, so a slow AccessComm.IsUpdate call does not
            // delay the form. Because it is a background thread, it does not keep the process
            // running after the foreground threads end.
            Thread thr = new Thread(new ThreadStart(CheckUpdate));
            thr.IsBackground = true;
            thr.Start();
        }

        private void CheckUpdate()
        { 
            // The user is prompted only when IsUpdate returns true. Answering Yes opens patchMain
            // modally from this background thread; answering No ends the thread with nothing else
            // done.
            if (AccessComm.IsUpdate())
            {
                DialogResult result = MessageBox.Show("有新版本，是否需要更新！", "更新提示", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    patchMain f = new patchMain();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Timer callback that only refreshes the clock text. How often the seconds change depends
        /// on the timer's interval.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.lblDate.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// Sets DialogResult to Cancel. When this form was opened with ShowDialog, that closes it
        /// and returns Cancel to the caller; no confirmation is asked first.
        /// </summary>
        private void Tool_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #region 客户资料维护
        /// <summary>
        /// Like the other open-a-form handlers in this class, each click creates a new form and
        /// shows it modally, so the main window is blocked until that form closes. Nothing is read
        /// back from the form afterwards.
        /// </summary>
        private void Menu_Util_Employee_Click(object sender, EventArgs e)
        {
            frmEmployee f = new frmEmployee();
            f.ShowDialog();
        }
        private void Menu_Util_StockRoom_Click(object sender, EventArgs e)
        {
            frmStockRoom f = new frmStockRoom();
            f.ShowDialog();
        }
        private void Menu_Util_Supplier_Click(object sender, EventArgs e)
        {
            frmSupplier f = new frmSupplier();
            f.ShowDialog();
        }
        private void Menu_Util_Bank_Click(object sender, EventArgs e)
        {
            frmBank f = new frmBank();
            f.ShowDialog();
        }
        /// <summary>
        /// frmCostsType serves two lists. This handler passes 1 and Menu_Util_ShouRuType_Click
        /// passes 0, so swapping the two arguments would swap which list each menu item opens.
        /// </summary>
        private void Menu_Util_FeiYongType_Click(object sender, EventArgs e)
        {
            frmCostsType f = new frmCostsType(1);
            f.ShowDialog();
        }
        private void Menu_Util_ShouRuType_Click(object sender, EventArgs e)
        {
            frmCostsType f = new frmCostsType(0);
            f.ShowDialog();
        }
        private void Menu_Util_GuDingZiChan_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Util_KuaiJiKeMu_Click(object sender, EventArgs e)
        {
            frmAccounts f = new frmAccounts();
            f.ShowDialog();
        }
        private void Menu_Util_Customer_Level_Click(object sender, EventArgs e)
        {            
            frmCustomerLevel f = new frmCustomerLevel();
            f.ShowDialog();
        }
        private void Menu_Util_Customer_Info_Click(object sender, EventArgs e)
        {
            frmCustomer f = new frmCustomer();
            f.ShowDialog();
        }
        private void Menu_Util_Product_ProductType_Click(object sender, EventArgs e)
        {
            frmProductType f = new frmProductType();
            f.ShowDialog();
        }
        private void Menu_Util_Product_PinPai_Click(object sender, EventArgs e)
        {
            frmProductPinPai f = new frmProductPinPai();
            f.ShowDialog();
        }
        private void Menu_Util_Product_Unit_Click(object sender, EventArgs e)
        {
            frmUnits f = new frmUnits();
            f.ShowDialog();
        }
        private void Menu_Util_Product_ColorGroup_Click(object sender, EventArgs e)
        {
            frmColorSetting f = new frmColorSetting();
            f.ShowDialog();
        }
        private void Menu_Util_Product_SizeGroup_Click(object sender, EventArgs e)
        {            
            frmSizeGroup f = new frmSizeGroup();
            f.ShowDialog();
        }
        private void Menu_Util_Product_Info_Click(object sender, EventArgs e)
        {
            frmProduct f = new frmProduct();
            f.ShowDialog();
        }
        #endregion

        #region 系统设置
        private void Menu_Sys_Begin_Product_Click(object sender, EventArgs e)
        {
            // Opening-balance entries use a separate form class for each kind rather than a shared
            // form with a selector value.
            frmQCKCBill f = new frmQCKCBill();
            f.ShowDialog();
        }

        private void Menu_Sys_Begin_ShouFu_Click(object sender, EventArgs e)
        {
            frmQCYSYF f = new frmQCYSYF();
            f.ShowDialog();
        }

        private void Menu_Sys_Begin_Bank_Click(object sender, EventArgs e)
        {
            frmQCXJYH f = new frmQCXJYH();
            f.ShowDialog();
        }

        private void Menu_Sys_Begin_ZiChan_Click(object sender, EventArgs e)
        {
        }

        private void Menu_Sys_Begin_FeiYong_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Sys_Operator_Click(object sender, EventArgs e)
        {
            frmOperator f = new frmOperator();
            f.ShowDialog();
        }
        private void Menu_Sys_DBBackAdd_Click(object sender, EventArgs e)
        {
             // The backup form comes from the DateBackAndReStore namespace. Restoring is handled
             // by a different class, frmRestoreData, in Menu_Sys_BackInCome_Click.
             DateBackAndReStore.Form1 f = new DateBackAndReStore.Form1();
             f.ShowDialog();
        }
        private void Menu_Sys_BackInCome_Click(object sender, EventArgs e)
        {
             frmRestoreData f = new frmRestoreData();
             f.ShowDialog();
        }
        private void Menu_Sys_CustomerImport_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Sys_CustomerInput_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 进货
        /// <summary>
        /// frmPurchaseBill takes a numeric bill-kind code together with the title to display. The
        /// codes are 2 for 进货单 (purchase bill), 3 for 进货退货单 (purchase return), 0 for 销售单 (sales
        /// bill) and 1 for 销售退货单 (sales return). A code and its title are always passed together,
        /// so change them together.
        /// </summary>
        private void Menu_Inv_InvBill_Click(object sender, EventArgs e)
        {
            frmPurchaseBill f = new frmPurchaseBill(2, "进货单");
            f.ShowDialog();
        }
        private void Menu_Inv_InvCount_Click(object sender, EventArgs e)
        {
            // The statistics form receives the same code 2 as Menu_Inv_InvBill_Click, so the bill
            // form and its statistics form use the same kind code.
            frmPurchaseBillCount f = new frmPurchaseBillCount(2, "进货单统计");
            f.ShowDialog();
        }
        private void Menu_Inv_ReturnBill_Click(object sender, EventArgs e)
        {
            // Code 3 is the purchase-return counterpart of code 2. The same pair of numbers
            // appears in the return statistics handler below.
            frmPurchaseBill f = new frmPurchaseBill(3, "进货退货单");
            f.ShowDialog();
        }
        private void Menu_Inv_ReturnCount_Click(object sender, EventArgs e)
        {
            frmPurchaseBillCount f = new frmPurchaseBillCount(3, "进货退货单统计");
            f.ShowDialog();
        }
        private void Menu_Inv_WLFX_Click(object sender, EventArgs e)
        {
            // frmWLFX takes a party-kind string: Supplier here and Customer in
            // btnCustomerWLFX_Click. The string is the only difference between the two entry
            // points.
            frmWLFX f = new frmWLFX("Supplier");
            f.ShowDialog();
        }
        #endregion

        #region 销售
        private void Menu_Sale_SaleBill_Click(object sender, EventArgs e)
        {
            // Sales reuse the same bill form as purchases, selected by code 0 instead of 2, with
            // the matching title 销售单.
            frmPurchaseBill f = new frmPurchaseBill(0, "销售单");
            f.ShowDialog();
        }
        private void Menu_Sale_SaleCount_Click(object sender, EventArgs e)
        {
            // Sales statistics use code 0 in frmPurchaseBillCount, in step with the sales bill
            // handler above.
            frmPurchaseBillCount f = new frmPurchaseBillCount(0, "销售单统计");
            f.ShowDialog();
        }
        private void Menu_Sale_ReturnBill_Click(object sender, EventArgs e)
        {
            // Code 1 selects sales returns in the shared bill form. Its statistics handler below
            // uses the same code 1.
            frmPurchaseBill f = new frmPurchaseBill(1, "销售退货单");
            f.ShowDialog();
        }
        private void Menu_Sale_ReturnCount_Click(object sender, EventArgs e)
        {
            frmPurchaseBillCount f = new frmPurchaseBillCount(1, "销售退货单统计");
            f.ShowDialog();
        }
        private void Menu_Sale_SaleState_Click(object sender, EventArgs e)
        {
        }

        private void btnCustomerWLFX_Click(object sender, EventArgs e)
        {
            frmWLFX f = new frmWLFX("Customer");
            f.ShowDialog();
        }

        private void Menu_Sale_SaleOrder_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 库存
        private void Menu_Stock_StockItem_Click(object sender, EventArgs e)
        {
            // Opens the stock item list. No argument is passed, unlike the bill forms, which need
            // a kind code.
            frmStockItem f = new frmStockItem();
            f.ShowDialog();
        }
        private void Menu_Stock_Alarm_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Stock_StockTJDB_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Stock_StockYJDB_Click(object sender, EventArgs e)
        {
            // Opens frmYJDBBill through a handler whose name does not match any menu field
            // declared above. It runs only if an event is wired to it by name.
            frmYJDBBill f = new frmYJDBBill();
            f.ShowDialog();
        }
        private void Menu_Stock_StockSPTJ_Click(object sender, EventArgs e)
        {
            // Despite its StockSPTJ name, this handler opens frmChangePrice; the form class, not
            // the handler name, decides what the user sees.
            frmChangePrice f = new frmChangePrice();
            f.ShowDialog();
        }
        private void Menu_Stock_StockBSD_Click(object sender, EventArgs e)
        {
        }
        private void Menu_Stock_StockBYD_Click(object sender, EventArgs e)
        {
        }

        private void btnCustomerStock_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 报表
        private void Menu_CaiWu_ShouKuanDan_Click(object sender, EventArgs e)
        {
            // Receipt and payment bills have their own form classes, unlike sales and purchase
            // bills, which share frmPurchaseBill with a kind code.
            frmReceiveBill f = new frmReceiveBill();
            f.ShowDialog();
        }
        private void Menu_CaiWu_FuKuanDan_Click(object sender, EventArgs e)
        {
            frmPaymentBill f = new frmPaymentBill();
            f.ShowDialog();
        }
        private void Menu_CaiWu_Income_Click(object sender, EventArgs e)
        {
            // Income bills and their statistics are two separate forms opened without arguments,
            // as are the expense bill forms below.
            frmIncomeBill f = new frmIncomeBill();
            f.ShowDialog();
        }
        private void Menu_CaiWu_IncomeCount_Click(object sender, EventArgs e)
        {
            frmIncomeBillCount f = new frmIncomeBillCount();
            f.ShowDialog();
        }
        private void Menu_CaiWu_Fare_Click(object sender, EventArgs e)
        {
            frmCostsBill f = new frmCostsBill();
            f.ShowDialog();
        }
        private void Menu_CaiWu_FareCount_Click(object sender, EventArgs e)
        {
            frmCostsBillCount f = new frmCostsBillCount();
            f.ShowDialog();
        }
        private void Menu_CaiWu_YingShouYingFu_Click(object sender, EventArgs e)
        {
            // Opens frmYingShouYingFu with no arguments; the Tool_YingShouYingFu ribbon button
            // shares this name pattern.
            frmYingShouYingFu f = new frmYingShouYingFu();
            f.ShowDialog();
        }
        private void Menu_CaiWu_ZiChanFuZhai_Click(object sender, EventArgs e)
        {
            frmZiChanFuZhaiBiao f = new frmZiChanFuZhaiBiao();
            f.ShowDialog();
        }
        /// <summary>
        /// Opens frmLogin with true rather than a report form, exactly as btnSD_Click does. The
        /// handler does nothing after the dialog closes.
        /// </summary>
        private void Menu_CaiWu_JingYingQingKuang_Click(object sender, EventArgs e)
        {
            frmLogin f = new frmLogin(true);
            f.ShowDialog();
        }
        #endregion

        private void Menu_Report_Day_Click(object sender, EventArgs e)
        {

        }
        private void Menu_Report_Month_Click(object sender, EventArgs e)
        {
           
        }
        private void Menu_Report_Invc_Click(object sender, EventArgs e)
        {
            // The report menu item opens frmInvSaleStock with no arguments.
            frmInvSaleStock f = new frmInvSaleStock();
            f.ShowDialog();
        }
        private void btnSupplierBillCount_Click(object sender, EventArgs e)
        {
            // frmSupplierWangLaiDuiZhang follows the same pattern as frmWLFX: the string Supplier
            // here and Customer in btnBillCount_Click pick the kind of party.
            frmSupplierWangLaiDuiZhang f = new frmSupplierWangLaiDuiZhang("Supplier");
            f.ShowDialog();
        }

        private void btnBillCount_Click(object sender, EventArgs e)
        {
            frmSupplierWangLaiDuiZhang f = new frmSupplierWangLaiDuiZhang("Customer");
            f.ShowDialog();
        }

        private void btnSaleProCount_Click(object sender, EventArgs e)
        {
            // Code 4 with the title 客户销售情况汇总 (customer sales summary) is a fifth kind for
            // frmPurchaseBillCount beyond the four bill kinds 0 to 3.
            frmPurchaseBillCount f = new frmPurchaseBillCount(4, "客户销售情况汇总");
            f.ShowDialog();
        }

        private void btnCustomerSaleCount_Click(object sender, EventArgs e)
        {

            // Despite the handler's name, this opens frmSalePanDian, not a frmPurchaseBillCount
            // statistics view.
            frmSalePanDian f = new frmSalePanDian();
            f.ShowDialog();
        }

        private void Menu_Sys_DBBack_Click(object sender, EventArgs e)
        {

        }

        private void btnSD_Click(object sender, EventArgs e)
        {
            // Same action as Menu_CaiWu_JingYingQingKuang_Click: frmLogin is opened with true and
            // nothing is done afterwards.
            frmLogin f = new frmLogin(true);
            f.ShowDialog();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // buttonX1 opens the stock room list form, frmStockRoomList.
            frmStockRoomList f = new frmStockRoomList();
            f.ShowDialog();
        }

        private void btCustomerSaleAdd_Click(object sender, EventArgs e)
        {
            // Opens frmPurchaseCustomerBill without a kind code, unlike the shared frmPurchaseBill
            // form.
            frmPurchaseCustomerBill f = new frmPurchaseCustomerBill();
            f.ShowDialog();
        }

        private void office2007StartButton2_Click(object sender, EventArgs e)
        {

        }

        private void btFUKUAN_Click(object sender, EventArgs e)
        {
            // frmKanBillCount takes its own code and title: 4 with 付款单统计 (payment statistics)
            // here, and 5 with 收款单统计 (receipt statistics) in btSHOUKUAN_Click. The number 4 is
            // also passed to frmPurchaseBillCount with a different title, so check which class a
            // code belongs to before reusing it.
            frmKanBillCount f = new frmKanBillCount(4,"付款单统计");
            f.ShowDialog();
        }

        private void btSHOUKUAN_Click(object sender, EventArgs e)
        {
            frmKanBillCount f = new frmKanBillCount(5, "收款单统计");
            f.ShowDialog();
        }

        private void btPanDianProduct_Click(object sender, EventArgs e)
        {
            // Opens frmPanDianProduct with no arguments.
            frmPanDianProduct f = new frmPanDianProduct();
            f.ShowDialog();
        }

        private void tabControlPanel2_Click(object sender, EventArgs e)
        {

        }
    }
}
