using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    /// <summary>
    /// The transaction steps that receipts (收款单) and payments (付款单) share.
    /// </summary>
    internal static class Trans
    {
        /// <summary>
        /// Commits when the work returns true, rolls back when it returns false or throws.
        /// </summary>
        public static bool Run(IConnection conn, Func<bool> work)
        {
            conn.BeginTransaction();
            try
            {
                if (work())
                {
                    conn.Commit();
                    return true;
                }
                conn.RollBack();
                return false;
            }
            catch
            {
                // A failed command leaves its parameters queued on the connection.
                conn.Clear();
                conn.RollBack();
                throw;
            }
        }

        /// <summary>
        /// Adds a new bill (id 0) or rewrites an unposted one, then writes its lines under the bill's
        /// ID. Returns the ID, or 0 when the stored bill is already posted.
        /// </summary>
        public static int SaveBill(IConnection conn, int id, Func<bool> posted, Func<int> add, Action rewrite, Action<int> addLines)
        {
            bool ok = Run(conn, () =>
            {
                if (id > 0)
                {
                    if (posted())
                        return false;
                    rewrite();
                }
                else
                    id = add();
                addLines(id);
                return true;
            });
            return ok ? id : 0;
        }

        /// <summary>
        /// Posting of a receipt (receipt true) or a payment: each line's account goes up (receipt) or
        /// down (payment) by the line's amount, the unit's receivable (receipt) or payable (payment)
        /// for the brand goes down by the total, then posted() marks the bill. False when there is no
        /// amount or the unit has no account row for the brand.
        /// </summary>
        public static bool PostMoney(IConnection conn, bool receipt, int unitId, int brandId, decimal total, DataTable lines, string accountCol, string amountCol, Func<int> posted)
        {
            应收应付 ys = 应收应付.GetInfoByDidAndBrandID(unitId, brandId, conn);
            if (total <= 0 || ys == null)
                return false;
            foreach (DataRow dr in lines.Rows)
            {
                decimal money = Convert.ToDecimal(dr[amountCol]);
                银行账户类型.UpdateMoney(Convert.ToInt32(dr[accountCol]), receipt ? money : -money, conn);
            }
            if (receipt)
                ys.应收金额 -= total;
            else
                ys.应付金额 -= total;
            应收应付.UpdateMoney(unitId, brandId, ys.应收金额, ys.应付金额, conn);
            return posted() == 1;
        }
    }
}
