using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 对话中一个说话人的立绘: 容器, 立绘精灵和它的装饰. 同一个说话人的后续对话共用它.
	/// </summary>
	public class TalkNpc
	{
		public RgContainer mCont;
		public RgSprite mSprite;
		public List<RgSprite> mDecorations;
	}
}
