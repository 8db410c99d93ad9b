namespace ClothingSales.Reports
{
    /// <summary>
    /// 客户销售报表: a product's sales per customer, colour and size over a period (table 客户销售报表).
    /// </summary>
    public class rptXiaoShouBillCount : TablePrinter
    {
        public rptXiaoShouBillCount(string date, string product, string total)
        {
            Title = "客户销售报表";
            HeaderLines.Add("查询日期: " + date + "        商品: " + product + "        数量统计: " + total);
            Captions = new string[] { "客户", "色号", "155(S)", "160(M)", "165(L)", "170(XL)", "175(2XL)", "180(3XL)", "185(4XL)", "190(5XL)", "合计" };
        }
    }
}
