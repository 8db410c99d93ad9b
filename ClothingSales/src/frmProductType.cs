/*
 * The product type list: attribute kind 0, titled 商品类型.
 */
namespace ClothingSales
{
    public class frmProductType : frmProductAttr
    {
        public frmProductType() : base(0, "商品类型")
        {
        }
    }
}
