namespace com.rg.VeldeTor
{
	/// <summary>
	/// A* 寻路的格子点: 坐标, 估价 F = G(起点到此的代价) + H(此到终点的估计), 以及来时的点.
	/// ListHelper 按 X, Y 比较它们.
	/// </summary>
	public class Point
	{
		public int X;
		public int Y;
		public int F;
		public int G;
		public int H;
		public Point ParentPoint;

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public void CalcF()
		{
			F = G + H;
		}
	}
}
