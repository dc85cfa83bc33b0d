
/*
 * Holds one skill entry's ID, cost type, name label and background sprites.
 */
namespace com.rg.VeldeTor {
	public class SKillItemMenu {
		public string skillID;
		public RgLabel skillNameLabel;
		public CostHeartType skillCostType;
		public RgSprite skillMainBg;
		public RgSprite skillHeartBg;
		public RgSprite skillNameBg;
		
	}
}
