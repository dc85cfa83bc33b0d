/*
 * Loads an effect prefab asynchronously through RgAsset and picks both the asset path and, once
 * the load ends, the way to show it from the EffectType. It then drives the effect with coroutines
 * run by TaskManager. Scene effects are plain instances. Frame effects step a UISprite through
 * numbered sprite names. Reward effects show an icon that later flies to the home info panel. mGo
 * first holds the loaded prefab and is then replaced by the instance, which RemoveEffect and
 * FadeOutEffect destroy; EffectMgr creates these objects and calls Tick on those flagged
 * mNeedTick.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;


namespace com.rg.VeldeTor
{
	public class Effect
	{
		/// <summary>
		/// Seconds FrameAnimation waits before showing its first frame.
		/// </summary>
		float mDelay = 0;
		EffectType mType = EffectType.CrbEffect;

		GameObject mGo=null;

		Vector3 mInsPos = Vector3.zero;

		/// <summary>
		/// Highest frame number FrameAnimation plays; frames run from 1 to this count.
		/// </summary>
		int mFrameCount = 0;

		public UISprite sprite;

		/// <summary>
		/// Assigned only in CrbRun, to the task that flies the icon to the panel; isFinish reads
		/// it, so for every other effect type isFinish stays false.
		/// </summary>
		ITask mTask;

		string mName;

		public 	GameObject mParent;

		bool mIsLoop;

		/// <summary>
		/// The reward sprite's size as loaded, kept so Tick scales from the original size instead
		/// of compounding on each call.
		/// </summary>
		int mSilverSpriteWidth;
		int mSilverSpriteHeight;
		UISprite mSilverSprite;

		public ITask mFrameTask;

		public Renderer[] mRenders;

		public bool isClicked = false;

		public bool mNeedTick = false;

		/// <summary>
		/// Panel icon chosen by CrbRun and pulsed by Move on arrival; the default name case leaves
		/// it unchanged.
		/// </summary>
		RgSprite tTargetSprite;
		public bool mIsStopFrame=false;

		/// <summary>
		/// Starts true, turns false when CreateFrameAnimation starts a run, and turns true again
		/// when a non-looping run ends.
		/// </summary>
		public bool mFrameIsFinished = true;

		/// <summary>
		/// Fields are set before Init because the asset paths and the load callback read mName,
		/// mFrameCount, mIsLoop and mIsStopFrame; m_time is frames per second for frame animations.
		/// </summary>
		public Effect( Vector3 pos, EffectType type , string name , int frameCount = 0 , bool isLoop = false ,int m_time=15,float delay=0f,bool isStopFrame=false )
		{
			mFrameCount = frameCount;
			mName = name;
			mIsLoop = isLoop;
			mIsStopFrame = isStopFrame;
			Init(pos , type , m_time, delay);
		}


		public bool isFinish
		{
			get
			{
				if( mTask != null )
					return mTask.IsFinished;

				return false;
			}
		}

		public GameObject Go
		{
			get{
				return mGo;
			}
		}

		/// <summary>
		/// Includes mGo's own transform as well as its descendants, and needs mGo to be non-null.
		/// </summary>
		public Transform[] Tfs
		{
			get{
				return mGo.GetComponentsInChildren<Transform>();
			}
		}

		public void Init( Vector3 pos , EffectType type, int m_time , float delay)
		{
			mType = type;
			mInsPos = pos;
			mDelay = delay;

			// Only the resource path is chosen here; what happens to the loaded asset is decided
			// in LoadEffect's callback.
			switch( mType )
			{
			case EffectType.InputClickEffect:
				LoadEffect("internalParticle/Prefab/Scenes_Effect/" + mName);
				break;
			case EffectType.SceneEffect:
				LoadEffect("internalParticle/Prefab/Scenes_Effect/" + mName);
				break;
			case EffectType.BuildFrame:
				// GetInt returns 0 when the key is absent, so the internal path is used until a
				// non-zero value has been stored.
				if (PlayerPrefs.GetInt("FIRSTPLAY_KEY",0)==0)
				{
					LoadEffect ("internalUIAnimations/" + mName,m_time);
				}else{
					LoadEffect("externalUIAnimations/BuildEffect/" + mName,m_time);
				}
				break;
			case EffectType.BuildSceneEffect:
				LoadEffect("internalParticle/Prefab/Scenes_Effect/" + mName);
				break;
			case EffectType.FeiTan:
				LoadEffect("externalUIAnimations/" + mName);
				break;
			case EffectType.CrbEffect:
				// Only the exact name "exp," loads the exp prefab; any other name, such as
				// "gold,", uses the silver prefab, and the name's first comma part picks the
				// sprite shown.
				if(mName=="exp,"){
					LoadEffect("externalUIAnimations/exp");
				}else{
					LoadEffect("externalUIAnimations/silver");
				}				
				break;
			case EffectType.FrameEffect:
				LoadEffect("externalUIAnimations/" + mName,m_time);
				break;
			case EffectType.EyeFrame:
				LoadEffect("internalUIAnimations/EyeEffect/" + mName,m_time);
				break;
			default:
				break;
			}
		}

		public void LoadEffect( string _path ,  int m_time=15 )
		{
			// The End listener is registered before BeginLoad so it is already attached when
			// loading completes; m_time is captured by the closure for frame animations.
			RgAsset.Ref tRef = RgAsset.instance.GetRef( _path , typeof(GameObject) , string.Empty );
			tRef.RegisterListener( RgAsset.ListenerType.End,()=>
			                      {
				// Here mGo is the prefab asset itself; each Create method below replaces it with
				// an instance.
				mGo = tRef.GetAsset() as GameObject;

				switch( mType)
				{
				case EffectType.InputClickEffect:
				case EffectType.SceneEffect:
				case EffectType.BuildSceneEffect:
					CreateSceneEffect( mName );
					break;
				case EffectType.CrbEffect:
					CreateCrbEffect();
					break;
				case EffectType.FrameEffect:
				case EffectType.FeiTan:
				case EffectType.BuildFrame:
				case EffectType.EyeFrame:
					CreateFrameAnimation(mName,mFrameCount,m_time);
					break;
				default:
					break;
				}

				// Renderers are gathered after the Create call, so they belong to the instance
				// when one was made.
				if(mGo!=null)
				{
					mRenders = mGo.GetComponentsInChildren<Renderer>();
				}
			});
			tRef.BeginLoad();
		}

		public void CreateCrbEffect()
		{
			if( mGo != null )
			{
				// Parents a copy of the prefab under the built-buildings container; child 0 holds
				// the reward sprite that Tick resizes.
				mGo = NGUITools.AddChild(UMain.mr.newBoard.mHadBuildCont.go,mGo);
				mGo.transform.position = mInsPos;

				mSilverSprite = mGo.transform.GetChild(0).GetComponent<UISprite>();
				mSilverSpriteWidth = mSilverSprite.width;
				mSilverSpriteHeight = mSilverSprite.height;

				mSilverSprite.depth = 5000;
				// For "silver," the sprite name becomes "silver".
				mSilverSprite.spriteName = mName.Split(',')[0];

				TaskManager.inst.RunSimpleTask( CrbRun() );
			}
		}

		IEnumerator CrbRun()
		{
			// The reward stays in place for up to 3 seconds, or until isClicked is set, before
			// flying to the panel.
			float AnimeTime = 3;
			Vector3 targetpos=Vector3.zero;
			RgSprite tShowSprite=null;
			while ( AnimeTime > 0 && mGo != null && UMain.mr.uHomeInfo!=null)
			{
				AnimeTime -= Time.deltaTime;
				// Runs once, on the frame the timer goes negative or a click is seen; unknown
				// names fall back to the exp text position.
				if (AnimeTime < 0 || isClicked)
				{
					switch(mName){
					case "silver,":
						targetpos = UMain.mr.uHomeInfo.mGoldTxt.tf.position;
						tTargetSprite = UMain.mr.uHomeInfo.tGoldIcon;
						break;
					case "gold,":
						targetpos = UMain.mr.uHomeInfo.mGemTxt.tf.position;
						tTargetSprite = UMain.mr.uHomeInfo.tGemIcon;
						break;
					case "exp,":
						targetpos = UMain.mr.uHomeInfo.mExpTxt.tf.position;
						tTargetSprite = UMain.mr.uHomeInfo.tExpIcon;
						break;
					default:
						targetpos = UMain.mr.uHomeInfo.mExpTxt.tf.position;
						break;
					}

					// Destroy with zero delay only takes effect at the end of the frame, so mGo
					// can still be read below for the icon's start position.
					RemoveEffect( 0 );

					// The second comma part completes the atlas path: for "exp," it is empty,
					// which gives "externalNGUI/Atlas/Item/Item".
					tShowSprite = RgCreator.CreateSprite(UMain.mr.uHomeInfo.mHomeInfoCont,"externalNGUI/Atlas/Item/Item"+mName.Split(',')[1],mName.Split(',')[0],0,0,0,UIWidget.Pivot.Center);
					// Scale and position convert from scene camera to UI camera: world to screen
					// through the scene camera, then screen to world through the UI camera.
					tShowSprite.SetScale(Cam.instance.cameraUI.orthographicSize/Cam.instance.cameraScene.orthographicSize);
					tShowSprite.SetPos(Cam.instance.cameraUI.ScreenToWorldPoint(Cam.instance.cameraScene.WorldToScreenPoint(mGo.transform.GetChild(0).gameObject.transform.position)),true);

					mTask = TaskManager.inst.RunSimpleTask( Move( tShowSprite.go,targetpos ) );

					yield break;
				}

				yield return null;
			}

			// Reached when the timer lands exactly on zero, mGo is gone, or the home panel is
			// closed; the effect is removed without flying.
			RemoveEffect( 0 );
		}




		//加载Animation  帧动画
		public void CreateFrameAnimation( string name ,int count ,int m_time )
		{
			if( mGo != null )
			{
				mFrameIsFinished = false;

				// Instances the prefab under the root UI object; its own UISprite is the one
				// FrameAnimation renames.
				mGo = NGUITools.AddChild(UMain.mr.go, mGo);
				mGo.transform.position = mInsPos;


				sprite = mGo.GetComponent<UISprite>();

				mFrameTask = TaskManager.inst.RunSimpleTask( FrameAnimation(count,m_time) );
			}
		}

		//加载场景 粒子特效 和输入点击特效
		public void CreateSceneEffect( string name )
		{
			if( mGo != null)
			{
				mGo = MonoBehaviour.Instantiate( mGo , mInsPos , Quaternion.identity) as GameObject;

				// Click effects schedule their own removal after one second.
				if( mType == EffectType.InputClickEffect )
					RemoveEffect( 1 );
			}
		}

		IEnumerator FrameAnimation( int count , int m_time )
		{
			
			yield return new _Wait( mDelay );

			int index = 1;
			string temp = sprite.spriteName;
			// Frame names end in two digits, so the current name minus two characters is the
			// prefix: "fire01" gives "fire", then "fire01", "fire02" and so on.
			string prefix = temp.Substring( 0 , temp.Length - 2 );
			// With the default of 15, each frame waits about 0.067 seconds.
			float frameTime = 1f/m_time;
			while( true )
			{
				if( index > count )
				{
					if( mIsLoop )
					{
						// Resetting to 0 means the first frame shown after each loop is the "00"
						// sprite.
						index = 0;
					}else{

						if (!mIsStopFrame)
						{
							RemoveEffect( 0 );
							if (UMain.mr.newBoard!=null)
							{
								Dictionary<int, Build>.Enumerator tBuildEnum = UMain.mr.newBoard.mDicHadBuild.GetEnumerator();								
								while( tBuildEnum.MoveNext() )
								{
									
									// After removal, the first building whose id appears in mName
									// and whose isgirl is 1 gets its build effect.
									if (mName.Contains(tBuildEnum.Current.Value.mData.id.ToString()) && tBuildEnum.Current.Value.mData.isgirl==1)
									{
										tBuildEnum.Current.Value.CreateBuildEff();
										break;
									}
								}
							}
						}
						else
						{
							// Stop-frame runs end holding frame count-1; for example, count 12
							// leaves prefix + "11" shown.
							string endName1 = (count-1).ToString();
							if( count-1 < 10 )
								endName1="0"+((count-1).ToString());
						
							sprite.spriteName = prefix + endName1;
							yield return null;

						}
						mFrameIsFinished = true;

						yield break;
					}
				}

				string endName = index.ToString();
				// Pads to two digits: 5 becomes "05", while 100 stays "100".
				if( index < 10 )
					endName="0"+index.ToString();
				if(sprite==null)
				{
					yield break;
				}
				sprite.spriteName = prefix + endName;

				// In stop-frame mode, once index reaches count the frame shown is count-1 rather
				// than count.
				if (mIsStopFrame && index>=count)
				{
					string endName1 = (count-1).ToString();
					if( count-1 < 10 )
						endName1="0"+((count-1).ToString());
					
					sprite.spriteName = prefix + endName1;
				}

				index++;
				yield return new _Wait( frameTime );
			}
		}

		IEnumerator Move( GameObject go , Vector3 target )
		{
			// Each frame Lerp covers deltaTime*3 of the remaining gap, so the icon slows as it
			// nears the target and stops within 0.15 units.
			int speed = 3;
			float dis = 0;
			// The loop also ends without any update if the panel closes or the icon is destroyed.
			while( UMain.mr.uHomeInfo != null && go != null )
			{
				go.transform.position = Vector3.Lerp( go.transform.position , target , Time.deltaTime*speed );
				dis = Vector3.Distance( go.transform.position , target );
				if( dis <= 0.15f )
				{
					// Refreshes the panel value that matches the reward before destroying the
					// icon; "exp," also refreshes the bag.
					switch(mName){
					case "silver,":
						UMain.mr.uHomeInfo.UpdateGold();
						break;
					case "gold,":
						UMain.mr.uHomeInfo.UpdateGem();
						break;
					case "exp,":
						UMain.mr.uHomeInfo.UpdateExp();
						UMain.mr.uHomeInfo.UpdateBag();
						break;
					}

					MonoBehaviour.Destroy(go,0);	

					if (tTargetSprite!=null)
					{
						UtilUI.WinScaleEffect2(null,tTargetSprite);
					}
					yield break;
				}

				yield return null;
			}
		}


		#region Tick

		/// <summary>
		/// Expects mSilverSprite to have been set by CreateCrbEffect. The scale is orthographicSize
		/// / 1.21, so at a size of 2.42 a sprite 40 wide becomes 80.
		/// </summary>
		public void Tick()
		{
			if(Cam.instance.cameraScene!=null && mGo!=null)
			{
				float tScale=Cam.instance.cameraScene.orthographicSize/ 1.21f;

				mSilverSprite.width = (int)(mSilverSpriteWidth * tScale);
				mSilverSprite.height = (int)(mSilverSpriteHeight * tScale);

			}

		}

		#endregion

		#region RemoveEffect

		/// <summary>
		/// Destroys at once instead of at frame end; the flag is passed as Unity's
		/// allowDestroyingAssets argument.
		/// </summary>
		public void RemoveEffect( bool immediate )
		{
			if( mGo != null )
				MonoBehaviour.DestroyImmediate( mGo , immediate );
		}

		/// <summary>
		/// Destroy is deferred by time seconds and, even at 0, until the end of the current frame.
		/// </summary>
		public void RemoveEffect( float time = 0f )
		{
			if( mGo != null )
				MonoBehaviour.Destroy( mGo , time );
		}

		#endregion

		#region Fade out Particle Effect

		/// <summary>
		/// Moves the effect into a new child container of cont and fades that container's alpha to
		/// 0 over time seconds; when the tween finishes, a one-shot callback destroys the container
		/// with the effect inside it.
		/// </summary>
		public void FadeOutEffect( RgContainer cont , float time = 2)
		{
			if( mGo != null )
			{
				RgContainer effectCont = RgCreator.CreateContainer( cont , "effectCont");
				mGo.transform.parent = effectCont.tf;

				TweenColor tween = effectCont.SetTweenTowardAlpha(0,time,UITweener.Style.Once);

				EventDelegate.Add(tween.onFinished, delegate 
				                  {
					effectCont = UtilG.Destory(effectCont);
				},true);
			}
		}

		#endregion

	}
}
