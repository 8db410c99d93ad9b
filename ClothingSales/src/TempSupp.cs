namespace ClothingSales
{
    /// <summary>
    /// A customer in the customer account list: its 商家信息 ID and name.
    /// </summary>
    public class TempSupp
    {
        public int Suppid;
        public string Suppname;
    }
}
