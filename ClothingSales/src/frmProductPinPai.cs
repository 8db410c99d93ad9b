/*
 * The brand list: attribute kind 1, titled 商品品牌.
 */
namespace ClothingSales
{
    public class frmProductPinPai : frmProductAttr
    {
        public frmProductPinPai() : base(1, "商品品牌")
        {
        }
    }
}
