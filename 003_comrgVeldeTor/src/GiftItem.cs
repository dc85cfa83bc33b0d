
/*
 * Holds the UI pieces of one gift row. DestoryItem shrinks giftCont to 0.1 scale over 0.3 and
 * destroys it when the tween ends, setting the field from the returned value.
 */
namespace com.rg.VeldeTor
{
	public class GiftItem
	{//礼物容器
	    public RgContainer giftCont;

        //礼物盒背景
	    public RgSprite giftCaseBg;

        //礼物icon背景
	    public RgSprite giftIconBg;

        //礼物icon
	    public RgSprite giftIcon;

        //礼物名字
	    public RgLabel giftName;

        //礼物数量
	    public int giftNum;

        public void DestoryItem()
	    {
	        TweenScale tTs= giftCont.SetTweenTowardScale(0.1f, 0.3f);
	        EventDelegate.Add(tTs.onFinished, new EventDelegate.Callback(() => { giftCont = UtilG.Destory(giftCont); }), true);
	    }
	    
	}
}
