namespace ClothingSales.Reports
{
    /// <summary>
    /// 客户对账单: one customer's totals over a period, then its brands (table 客户对账单).
    /// </summary>
    public class rptCustomerAccountBill : TablePrinter
    {
        public rptCustomerAccountBill(string customer, string date, string inMoney, string outMoney, string bankMoney, string endMoney)
        {
            Title = "客户对账单";
            HeaderLines.Add("客户名称: " + customer + "        查询日期: " + date);
            HeaderLines.Add("总进货金额: " + inMoney + "    总退货金额: " + outMoney + "    总打款金额: " + bankMoney + "    总剩余金额: " + endMoney);
        }
    }
}
