/*
 * Base for data objects; Create<T> constructs a T and fills it through CombineNet from a DNet
 * payload.
 */
using System;
namespace com.rg.VeldeTor
{
	[Serializable]
    public abstract class RD
    {
		public abstract void CombineNet(DNet _obj);

		protected RD()
		{
		}

		public static T Create<T>(DNet _data) where T : RD, new()
		{
			T mData = new T();
			mData.CombineNet(_data);
			return mData;
		}

		public static void InitAllDB()
		{
		}
    }
}
