namespace ClothingSales
{
    /// <summary>
    /// The accounting subjects: the income and cost types of 收入支出类型 together, each with its
    /// kind.
    /// </summary>
    public class frmAccounts : frmCostsType
    {
        public frmAccounts() : base(-1, "会计科目")
        {
        }
    }
}
