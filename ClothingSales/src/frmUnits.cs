/*
 * Passes 2 and the title 商品单位 to frmProductAttr; adds nothing else.
 */
namespace ClothingSales
{
    public class frmUnits : frmProductAttr
    {
        public frmUnits() : base(2, "商品单位")
        {
        }
    }
}
