namespace com.rg.VeldeTor
{
	/// <summary>
	/// Values 1 to 9 are explicit; zero is no event type.
	/// </summary>
	public enum EventType
	{
		Fortress = 1,//事件收益
		Shop = 2,//商店
		Treasure = 3,//藏宝
		Room = 4,//客房
		Dungeon = 5,//地牢
		Wall = 6,//城墙
		Transport = 7,//运输
		Throne = 8,//铁王座
        TransparentWall = 9,//透明墙
	}
}
