/*
 * Builds and drives one NPC on the board grid: the constructor copies the route, picks a starting
 * cell by actor type, and registers the actor in the board's lists before calling Init. Init runs
 * AddNpc, which creates the container, the overlays for the type, the animated model and the click
 * area, and then creates the AI and animation controllers. Visibility goes through SetAlpha and
 * draw order through SetRendererQueue. Both act on the model sprite and every overlay together.
 * Enemy actors also hold a square of grid cells in the board's mEnemyNpcs, rebuilt by EnemyGrid,
 * and ActorManager calls Tick each frame and RemoveSelf on teardown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class Actor
	{
		private const int MAX_ENEMY_WIDTH = 7;
		private AnimController m_animController;
		private AIController m_AIController;

		public Effect m_Model;

		private UISprite m_AllSprite;

		public ActorType mNpcType = ActorType.Self;

		/// <summary>
		/// Plain config id; several actors can share it, so m_dicID is the unique key.
		/// </summary>
		public int m_id; //id

		public int m_sameIndex;//相同id的次数
		/// <summary>
		/// Unique key: m_sameIndex * 100000 + m_id. It matches the key ActorManager uses in
		/// m_ActorsDic.
		/// </summary>
		public int m_dicID;

		public int mClickTime = -1;

		public CONFIG_NPC mNpcData;

		public CONFIG_NPCSELLER mEvtNpcData;

		public ActorMoveType mNpcMove;

		public ActorStatus mActorStatus;

		public RgContainer mNpcCont;

		public Vector2 mNowGrid = Vector2.zero;
		public Vector2 mFirstGrid = Vector2.zero;

		public RgSprite mNpcClick;

		/// <summary>
		/// Side length of the enemy's square of grid cells. It stays 0 until ClickEnemyNpc grows
		/// it.
		/// </summary>
		public int mMaskWidth = 0;

		public BuildPathKvp mBuildPathKvp;

		public bool mIsEnmmy;

		/// <summary>
		/// Last alpha passed to SetAlpha, and the starting alpha for overlays and the model. At 0
		/// the actor starts hidden.
		/// </summary>
		public float mSetAlphaValue = 0;

		public Actor mCurEnemy;

		private ITask mTask;

		public Vector2 mOffset;

		private RgTexture mEvtTop;
		private RgSprite tIcon;

		private RgTexture mTaskTop;

		private RgTexture mEnemyTopBg;
		private RgTexture mEnemyTop;

		public int mBid;
		public int mEvtType;
		public int mItemID;
		public bool forLesson;

		/// <summary>
		/// Own copy of the route cells. The last entry is the default first and current cell.
		/// </summary>
		public List<Vector2> mRoadPath = new List<Vector2>();

		public int mBuildPathBid = -1;

		public int mHp = 5;
		
		public List<Actor> mCurFightSelfs = new List<Actor>();

		public float mEneyWaitTime = 5;

		#region
		public Actor(int id, BuildPathKvp path, int sameIndex, bool isEnmey = false, CONFIG_NPC npcData = null, CONFIG_NPCSELLER npcSellerData = null )
		{
			m_id = id;
			m_sameIndex = sameIndex;
			// Example: id 30001 with sameIndex 2 gives 230001.
			m_dicID = m_sameIndex * 100000 + m_id;

			if (npcData != null)
			{
				mNpcData = npcData;
				string[] offset = mNpcData.offset.Split(',');
				mOffset = Vector2.zero;
				mNpcType = (ActorType) mNpcData.camp;
			}
			if (npcSellerData != null)
			{
				// Must run before Init so that mBid, mEvtType and mItemID are filled when AddNpc
				// picks the event icon.
				ActorManager.inst.CreatEvtActorInfo(this);
				mEvtNpcData = npcSellerData;
				string[] offset = mEvtNpcData.offset.Split(',');
				mOffset = Vector2.zero;
				mNpcType = ActorType.evt;
			}
            
			mBuildPathKvp = path;
			mBuildPathBid = path != null ? path.mId : -1;
			if (path != null && path.mPath != null)
			{
				for (int i = 0; i < path.mPath.Count; i++)
				{
					mRoadPath.Add(path.mPath[i]);
				}

				// Start on the last cell of the route. Enemy, Task and evt actors may move this to
				// a random cell below.
				mFirstGrid = mRoadPath[mRoadPath.Count-1];
				mNowGrid = mRoadPath[mRoadPath.Count-1];
				
			
				if (isEnmey)
				{
					mIsEnmmy = true;
					
					// The int overload of Random.Range excludes the max, so this picks an index
					// from 1 to Count-2 and never uses either end of the route.
					int nowIndex = UnityEngine.Random.Range (1, mRoadPath.Count - 1);
					mNowGrid = mRoadPath[nowIndex];
					UMain.mr.newBoard.mNetEnemyNpcs.Add(this);
				}

				if (mNpcType == ActorType.Pet)
					mNpcMove = ActorMoveType.Once;
				else
					mNpcMove = ActorMoveType.Loop;

				if (mNpcType == ActorType.Task)
				{
					mActorStatus = ActorStatus.Walk;
					int nowIndex = UnityEngine.Random.Range (1, mRoadPath.Count - 1);
					mNowGrid = mRoadPath[nowIndex];
					mFirstGrid = mRoadPath[nowIndex];
					UMain.mr.newBoard.mTaskNpcs.Add(m_dicID);
				} else if (mNpcType == ActorType.evt)
				{
					// When the first comma field of the guide string is "9", event actors keep the
					// end cell, and AddNpc puts them at StaticNpcPos instead.
					if (Dt.inst.mguide.Split(',')[0] != "9")
					{
						mActorStatus = ActorStatus.Walk;
						int nowIndex = UnityEngine.Random.Range(1, mRoadPath.Count - 1);
						mNowGrid = mRoadPath[nowIndex];
						mFirstGrid = mRoadPath[nowIndex];
					}
				
					UMain.mr.newBoard.mEvtNpcs.Add(m_dicID);
				}
				else
				{
					mActorStatus = ActorStatus.Walk;
				}
			}

			// Runs even when path is null, and then the actor stays at grid (0,0).
			Init();
		}
		#endregion
		#region 行为
		/// <summary>
		/// Negating the x scale mirrors the container. Afterwards rot true leaves x positive and
		/// rot false leaves it negative. A call that is already in that state changes nothing.
		/// </summary>
		public void SetRotate(bool rot)
		{
			Vector3 nScale = mNpcCont.tf.localScale;
			if ((rot && nScale.x > 0) || (!rot && nScale.x < 0))
			{
				return;
			}
			mNpcCont.tf.localScale = new Vector3(-nScale.x, nScale.y, nScale.z);
		}

		public AnimController AnimController
		{
			get { return m_animController; }
		}

		public AIController AIController
		{
			get { return m_AIController; }
		}

		public ITask AlphaTask
		{
			get { return mTask; }
		}

		#endregion
		
		#region 状态

		/// <summary>
		/// AddNpc must run before the controllers are built, because it creates the container and
		/// model that they act on.
		/// </summary>
		public void Init()
		{
			AddNpc();
			m_AIController = new AIController(this);
			m_animController = new AnimController(this);
			if (mNpcData != null)
			{
				// SetAlpha(0) is a no-op here, because mSetAlphaValue already starts at 0 and the
				// model was created at that alpha. These three ids fade in to full alpha.
				if (mNpcData.id != 30003 && mNpcData.id != 30004 && mNpcData.id != 80002)
				{
					SetAlpha(0);
				}
				else
				{
					SetAlpha(1);
				}
			}

			if (Dt.inst.mguide.Split(',')[0] == "9" && mNpcType == ActorType.evt)
			{
				SetAlpha(1);
			}

			if (mNpcType == ActorType.Enemy)
			{
				EnemyGrid();
			}
		}

		/// <summary>
		/// Skips repeat values, so calling it every frame with the same alpha starts no new tweens.
		/// The model fades over one second, while the overlays switch at once.
		/// </summary>
		public void SetAlpha(float a)
		{
			if (mSetAlphaValue == a || m_AllSprite == null || m_AllSprite.gameObject == null)
			{
				return;
			}
			
			mSetAlphaValue = a;
			
		
			TweenAlpha.Begin(m_AllSprite.gameObject, 1, a);

			if (mEvtTop != null)
			{
				mEvtTop.SetAlpha(a);
			}

			if (mTaskTop != null)
			{
				mTaskTop.SetAlpha(a);
			}

			if (mEnemyTopBg != null)
			{
				mEnemyTopBg.SetAlpha(a);
			}

			if (mEnemyTop != null)
			{
				mEnemyTop.SetAlpha(a);
			}

			// While asking a friend, the click sprite is left as it is.
			if (UMain.mr.uHomeInfo != null && UMain.mr.uHomeInfo.IsAskFriend)
				return;
			
			if (mNpcClick != null)
			{
				// When the actor is fully shown, the click area stays at 0.01 alpha, so it is
				// almost invisible while still having a widget.
				if (a == 1)
				{
					mNpcClick.SetAlpha(0.01f);
				}
				else
				{
					mNpcClick.SetAlpha(a);
				}
			}
		}

		/// <summary>
		/// Depth is base + x + y, so cells further along either axis draw on top. Example: base
		/// 1000 at (3,4) gives 1007. Two cells next to the main building get +2; which two depends
		/// on its orientation f.
		/// </summary>
		public void SetRendererQueue(float x, float y)
		{
			if (UMain.mr.newBoard.mMainBuild.f == 1)
			{
				if ((x == UMain.mr.newBoard.mMainBuild.mIndexX || x == UMain.mr.newBoard.mMainBuild.mIndexX + 1) &&
				    (y == UMain.mr.newBoard.mMainBuild.mIndexY + 5))
				{
					m_AllSprite.depth = (int)(UMain.mr.newBoard.mBuildBaseDepth + x + y + 2);
				}
				else
				{
					m_AllSprite.depth = (int)(UMain.mr.newBoard.mBuildBaseDepth + x + y);
				}
			}
			else
			{
				if ((y == UMain.mr.newBoard.mMainBuild.mIndexY || y == UMain.mr.newBoard.mMainBuild.mIndexY + 1) &&
				    (x == UMain.mr.newBoard.mMainBuild.mIndexX + 5))
				{
					m_AllSprite.depth = (int)(UMain.mr.newBoard.mBuildBaseDepth + x + y + 2);
				}
				else
				{
					m_AllSprite.depth = (int)(UMain.mr.newBoard.mBuildBaseDepth + x + y);
				}
			}

			
			if (mEvtTop != null)
			{
				mEvtTop.uiTexture.depth = m_AllSprite.depth;
			}
			
			if (tIcon != null)
			{
				// The event icon draws one step above the background, which keeps it visible at
				// equal depth.
				tIcon.Depth = m_AllSprite.depth+1;
			}

			if (mTaskTop != null)
			{
				mTaskTop.uiTexture.depth = m_AllSprite.depth;
			}

			if (mEnemyTopBg != null)
			{
				mEnemyTopBg.uiTexture.depth = m_AllSprite.depth;
			}

			if (mEnemyTop != null)
			{
				mEnemyTop.uiTexture.depth = m_AllSprite.depth;
			}
		}

		IEnumerator ChangeAlpha(float a)
		{
			while (true)
			{
				float nA = 0;
				m_AllSprite.alpha = a;
				if (Mathf.Abs(nA - a) <= 0.01f)
				{
					yield break;
				}
				yield return null;
			}
		}

		/// <summary>
		/// Does nothing if the board has no build container, and then mNpcCont stays null.
		/// </summary>
		public void AddNpc()
		{
			if (UMain.mr.newBoard.mHadBuildCont == null)
				return;
			Vector2 worldOffset;
			if (Dt.inst.mguide.Split(',')[0] != "9")
			{
				worldOffset = UMain.mr.newBoard.mDicGridsOffset[ mNowGrid ].transform.localPosition;
			}
			else
			{
				worldOffset = UMain.mr.newBoard.StaticNpcPos();
			}
			// The +30 offsets move the container away from the cell's origin.
			mNpcCont = UMain.mr.newBoard.mHadBuildCont.CreateContainer ("m_NpcCont", worldOffset.x + 30, worldOffset.y + 30, 0, 0);
			if (mNpcType == ActorType.Task)
			{
				mTaskTop = mNpcCont.CreateTexture("externalNGUI/Textures/taskNpcTop", "taskNpcTop", 0, 80, 2500);
				mTaskTop.SetAlpha(mSetAlphaValue);
			}
			else if (mNpcType == ActorType.evt)
			{
				mEvtTop = mNpcCont.CreateTexture("externalNGUI/Textures/actor_bg", "actor_bg", 0, 100, 2500);
				mEvtTop.SetScale(0.8f);
				
				// mEvtType picks the icon: type 1 shows the item's own icon from the item table,
				// and types 2 to 5 use fixed sprites.
				if (mEvtType == 1)
				{
					var item = TableMgr.inst.GetItemData(mItemID);
					tIcon = mEvtTop.tf.CreateSprite("externalNGUI/Atlas/Item/Item" + item.iconteam, item.icon, 0, 5, mEvtTop.Depth + 1);
					tIcon.SetScale(0.5f);
					
				} else if (mEvtType == 2)
				{
					tIcon = mEvtTop.tf.CreateSprite("internalNGUI/Atlas/Base3/Base3", "npc_sell", 0, 5, mEvtTop.Depth + 1);
					tIcon.SetScale(0.5f);
				} else if (mEvtType == 3)
				{
					tIcon = mEvtTop.tf.CreateSprite("internalNGUI/Atlas/Base3/Base3", "order_need", 0, 5, mEvtTop.Depth + 1);
					tIcon.SetScale(0.5f);
				} else if (mEvtType == 4)
				{
					tIcon = mEvtTop.tf.CreateSprite("internalNGUI/Atlas/Base3/Base3", "npc_order", 0, 5, mEvtTop.Depth + 1);
					tIcon.SetScale(0.5f);
				} else if (mEvtType == 5)
				{
					tIcon = mEvtTop.tf.CreateSprite("internalNGUI/Atlas/Base3/Base3", "npc_fund", 0, 5, mEvtTop.Depth + 1);
					tIcon.SetScale(0.5f);
				}
				mEvtTop.SetAlpha(mSetAlphaValue);
			}
			else if (mNpcType == ActorType.Enemy)
			{
				mEnemyTopBg = mNpcCont.CreateTexture("externalNGUI/Textures/npcTopBg", "npcTopBg", 0, 80, 2500);
				
				mEnemyTop = mEnemyTopBg.tf.CreateTexture("externalNGUI/Textures/enemyTop", "enemyTop", 0, 0, 2500);

				mEnemyTop.SetAlpha(mSetAlphaValue);
			}
			
			
			if (mNpcData != null)
			{
				// Config animgroup and frame are comma lists: index 0 is the idle animation and
				// index 1 the walk animation.
				if (mActorStatus == ActorStatus.Idle)
				{

					AddNpcModel(mNpcData.animgroup.Split(',')[0],
						UtilG.ConvertToInt32(mNpcData.frame.Split(',')[0]));
				}

				if (mActorStatus == ActorStatus.Walk)
				{
					AddNpcModel(mNpcData.animgroup.Split(',')[1],
						UtilG.ConvertToInt32(mNpcData.frame.Split(',')[1]));
				}
			}

			if (mEvtNpcData != null)
			{
				if (mActorStatus == ActorStatus.Idle)
				{
					AddNpcModel(mEvtNpcData.animgroup.Split(',')[0],
						UtilG.ConvertToInt32(mEvtNpcData.frame.Split(',')[0]));
				}

				if (mActorStatus == ActorStatus.Walk)
				{
					AddNpcModel(mEvtNpcData.animgroup.Split(',')[1],
						UtilG.ConvertToInt32(mEvtNpcData.frame.Split(',')[1]));
				}
			}

			if (UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend)
			{
				// A 100x170 hit area. Only event and task actors get a click handler.
				mNpcClick = mNpcCont.CreateSprite("internalNGUI/Atlas/Base/Base", "bg_white", 0, 50, 2500);
				mNpcClick.SetWH(100, 170);
				mNpcClick.SetColor(Color.white);
				mNpcClick.SetAlpha(0.01f);

				if (mNpcType == ActorType.evt || mNpcType == ActorType.Task)
				{
					mNpcClick.GetEventLis().onClick += (_go) => { ClickNpc(); };
				}
			}
		}

		/// <summary>
		/// Replaces the m_Model reference and the sprite used by SetAlpha. The new model starts at
		/// the current alpha and takes its depth from the current cell.
		/// </summary>
		public void AddNpcModel(string tEffName, int tFrame)
		{
			m_Model = new Effect(Vector3.zero, EffectType.FrameEffect, tEffName, tFrame, true, 25, 0, false);
			m_Model.Go.transform.parent = mNpcCont.tf;
			m_Model.Go.transform.localPosition = new Vector3(0,10,0);
			m_Model.Go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			m_AllSprite = m_Model.sprite;
			m_AllSprite.alpha = mSetAlphaValue;
			SetRendererQueue(mNowGrid.x, mNowGrid.y);
		}

		#endregion
		
		/// <summary>
		/// Ignored while a maze is running or while asking a friend. Otherwise it acts by actor
		/// type: task actors start their talk group, enemies enter WaitFight, and event actors send
		/// a server request keyed by mBid.
		/// </summary>
		public void ClickNpc()
		{
			if (MazeMgr.inst.mIsMazeStart)
			{
				return;
			}

			if (UMain.mr.uHomeInfo.IsAskFriend)
				return;
			
			if (mNpcType == ActorType.Task)
			{
				TalkMgr.inst.AddTalkGroups(mNpcData.talkid, m_id, false);
				return;
			}

			if (mNpcType == ActorType.Self)
			{
				Debug.Log("己方Npc----------------------");
				return;
			}

			if (mNpcType == ActorType.Enemy)
			{
				Debug.Log("敌方方Npc----------------------");
				ClickEnemyNpc();
				return;
			}

			if (mNpcType == ActorType.Pet)
			{
				Debug.Log("宠物----------------------");
				return;
			}

			if (mNpcType == ActorType.evt)
			{
				Debug.Log("事件----------------------");
				switch (mEvtType)
				{
					case 1:
						RgNetwork.SendHttp(UMain.mr, "npcbuy", "&a=" + mBid, 0);
						break;
					case 2:
						RgNetwork.SendHttp(UMain.mr, "npcsell", "&a=" + mBid, 0);
						break;
					case 3:
						RgNetwork.SendHttp(UMain.mr, "npcneed", "&a=" + mBid, 0);
						break;
					case 4:
						RgNetwork.SendHttp(UMain.mr, "npcorder", "&a=" + mBid, 0);
						break;
					case 5:
						RgNetwork.SendHttp(UMain.mr, "npcfund", "&a=" + mBid, 0);
						break;
				}
				return;
			}
		}

		/// <summary>
		/// Puts the enemy into WaitFight with a 5 wait, moves it to the cell offset by (-30,-60),
		/// and widens the mask.
		/// </summary>
		void ClickEnemyNpc()
		{
			mActorStatus = ActorStatus.WaitFight;
			mEneyWaitTime = 5;
			// Clamp, then +2. From 0: 1 becomes 3, 3 becomes 5, 5 becomes 7, and 7 is cut back to
			// 5 and becomes 7 again.
			if (mMaskWidth >= MAX_ENEMY_WIDTH)
			{
				mMaskWidth = MAX_ENEMY_WIDTH - 2;
			}

			if (mMaskWidth == 0)
			{
				mMaskWidth = 1;
			}

			var worldOffset = UMain.mr.newBoard.mDicGridsOffset[mNowGrid].transform.localPosition;
			mNpcCont.SetTweenTowardPos(worldOffset.x-30, worldOffset.y-60, 1, UITweener.Style.Once, UITweener.Method.EaseOut);

			mMaskWidth += 2;
			
			Vector2 gridPos = UMain.mr.newBoard.mDicGridsOffset[mNowGrid].transform.position;
			var ef = EffectMgr.inst.AddEffect(gridPos, EffectType.SceneEffect,
				"WaveEffect_" + mMaskWidth + "X" + mMaskWidth, 0);
			EffectMgr.inst.DestroyEffect(ef, 1);
			
			EnemyGrid();


		}

		/// <summary>
		/// Collects every cell in the square of side 2*(mMaskWidth/2)+1 around the current cell,
		/// without the centre. Width 3 gives the 8 neighbours. Width 0 gives an empty list.
		/// </summary>
		public void EnemyGrid()
		{
			List<Vector2> enemyGrids = new List<Vector2>();
			for (int i = (int) mNowGrid.x - mMaskWidth / 2 ; i <= (int) mNowGrid.x + mMaskWidth / 2; i++)
			{
				// Vector2 is a struct, so each Add stores a copy and reusing eGrid is fine.
				Vector2 eGrid = new Vector2();
				eGrid.x = i;
				for (int j = (int) mNowGrid.y - mMaskWidth / 2 ; j <= (int) mNowGrid.y + mMaskWidth / 2; j++)
				{
					eGrid.y = j;
					if (eGrid == mNowGrid)
					{
						continue;
					}
					enemyGrids.Add(eGrid);
				}
			}

			// The list for this actor replaces any earlier one, so the entry always reflects the
			// latest width.
			if (UMain.mr.newBoard.mEnemyNpcs.ContainsKey(this))
			{
				UMain.mr.newBoard.mEnemyNpcs[this] = enemyGrids;
			}
			else
			{
				UMain.mr.newBoard.mEnemyNpcs.Add(this, enemyGrids);
			}
		}

		#region
		/// <summary>
		/// Takes the actor out of the board's enemy list, stops its alpha task, destroys the
		/// container and disposes the AI. It leaves ActorManager's own collections alone.
		/// </summary>
		public void RemoveSelf()
		{
			if (mIsEnmmy && UMain.mr.newBoard != null)
			{
				UMain.mr.newBoard.mNetEnemyNpcs.Remove(this);
			}

			if (mTask != null)
			{
				TaskManager.inst.StopTask(mTask);
				mTask = null;
			}
			mNpcCont = mNpcCont.Destory();
			m_AIController.Dispose();
			m_animController = null;
		}
		#endregion

		#region
		public void Tick()
		{
			if (m_AIController != null)
			{
				m_AIController.Tick();
			}
		}
		#endregion
	}
}
