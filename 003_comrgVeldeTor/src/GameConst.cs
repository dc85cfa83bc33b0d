/*
 * Groups the atlas and texture directory constants, taken from Cf, with the request type strings
 * passed to RgNetwork.SendHttp as its type.
 */
namespace com.rg.VeldeTor
{
	/// <summary>
	/// 界面资源路径和请求类型的常量
	/// </summary>
	public static class GameConst
	{
		//图集
		public const string cUIB1 = Cf.ATLAS_BASE;
		public const string cUIB2 = Cf.ATLAS_BASE2;
		public const string cUIB3 = Cf.ATLAS_BASE3;
		public const string cUIB4 = Cf.ATLAS_BASE4;
		public const string cUIB5 = Cf.ATLAS_BASE5;
		//贴图目录
		public const string cUIPath = Cf.TEXTURES_DIR;

		//请求类型 (RgNetwork.SendHttp 的 type)
		public const string post_action = "action";
		public const string post_items = "items";
		public const string post_poster = "poster";
	}
}
