/*
 * Each constructor sets one field and leaves the other null, so the non-null field identifies the
 * tip kind.
 */
namespace com.rg.VeldeTor
{
    /// <summary>
    /// 排队等待显示的提示: 文字提示(mMsg)或道具提示(mToolTip), 只有一个有值.
    /// </summary>
    public class TipMsg
    {
        public string mMsg;
        public DNetToolTip mToolTip;

        public TipMsg(string _msg)
        {
            mMsg = _msg;
        }

        public TipMsg(DNetToolTip _toolTip)
        {
            mToolTip = _toolTip;
        }
    }
}
