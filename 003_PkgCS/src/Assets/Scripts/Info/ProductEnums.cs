namespace Assets.Scripts.Info
{
    /// <summary>What a product of the store gives.</summary>
    public enum ProductType
    {
        Invalid,
        Coin,
        Heart,
        EndlessTicket,
    }

    /// <summary>Product constants.</summary>
    public static class ProductData
    {
        /// <summary>What a product is paid with.</summary>
        public enum ProductCostType
        {
            Diamond = 1,
        }
    }
}
