/*
 * Lazily created singleton that drives time-of-day scene effects and background music. Init reads
 * TimeEffectConfig from the VeldeTor instance's GameObject and picks the entry whose hour range
 * covers the current clock hour between 6 and 18, or the last entry at night. It then spawns that
 * entry's effects and starts a task that ticks two countdowns about once a second. When the entry
 * countdown reaches zero, the task advances to the next entry, respawns its effects and recomputes
 * the countdown from the clock. The hourly countdown only refreshes the light sprite, and a
 * separate task cycles through the music tracks.
 */
using com.rg.VeldeTor;
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
    #region 天气系统
    public class WeatherEffect
    {
        public static WeatherEffect mInstance;
        public static WeatherEffect inst {
            get {
                if (mInstance == null)
                    mInstance = new WeatherEffect();
                return mInstance;
            }
            set {
                mInstance = value;
            }
        }
        public EffectMgr mEffectMgr = new EffectMgr();
        public List<Effect> mEffects = new List<Effect>();
        public TimeEffectConfig mTimeEffectConfig;
        public int nowHour = 0;
        public int nowMin = 0;
        public int nowSec = 0;
        /// <summary>
        /// Index in mTimeEffects of the entry whose effects are currently spawned.
        /// </summary>
        public int nowTimeEffect=0;
        private ITask mTask;
        /// <summary>
        /// Seconds until the next entry switch; countDownSecond2 counts seconds until the next full
        /// hour.
        /// </summary>
        public int countDownSecond = 0;
        public int countDownSecond2 = 0;
        public void Init()
        {
            ClearEffect();
            mTimeEffectConfig = VeldeTor.instance.gameObject.GetComponent<TimeEffectConfig>();
            nowHour = System.DateTime.Now.Hour;
            nowMin= System.DateTime.Now.Minute;
            nowSec= System.DateTime.Now.Second;
            // At 14:20:15 this gives 3600 - 1200 - 15 = 2385 seconds until 15:00.
            countDownSecond2 = 3600 - nowMin * 60 - nowSec;

            if (nowHour>=6&& nowHour < 18) {  
                for (int i = 0; i < mTimeEffectConfig.mTimeEffects.Count; i++)
                {
                    // Entries are expected in ascending mTime order; entry i covers hours from its
                    // mTime up to the next entry's. With entries at 6, 12 and 18 and the hour 14,
                    // i is 1 and the countdown runs to 18. The last entry is never chosen here.
                    if (mTimeEffectConfig.mTimeEffects.Count > i + 1 && mTimeEffectConfig.mTimeEffects[i].mTime <= nowHour && nowHour < mTimeEffectConfig.mTimeEffects[i + 1].mTime)
                    {
                        nowTimeEffect = i;
                        // At 14:20 with the next entry at 18, this is 4 * 3600 - 1200 = 13200
                        // seconds; the current seconds are not subtracted.
                        countDownSecond = GetSecondByH(nowHour, nowMin, mTimeEffectConfig.mTimeEffects[i + 1].mTime);
                        for (int j = 0; j < mTimeEffectConfig.mTimeEffects[i].mEffectData.Count; j++)
                        {
                            if (mTimeEffectConfig.mTimeEffects[i].mEffectData[j].mSpawnType == EffectSpawnType.Regular)
                            {
                                TimeEffectData data = mTimeEffectConfig.mTimeEffects[i].mEffectData[j];
                                mEffects.Add(mEffectMgr.AddEffect(data.mSpawnPoint, EffectType.SceneEffect, data.mEffectPrefab));
                            }
                            else
                            {
                                // Entries with a non-Regular spawn type are only logged, and no
                                // effect is spawned for them.
                                Debug.Log("场景特效随机位置");
                            }
                        }
                    }
                }
            }
            else {
                // At 22:30 with the first entry at 6, the hour wraps to 30, so the countdown is 8
                // * 3600 - 1800 = 27000 seconds.
                countDownSecond = GetSecondByH(nowHour, nowMin, mTimeEffectConfig.mTimeEffects[0].mTime);
                nowTimeEffect = mTimeEffectConfig.mTimeEffects.Count - 1;
                TimeEffect effect = mTimeEffectConfig.mTimeEffects[(mTimeEffectConfig.mTimeEffects.Count - 1)];
                for (int j = 0; j < effect.mEffectData.Count; j++)
                {
                    mEffects.Add(mEffectMgr.AddEffect(effect.mEffectData[j].mSpawnPoint, EffectType.SceneEffect, effect.mEffectData[j].mEffectPrefab));
                }
            }
            
            // The countdown task is started only once, even when Init runs again.
            if (mTask == null)
            {
                mTask = TaskManager.inst.RunSimpleTask(DoRun());
            }
            ChangeLight();

            StartSoundTask();
        }
        /// <summary>
        /// Maps hours 6 to 18 linearly onto 0 to 1 before evaluating the curve; for example, 12
        /// gives 0.5, hours before 6 give 0 and hours after 18 give 1.
        /// </summary>
        public float GetCurveValue(AnimationCurve curve, int h)
        {
            float mTimes = 0;
            if (h < 6)
            {
                mTimes = 0;
            }
            else if (h > 18)
            {
                mTimes = 1;
            }
            else
            {
                mTimes = (h - 6) / 12f;
            }
            return curve.Evaluate(mTimes);
        }
        public int GetSecondByH(int h, int m, int nextH)
        {
            // A target hour that is not later than the current hour is taken as the next day, so
            // the same hour gives a 24-hour countdown.
            if (nextH <= h) {
                nextH += 24;
            }

            int num1 = nextH - h;
            int num2 = num1*3600-m*60;

            return num2;
        }

        public void ChangeWeather()
        {
            ClearEffect();
            // Advances to the next entry, wrapping from the last entry back to the first.
            nowTimeEffect = (nowTimeEffect + 1) % mTimeEffectConfig.mTimeEffects.Count;
            for (int j = 0; j < mTimeEffectConfig.mTimeEffects[nowTimeEffect].mEffectData.Count; j++)
            {
                    TimeEffectData data = mTimeEffectConfig.mTimeEffects[nowTimeEffect].mEffectData[j];
                mEffects.Add(mEffectMgr.AddEffect(data.mSpawnPoint, EffectType.SceneEffect, data.mEffectPrefab));
            }
        }

        private System.Collections.IEnumerator DoRun()
        {
            while (true)
            {
                // Both countdowns drop by one each pass and are compared with zero exactly; only
                // one branch runs per pass.
                countDownSecond--;
                countDownSecond2--;
                if (countDownSecond == 0)
                {
                    // ChangeLight re-reads the clock into nowHour and nowMin, so the new countdown
                    // is computed from the current time.
                    ChangeLight();
                    ChangeWeather();
                    List<TimeEffect> temp = mTimeEffectConfig.mTimeEffects;
                    if (nowHour >= 6 && nowHour < 18 && nowTimeEffect< mTimeEffectConfig.mTimeEffects.Count-1)
                    {
                        countDownSecond = GetSecondByH(nowHour, nowMin, mTimeEffectConfig.mTimeEffects[nowTimeEffect+1].mTime);
                    }
                    else {
                        countDownSecond = GetSecondByH(nowHour, nowMin, mTimeEffectConfig.mTimeEffects[0].mTime);
                    }
                }
                else if (countDownSecond2 == 0)
                {
                    ChangeLight();
                    countDownSecond2 = 3600;
                }
                float tTempTime = 1.0f;
                // Waits a little over one second of scaled time, then yields one more frame, so
                // the countdowns slow down when the time scale is reduced.
                while (tTempTime >= 0)
                {
                    tTempTime -= Time.deltaTime;
                    yield return null;
                }
                yield return null;
            }
        }
        public void ChangeLight()
        {
            // The light sprite is created once on the board and reused afterwards.
            if (UMain.mr.newBoard.light == null)
            {
                UMain.mr.newBoard.light = RgCreator.CreateSprite(UMain.mr.newBoard, "internalNGUI/Atlas/Base/Base", "bg19", 0, 0, 10000,UIWidget.Pivot.Center);
            }
            nowHour = System.DateTime.Now.Hour;
            nowMin = System.DateTime.Now.Minute;
            float tempAlpha = GetCurveValue(mTimeEffectConfig.mTimeCurve, nowHour); 
            UMain.mr.newBoard.light.SetColor(255u);
            UMain.mr.newBoard.light.SetStyle(UIBasicSprite.Type.Sliced);
            UMain.mr.newBoard.light.SetWH(5000,5000);
            UMain.mr.newBoard.light.SetAlpha(0f);
        }
        #region 背景音乐
        public void StartSoundTask()
        {
            // Stops any running music task first, so that only one music loop plays at a time.
            StopSoundTask();
            mSoundTask = TaskManager.inst.RunSimpleTask(LoopMainSound());
        }
        public void StopSoundTask()
        {
            if (mSoundTask != null)
            {
                TaskManager.inst.StopTask(mSoundTask);
                mSoundTask = null;
            }
        }
        public ITask mSoundTask;
        private System.Collections.IEnumerator LoopMainSound()
        {
            string[] arrMusicName = { "bgm_map_ground_01", "bgm_novel_middletempo", "bgm_map_ground_02", "bgm_novel_hightempo" };
            while (true)
            {
                string tMusicName = arrMusicName[0];
                // Each step waits for the fade-and-play task to finish, then waits a fixed time
                // before the next track; after the fourth track the cycle starts again.
                yield return new _WaitTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/" + tMusicName));
                yield return new _Wait(34f);
                tMusicName = arrMusicName[1];
                yield return new _WaitTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/" + tMusicName));
                yield return new _Wait(87f);
                tMusicName = arrMusicName[2];
                yield return new _WaitTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/" + tMusicName));
                yield return new _Wait(42f);
                tMusicName = arrMusicName[3];
                yield return new _WaitTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/" + tMusicName));
                yield return new _Wait(41f);
            }
        }
        #endregion
        public void ClearEffect()
        {
            // Null entries are skipped, and the list is emptied afterwards so that the next spawn
            // starts from an empty list.
            for (int i = 0; i < mEffects.Count; i++)
            {
                if (mEffects[i] != null)
                {
                    EffectMgr.inst.DestroyEffect(mEffects[i]);
                }
            }
            mEffects.Clear();
        }
    }
    #endregion
}
