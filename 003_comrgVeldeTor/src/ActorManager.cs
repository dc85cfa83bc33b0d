/*
 * Creates, looks up, ticks and destroys actors from one lazily created shared instance. Actors are
 * keyed by sameIndex * 100000 + config id, so one config id can have many actors, and the same
 * actor is also held in m_Actors for ticking. Non-enemy, non-event actors are also recorded in the
 * board's mNpcIds.
 */
using System;
using System.Collections.Generic;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class ActorManager
	{
		#region

		private static ActorManager mInstance = null;

		public static ActorManager inst
		{
			get
			{
				if (mInstance == null) mInstance = new ActorManager();
				return mInstance;
			}
			set { mInstance = value; }
		}

		public static ActorManager Init()
		{
			return inst;
		}
		#endregion
		public ActorConfig mDefaultConfig;
		public Dictionary<int, Actor> m_ActorsDic = new Dictionary<int, Actor>();

		public List<Actor> m_Actors = new List<Actor>();

		private ITask task;

		private List<Actor> m_BattleActors = new List<Actor>();

		#region Public Function

		/// <summary>
		/// Linear scans of the config tables. Each returns the first row with a matching id, or
		/// null.
		/// </summary>
		public CONFIG_NPC GetDataByID(int id)
		{
			for (int i = 0; i < TableMgr.inst.NpcArray.items.Count; i++)
			{
				if (TableMgr.inst.NpcArray.items[i].id == id)
				{
					return TableMgr.inst.NpcArray.items[i];
				}
			}
			return null;
		}

		public CONFIG_NPCSELLER GetNpcSellerByID(int id)
		{
			for (int i = 0; i < TableMgr.inst.NpcSellerArray.items.Count; i++)
			{
				if (TableMgr.inst.NpcSellerArray.items[i].id == id)
				{
					return TableMgr.inst.NpcSellerArray.items[i];
				}
			}
			return null;
		}


		/// <summary>
		/// Each entry is "bid,id,type,item". The first entry whose second field equals the actor's
		/// id fills mBid, mEvtType and mItemID. int.Parse throws on text that is not a number.
		/// </summary>
		public void CreatEvtActorInfo(Actor actor)
		{
			foreach (var s in UMain.mr.newBoard.mEvtNpcStr)
			{
				if (int.Parse( s.Split(',')[1]) == actor.m_id)
				{
					actor.mBid = int.Parse(s.Split(',')[0]);
					actor.mEvtType = int.Parse(s.Split(',')[2]);
					actor.mItemID = int.Parse(s.Split(',')[3]);
					break;
				}
			}
		}
		public Actor CreateActor(int id, BuildPathKvp roadPath, bool isEnemy = false, bool isEvt = false)
		{
			if (isEvt)
			{
				var npcSellerData = GetNpcSellerByID(id);
				var eSameIndex = 0;
				// GetSameActorCount is asked only when the base key (sameIndex 0) is already
				// taken. Dictionary.Add throws if the key is already present.
				if (m_ActorsDic.ContainsKey(id))
				{
					eSameIndex = GetSameActorCount(id);
				}
				var eA = new Actor(id, roadPath, eSameIndex, isEnemy, null, npcSellerData);
				int doctIndexEvt = eSameIndex * 100000 + id;
				m_ActorsDic.Add(doctIndexEvt, eA);
				
				m_Actors.Add(eA);
				return eA;
			}
			
			
			var npcData = GetDataByID(id);
			var sameIndex = 0;
			if (m_ActorsDic.ContainsKey(id))
			{
				sameIndex = GetSameActorCount(id);
			}
			var a = new Actor(id, roadPath, sameIndex, isEnemy, npcData);
			
			int doctIndex = sameIndex * 100000 + id;

			if (!isEnemy)
			{
				UMain.mr.newBoard.mNpcIds.Add(doctIndex);
			}
			m_ActorsDic.Add(doctIndex, a);
			m_Actors.Add(a);
			return a;
		}

		/// <summary>
		/// Counts existing actors with this id and returns the first count whose key is free.
		/// Example: with keys 5 and 100005, count 1 hits 100005, and count 2 gives free key 200005.
		/// </summary>
		public int GetSameActorCount(int id)
		{
			int sameIndex = 0;
			foreach (var kv in m_ActorsDic)
			{
				if (kv.Value.m_id == id)
				{
					sameIndex ++;
					int doctIndex =sameIndex * 100000 + id;
					if ( !m_ActorsDic.ContainsKey( doctIndex ) )
					{
						return sameIndex;
					}
				}
			}

			return sameIndex;
		}

		/// <summary>
		/// Takes the combined dictionary key, not the plain config id.
		/// </summary>
		public void DestoryActor(int id)
		{
			if (m_ActorsDic.ContainsKey(id))
			{
				m_ActorsDic[id].RemoveSelf();
				m_Actors.Remove(m_ActorsDic[id]);
				m_ActorsDic.Remove(id);
				
			
				UMain.mr.newBoard.mNpcIds.Remove(id);
			}
		}

		public void ClearActors()
		{
			// Keys are copied first and each actor is removed, then both collections are cleared.
			List<int> kys = new List<int>();
			
			foreach (var kv in m_ActorsDic)
			{
				kys.Add(kv.Key);
			}

			for (int i = 0; i < kys.Count; i++)
			{
				m_ActorsDic[kys[i]].RemoveSelf();
			}
			
			m_Actors.Clear();
			m_ActorsDic.Clear();
			
			if (UMain.mr.newBoard != null)
			{
				UMain.mr.newBoard.mNpcIds.Clear();
			}
			
		}
		#endregion

		#region tick

		public void Tick()
		{
			if (m_Actors != null && m_Actors.Count > 0)
			{
				for (int i = 0; i < m_Actors.Count; i++)
				{
					m_Actors[i].Tick();
				}
			}
			
			if (m_BattleActors != null && m_BattleActors.Count > 0)
			{
				for (int i = 0; i < m_BattleActors.Count; i++)
				{
					m_BattleActors[i].Tick();
				}
			}
		}

		#endregion
	}
}
