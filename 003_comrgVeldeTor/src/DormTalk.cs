/*
 * Shows one spoken line in the dormitory window with a typewriter effect while changing the
 * actor's face as the text advances. The constructor builds a speech bubble and label, picks a
 * random talk entry for the current clothes, plays its voice, and parses its feel thresholds into
 * mFleesDic. It then hands the DoRun coroutine to the dormitory window as mRun. Each step of DoRun
 * shows one more character, and the share of the text shown picks a face through GetFaceByPercent
 * and ChangeFaceByPercent. When the text ends, the dormitory's eye task starts again.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Linq;
using UnityEngine;

namespace com.rg.VeldeTor {
    //说话
    public class DormTalk {
        public string[] strTalk;
        public string[] strFeel;
        public char[] mMessageArray;
        /// <summary>
        /// Maps a percent threshold (0–100) to a feel id. Keys come from the second field of each
        /// feel pair and values from the first.
        /// </summary>
        public Dictionary<int, int> mFleesDic = new Dictionary<int,int>();
        public int mIndex;
        public string mStr = string.Empty;
        /// <summary>
        /// Starts at -1, so the first matching threshold always triggers a face change.
        /// </summary>
        public int mCurFeelID = -1;
        public RgSprite mTalkMsgBg;
        public RgLabel mTalkMessage;

        public DormTalk() {
            UTalkWin();
        }

        public void RemoveSelf() {
            mTalkMsgBg = UtilG.Destory(mTalkMsgBg);
        }

        private void UTalkWin() {
            Debug.Log("开始谈话=================================");

            mFleesDic.Clear();
            if (mTalkMsgBg != null) {
                mTalkMsgBg = UtilG.Destory(mTalkMsgBg);
            }
            // Any old bubble and label are destroyed before new ones are made, so building again
            // leaves one bubble at a time.
            mTalkMsgBg = RgCreator.CreateSprite(UMain.mr.uWinDormitory.mRoomBtnCont, "internalNGUI/Atlas/Base/Base", "dorm_13", -40, -214, 3, UIWidget.Pivot.Center);
            if (mTalkMessage != null) {
                mTalkMessage = UtilG.Destory(mTalkMessage);
            }
            mTalkMessage = RgCreator.CreateText(mTalkMsgBg.tf, string.Empty, -273, -10, mTalkMsgBg.Depth + 1, 20, UIWidget.Pivot.Left);
            mTalkMessage.SetColor(Color.black);
            mTalkMessage.SetMaxWidth(560);
            mTalkMessage.SetSpacling(1, 10);

            strTalk = null;
            strFeel = null;

            var clothesData = UMain.mr.uWinDormitory.GetClothesData(UMain.mr.uWinDormitory.currentClothesID);

            strTalk = clothesData.talk.Split(',');
            // The clothes' talk field is a comma-separated list of talk ids, and one is picked at
            // random.
            var talkinex = int.Parse(strTalk[UnityEngine.Random.Range(0, strTalk.Length)]);

            var talkData = UMain.mr.uWinDormitory.GetTalkData(talkinex);
            if (!string.IsNullOrEmpty(talkData.voice)) {
                Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + talkData.voice);
            }
            mMessageArray = MultiLanguage.inst.Format(talkData.desc, null).ToCharArray();

            if (talkData.feel != null)
                strFeel = talkData.feel.Split(';');
            if (strFeel != null && strFeel.Length > 0)
            {
                foreach (var item in strFeel)
                {
                    // Parsing stops at the first entry without a comma, and any pairs after it are
                    // ignored. Dictionary.Add throws if two entries share a threshold.
                    if (!item.Contains(","))
                        break;
                    var arr = item.Split(',');
                    if(arr != null)
                        mFleesDic.Add(int.Parse(arr[1]), int.Parse(arr[0]));
                }
            }

            mIndex = 0;
            mTalkMessage.Text = string.Empty;
            // mStr is seeded with the first character, but the label stays empty until DoRun
            // appends the second one.
            mStr = mMessageArray[mIndex].ToString();
            UMain.mr.uWinDormitory.mRun = DoRun();

        }

        IEnumerator DoRun()
        {

            Debug.Log("talk::::::::::::::::::::::::");

            while (true)
            {
                var tempTime = (float)Time.deltaTime / 10 ;
                // tempTime starts at a tenth of the frame time and loses a whole frame time each
                // pass. It usually ends after one yield, so with the yield at the end of the loop
                // each character takes about two frames.
                while (tempTime >= 0) {
                    tempTime -= Time.deltaTime;
                    yield return null;
                }

                ++mIndex;
                if (mMessageArray.Length <= mIndex)
                {
                    mIndex = 0;
                    UMain.mr.uWinDormitory.StartEyeTask();
                    yield break;
                }
                // For example, a 20-character message at index 5 gives percent 25.
                var percent = (float)mIndex / (float)mMessageArray.Length * 100;
                ChangeFaceByPercent(percent);
                mStr = mStr + mMessageArray[mIndex];
                if (mTalkMessage != null)
                {
                    mTalkMessage.Text = mStr;
                }

                tempTime = (float)Time.deltaTime / 10 ;
                yield return null;
            }

        }

        void ChangeFaceByPercent(float percent)
        {
            var feelId = GetFaceByPercent(percent);
            // The sprites are rebuilt only when the feel id differs from the one shown, so
            // repeated percents that map to the same face cost nothing.
            if (feelId != -1 && feelId != mCurFeelID)
            {
                mCurFeelID = feelId;
                var data = TalkMgr.inst.GetBrowData(feelId);
                // The face atlas path comes from the actor's standing sprite name with "_stand"
                // removed, used for both folder and file.
                var faces = UMain.mr.uWinDormitory.tNpcActor.mUISprite.spriteName.Replace("_stand", string.Empty);
                var id = "ActorTalk/" + faces + "/" + faces;
                if (UMain.mr.uWinDormitory.tFaceEye != null)
                {
                    UMain.mr.uWinDormitory.tFaceEye = UtilG.Destory(UMain.mr.uWinDormitory.tFaceEye);
                }
                // A mouth is replaced only when the new data names one. If the brow data has no
                // mouth, the existing mouth stays. A new mouth is created only when none exists.
                if (UMain.mr.uWinDormitory.tFaceMouth != null && !string.IsNullOrEmpty( data.mouth))
                {
                    UMain.mr.uWinDormitory.tFaceMouth = UtilG.Destory(UMain.mr.uWinDormitory.tFaceMouth);
                    var mouth = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, id, data.mouth, data.flipm, data.positionm, false);
                    UMain.mr.uWinDormitory.tFaceMouth = mouth;
                }
                else if (UMain.mr.uWinDormitory.tFaceMouth == null)
                {
                    var mouth = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, id, data.mouth, data.flipm, data.positionm, false);
                    UMain.mr.uWinDormitory.tFaceMouth = mouth;
                }
                var eye = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, id, data.eye, data.flipe, data.positione, false);
                UMain.mr.uWinDormitory.tFaceEye = eye;
                // The actor's wink-eye sprite is cleared and its entry removed, so the talk eye
                // set above is not overridden.
                if (TalkMgr.inst.mWinkEyes.ContainsKey(UMain.mr.uWinDormitory.mActorId))
                {
                    TalkMgr.inst.mWinkEyes[UMain.mr.uWinDormitory.mActorId].RemoveEyeSprite();
                }
                TalkMgr.inst.mWinkEyes.Remove(UMain.mr.uWinDormitory.mActorId);
            }

        }

        int GetFaceByPercent(float percent)
        {
            if (mFleesDic == null) return -1;
            var result = -1;
            foreach (var item in mFleesDic)
            {
                // Every threshold at or below percent matches, and the last match in dictionary
                // enumeration order wins.
                if (percent >= item.Key)
                {
                    result = item.Value;
                }
            }
            return result;
        }
    }
}
