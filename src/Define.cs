/// <summary>
/// Button callback that takes one untyped parameter.
/// </summary>
public delegate void BtnClickCall(object param);

/// <summary>
/// Starts at 1, so Magent is 2, Diamond 3 and FreeTrial 4.
/// </summary>
public enum SignInType : byte
{
    Gold = 1,
    Magent,
    Diamond,
    FreeTrial
}

/// <summary>
/// Values count up from 0 in this order; changing the order changes stored or compared numbers.
/// </summary>
public enum LotteryType
{
    Gold = 0,
    Car,
    Magent,
    Motor,
    Dash,
    Diamond,
    Ticket,
    Orange
}
public enum CurrencyType
{
    Gold_Normal = 0,
    Gold_Bullion = 1,
    Gold_Three_Bullion = 2,
    Gold_Star = 3,
    Gold_Cup = 4
}

public enum PriceType
{
    Gold_Price,
    Diamond_Price,
    Rmb_Price
}

/// <summary>
/// Holds a price for each currency; priceType chooses which field is charged.
/// </summary>
public struct ShopItemPrice
{
    public int price_gold;
    public int price_diamond;
    public int price_rmb;

    public PriceType priceType;
}

/// <summary>
/// One pay code per payment channel for the same item.
/// </summary>
public struct ShopItemPayCode
{
    public string paycode_cm;
    public string paycode_ct;
    public string paycode_cu;
    public string paycode_cmm;
	public string paycode_ios;
	public string paycode_google;
    public string paycode_middle;
    public string paycode_mi;
}

/// <summary>
/// pool interface
/// </summary>
public interface IPrefabPool
{
    /// <summary>
    /// unrecycled prefab count
    /// </summary>
    int UnrecycledPrefabCount { get; }

    /// <summary>
    /// available prefab count
    /// </summary>
    int AvailablePrefabCount { get; }

    /// <summary>
    /// available prefab count maximum flag
    /// </summary>
    int AvailablePrefabCountMaximum { get; }

    /// <summary>
    /// obtain prefab instance
    /// </summary>
    /// <param name="newParent">new parent</param>
    UnityEngine.Transform ObtainPrefabInstance(UnityEngine.GameObject newParent);

    /// <summary>
    /// recycle prefab instance
    /// </summary>
    void RecyclePrefabInstance(UnityEngine.Transform prefab);
}
