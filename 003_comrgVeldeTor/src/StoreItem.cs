
/*
 * Holds one store entry's container, sprites and labels, plus its star count and ID.
 */
namespace com.rg.VeldeTor {
	public class StoreItem {
		public RgContainer itemCont;
		public RgSprite itemBgCase;
		public RgSprite itemBg;
		public RgSprite itemIcon;
		public RgLabel itemName;
		
		public int itemStarNum;
		public int itemId;
		public RgLabel itemNum;
	}
}
