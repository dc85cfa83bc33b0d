/*
 * Keeps one shared list of Effect objects. The AddEffect overloads fill in an empty name and zero
 * frames, then construct and record the effect. Tick forwards only to effects with mNeedTick set,
 * and DestroyEffect both destroys an effect's object and drops it from the list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class EffectMgr
	{
		static EffectMgr mInstance;

		public List<Effect> mEffects = new List<Effect>();

	    /// <summary>
	    /// Created on first read; the setter can replace or clear it, after which the next read
	    /// makes a new one.
	    /// </summary>
	    static public EffectMgr inst
		{
			get
			{
				if( mInstance == null )
					mInstance = new EffectMgr();

				return mInstance;
			}
			set { mInstance = value; }
		}
		
		public EffectMgr()
		{
		}
			
		static public EffectMgr Init()
		{
			return inst;
		}

		#region AddEffect

		public Effect AddEffect( Vector3 pos , EffectType type )
		{
			return AddEffect( pos , type , 0 );
		}
		
		public Effect AddEffect( Vector3 pos , EffectType type , int frameCount )
		{
			return AddEffect( pos , type , string.Empty , frameCount );
		}
		
		public Effect AddEffect( Vector3 pos , EffectType type , string name , int frameCount = 0)
		{
			// The constructor's defaults apply here: no loop, 15 frames per second, no delay and
			// no stop frame.
			Effect effect = new Effect( pos , type , name , frameCount);
			
			mEffects.Add( effect );
			
			return effect;
		}

		#endregion

		#region Tick
		
		public void Tick()
		{
			for( int i = 0 ; i < mEffects.Count ; i ++ )
			{
				if( mEffects[i].mNeedTick )
					mEffects[i].Tick();
			}
		}
		
		#endregion

		public void DestroyEffect( Effect e , float time = 0)
		{
			if( e != null )
			{
				e.RemoveEffect( time );
				mEffects.Remove( e );
			}
		}

		public void ClearEffect()
		{
			// Walks backwards because DestroyEffect removes each entry from mEffects while the
			// loop runs.
			for( int i=mEffects.Count-1;i>=0;i-- )
			{
				DestroyEffect( mEffects[i] , 0);
			}
		}
	}
}
