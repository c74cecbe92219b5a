using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One goods slot of a store: what it sells, at which price, and whether it is sold out.
    /// </summary>
    public class StoreItemInfo
    {
    }
}
