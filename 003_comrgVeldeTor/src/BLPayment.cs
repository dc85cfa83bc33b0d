/**
 * 支付对象
 */
public class BLPayment
{
    public string identifier;           // 渠道编号(若调用不是对应打包的支付渠道，则没权限,打包的支付渠道请咨询商务)
    /// <summary>
    /// The price is an int, so it can't hold fractions of a yuan.
    /// </summary>
    public int money;                   // 支付总价格----单位：元---请不要填0
    public string outTradeNo;           // 支付单号---每次支付唯一---每次支付请更换新的单号
    public string productName;          // 商品名
    public int productCount;            // 商品数量
    public string prodectDescription;   // 商品描述（当商品没有描述时，请用商品名称代替该字段）
    public string extension;            // 游戏拓展字段
    /// <summary>
    /// This count is kept in a field separate from productCount, and nothing here keeps the two
    /// equal.
    /// </summary>
    public int quantity;                // 商品数量
    public string blRechargeOrderNo;    // 渠道充值单号
    public string blOrderNo;            // 渠道订单编号
}
