/*
 * Represents one step of a tutorial lesson as a coroutine driven by Tick. RunStep creates the
 * coroutine, and each Tick advances it one frame. The coroutine waits out the pause and wait
 * flags, looks up any target position from the current lesson, counts down a delay and plays an
 * optional talk group. It then builds a full-screen mask with a highlighted click target. A click
 * on the target, or no click at all for an empty step, runs the callback and sets mNext; an
 * optional finishing talk then plays and the UI is removed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
  public class Step
  {
    /// <summary>
    /// mNext ends the main loop in Run. mPause and mWait hold Run before any UI is built, and
    /// nothing in this class sets them.
    /// </summary>
    public bool mNext;
    public bool mPause;
    public bool mWait;

    public bool mShouldWait;
    public bool mShouldPause;

    /// <summary>
    /// These flags choose how ShowUI positions the highlight; each positioning flag is reset once
    /// it has been used.
    /// </summary>
    public bool mIsEmpty;
    public bool mIsGet;
    public bool mIsClick;
    public bool mIsClickMazeBuild;
    public bool mIsActor;
    public bool mIsGetBox;
    public bool mIsClickFriendBuild;
    public bool mIsPlayer;
    public bool mIsFree;

    private Vector2 mClickPos = Vector2.zero;
    private bool mHasMask = true;
    private Build mWaitBuild = null;
    private Build mClickBuild = null;
    private Actor mWaitActor = null;

    private Vector2 mPos = Vector2.zero;
    private int mTalkGroupID = -1;
    private int mFinishTalkID = -1;

    /// <summary>
    /// Seconds counted down before the talk and highlight. Empty steps keep 0.2, while the
    /// positioned constructor overwrites it with its own default of 0.
    /// </summary>
    private float mWaitTime = 0.2f;
    private float mUIWaitTime = 0f;

    private IEnumerator mRun;
    private RgContainer mCont;
    public RgContainer mRootCont;
    public TalkGroup mCurTalk;
    private ITask mFinishTalk;

    private float mWidth;
    private float mHeight;

    private MDele.MCallback mCallBack;

    public RgSprite mSprite = null;
    public RgSprite tFinger = null;

    private string mSpriteName = string.Empty;
    private bool mIsShow = false;
    private bool mIsSprite = false;

    /// <summary>
    /// An empty step has no highlight: when shown, it runs its callback and finishes without
    /// waiting for a click.
    /// </summary>
    public Step(MDele.MCallback callBack = null, int talkGroupID = -1, int finishTalkGroupID = -1)
    {
      mIsEmpty = true;
      mCallBack = callBack;
      mTalkGroupID = talkGroupID;
      mFinishTalkID = finishTalkGroupID;
    }

    /// <summary>
    /// isShow switches to a full-screen target with a pulsing sprite or a texture named spriteName,
    /// instead of the sized highlight and finger. isSprire chooses a sprite over a texture.
    /// </summary>
    public Step(Vector2 pos, float width, float height, MDele.MCallback callBack = null, int talkGroupID = -1, int finishTalkGroupID = -1
      , float waitTime = 0f, bool isShow = false, string spriteName = "", bool isSprire = true)
    {
      mPos = pos;
      mWidth = width;
      mHeight = height;
      mTalkGroupID = talkGroupID;
      mFinishTalkID = finishTalkGroupID;
      mCallBack = callBack;
      mWaitTime = waitTime;

      mIsShow = isShow;
      mSpriteName = spriteName;
      mIsSprite = isSprire;
    }

    public void ShouldWait()
    {
      mShouldWait = true;
    }

    public void ShouldPause()
    {
      mShouldPause = true;
    }

    public void IsPlayer()
    {
      mIsPlayer = true;
    }

    public void UIShouldWait(float waitTime)
    {
      mUIWaitTime = waitTime;
    }

    public void IsClickBuild(Build clickBuild)
    {
      mClickBuild = clickBuild;
      mIsClick = true;
    }

    public void IsClickMazeBuild(Vector2 buildPos)
    {
      mClickPos = buildPos;
      mIsClickMazeBuild = true;
    }

    public void IsClickFriendBuild()
    {
      mIsClickFriendBuild = true;
    }

    public void IsGet(Build ShouWaitBuild)
    {
      mWaitBuild = ShouWaitBuild;
      mIsGet = true;
    }

    public void IsActor(Actor ShouldWaitActor)
    {
      mWaitActor = ShouldWaitActor;
      mIsActor = true;
    }

    public void IsGetBox()
    {
      mIsGetBox = true;
    }

    public void IsFree()
    {
      mIsFree = true;
    }

    public void StartUIControl(bool hasUI)
    {
      // Destroying any previous root first keeps repeated calls from stacking masks.
      RemoveRootCont();
      mRootCont = RgCreator.CreateContainer(UMain.mr, "Step", 0f, 0f, 0);
      // The mask spans Cf.screenToAppWidth by Cf.screenToAppHeight at depth 3000. Maze input and
      // board lesson input are turned off while it exists.
      mCont = UtilUI.CreateMask(mRootCont, new Vector3(0, 0, 0), new Vector4(0, 0, Cf.screenToAppWidth, Cf.screenToAppHeight), 3000, UIDrawCall.Clipping.None);

      if(MazeMgr.inst.mIsMazeStart)
      {
        MazeMgr.inst.CantInput();
      }

      if (UMain.mr.newBoard != null)
      {
        UMain.mr.newBoard.m_canGetInputForLesson = false;
      }

      // A UI delay postpones ShowUI through a task when hasUI is set.
      if (mUIWaitTime != 0f && hasUI)
      {
        TaskManager.inst.RunSimpleTask(UIwaitTime(mUIWaitTime));
      }
      else if (hasUI)
      {
        ShowUI();
      }
    }

    public void RemoveRootCont()
    {
      if (mRootCont != null)
      {
        mRootCont = UtilG.Destory<RgContainer>(mRootCont);
      }

      // Free steps also call CantInputForUI on the board each time the root is removed.
      if (mIsFree)
      {
        if (UMain.mr.newBoard != null)
        {
          UMain.mr.newBoard.CantInputForUI();
        }
      }
    }

    IEnumerator UIwaitTime(float time)
    {
      yield return new _Wait(time);
      ShowUI();
    }

    /// <summary>
    /// Builds the click target. It is a sliced white sprite at mPos, sized width by height with a
    /// glow effect, or 2000 by 2000 at the centre when mIsShow is set. The sprite is then moved to
    /// any position the lesson supplied.
    /// </summary>
    void ShowUI()
    {
      if (!mIsEmpty)
      {
        mSprite = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_white", mPos.x, mPos.y, 1, UIWidget.Pivot.Center);
        mSprite.SetStyle(UIBasicSprite.Type.Sliced);
        if (!mIsShow)
        {
          mSprite.SetWH(mWidth, mHeight);

          Effect effect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Self_light_blend", 0);
          effect.Go.transform.parent = mSprite.tf;
          effect.Go.transform.localPosition = Vector3.zero;
        }
        else
        {
          mSprite.SetPos(Vector3.zero, false);
          mSprite.SetWH(2000, 2000);

          if (mIsSprite)
          {
            RgSprite DimBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base2/Base2", mSpriteName, mPos.x, mPos.y, 2, UIWidget.Pivot.Center);
            DimBg.SetStyle(UIBasicSprite.Type.Sliced);
            DimBg.SetWH(mWidth, mHeight);
            DimBg.SetTweenTowardAlpha(0, 1, UITweener.Style.PingPong);
          }
          else
          {
            RgTexture Cimg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/" + mSpriteName, mSpriteName, mPos.x, mPos.y, 2, UIWidget.Pivot.Center, false);
          }
        }

        // A non-zero ToolV2 on the current lesson overrides the position for every step, then
        // shifts it 120 right and 20 down in local space.
        if (LessonMgr.inst.mCurLesson.ToolV2 != Vector2.zero)
        {
          mSprite.tf.position = LessonMgr.inst.mCurLesson.ToolV2;
          mSprite.tf.localPosition = new Vector2(mSprite.tf.localPosition.x + 120, mSprite.tf.localPosition.y - 20);
        }

        // Each override below reads a position that the lookup in Run stored on the lesson, and
        // clears its flag so it applies only once.
        if (mIsPlayer)
        {
          BattleMgr.inst.AddPlayerEffect();
          mSprite.tf.position = new Vector2(LessonMgr.inst.mCurLesson.PlayerV2.x, LessonMgr.inst.mCurLesson.PlayerV2.y);
          mSprite.tf.localPosition = new Vector2(mSprite.tf.localPosition.x, mSprite.tf.localPosition.y + 50);
          mIsPlayer = false;
        }

        if (mIsGetBox)
        {
          mSprite.tf.position = new Vector2(LessonMgr.inst.mCurLesson.BoxV2.x, LessonMgr.inst.mCurLesson.BoxV2.y);
          mIsGetBox = false;
        }

        if (mIsClickFriendBuild)
        {
          mSprite.tf.position = new Vector2(LessonMgr.inst.mCurLesson.FriendBuildV2.x, LessonMgr.inst.mCurLesson.FriendBuildV2.y);
          mSprite.tf.localPosition = new Vector3(mSprite.tf.localPosition.x, mSprite.tf.localPosition.y + 100f);
          mIsClickFriendBuild = false;
        }

        if (mIsGet)
        {
          mSprite.tf.position = new Vector3(LessonMgr.inst.mCurLesson.vBuildVec.x, LessonMgr.inst.mCurLesson.vBuildVec.y, 0f);
          mIsGet = false;
        }

        if (mIsClick)
        {
          mSprite.tf.position = new Vector3(LessonMgr.inst.mCurLesson.vClickBuildVec.x, LessonMgr.inst.mCurLesson.vClickBuildVec.y, 0f);
          mSprite.tf.localPosition = new Vector3(mSprite.tf.localPosition.x, mSprite.tf.localPosition.y + 80f);
          mIsClick = false;
        }

        if (mIsClickMazeBuild)
        {
          mSprite.tf.position = new Vector3(LessonMgr.inst.mCurLesson.vClickMazeBuildVec.x, LessonMgr.inst.mCurLesson.vClickMazeBuildVec.y, 0f);
          mIsClickMazeBuild = false;
        }

        if (mIsActor)
        {
          mSprite.tf.position = new Vector3(LessonMgr.inst.mCurLesson.ActorV2.x, LessonMgr.inst.mCurLesson.ActorV2.y, 0f);
          mIsActor = false;
        }

        // Alpha 0.01 leaves the target nearly invisible. The finger sprite points at it with a
        // ping-pong tween that moves 20 units left and up.
        mSprite.SetAlpha(0.01f);
        if (!mIsShow)
        {
          tFinger = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base2/Base2", "lesson_finger", mSprite.GetPos().x, mSprite.GetPos().y, mSprite.Depth + 1, UIWidget.Pivot.TopLeft);
          tFinger.SetTweenTowardPos(mSprite.GetPos().x - 20, mSprite.GetPos().y + 20, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
        }
        if (mSprite != null)
        {
          mSprite.GetEventLis(true, false, true).onClick += ClickDele;
        }
        else
        {
          if (mCallBack != null)
          {
            mCallBack();
          }
          SetStepNext();
        }
      }
      else
      {
        UMain.mr.newBoard.CloseNewItem();
        if (mCallBack != null)
        {
          mCallBack();
        }
        SetStepNext();
      }
    }

    /// <summary>
    /// Click handler for the target. It closes the board's new-item display, runs the callback and
    /// marks the step done; the step advances even if the callback returns early.
    /// </summary>
    public void ClickDele(GameObject go)
    {
      UMain.mr.newBoard.CloseNewItem();
      if (mCallBack != null)
      {
        mCallBack();
      }
      SetStepNext();
    }

    /// <summary>
    /// Plays the finishing talk group, then marks the step done once that talk finishes or is gone.
    /// </summary>
    IEnumerator FinishTalk()
    {
      mCurTalk = TalkMgr.inst.AddTalkGroups(mFinishTalkID, -1, false);
      mCurTalk.mShouldReturnMazeInput = false;
      while (mCurTalk != null && !mCurTalk.isFinish)
      {
        yield return null;
      }
      SetStepNext();
    }



    public void SetStepNext()
    {
      mNext = true;
    }

    /// <summary>
    /// The pause and wait flags are read from the lesson's current step, not from this instance,
    /// and they set the lesson's state. mRun is created only here, so Tick does nothing before this
    /// call.
    /// </summary>
    public void RunStep()
    {
      if (LessonMgr.inst.mCurLesson.mCurStep.mShouldPause)
      {
        LessonMgr.inst.mCurLesson.SetPause(true);
      }
      if (LessonMgr.inst.mCurLesson.mCurStep.mShouldWait)
      {
        LessonMgr.inst.mCurLesson.SetWait(true);
      }
      mRun = Run();
    }

    /// <summary>
    /// Searches the build config table linearly, comparing ids as strings; returns null when no id
    /// matches.
    /// </summary>
    public obdelin.CONFIG_BUILD GetBuildDataByID(string _id)
    {
      foreach (obdelin.CONFIG_BUILD build in TableMgr.inst.BuildConfigArray.items)
      {
        if (build.id.ToString() == _id) return build;
      }
      return null;
    }

    IEnumerator Run()
    {
      while (mPause)
      {
        RemoveRootCont();
        yield return null;
      }
      while (mWait)
      {
        RemoveRootCont();
        yield return null;
      }

      // Build-collection steps wait until the building's mCollect exists before asking the lesson
      // for its position.
      if (mIsGet)
      {
        while (mWaitBuild.mCollect == null)
        {
          yield return null;
        }

        LessonMgr.inst.mCurLesson.GetItemBgPos(mWaitBuild);
      }

      if (mIsClick)
      {
        LessonMgr.inst.mCurLesson.GetBuildPos(mClickBuild);
      }

      if (mIsClickMazeBuild)
      {
        LessonMgr.inst.mCurLesson.GetMazeBuildPos(mClickPos);
      }

      if (mIsActor)
      {
        LessonMgr.inst.mCurLesson.GetActorPos(mWaitActor);
      }

      if(mIsPlayer)
      {
        LessonMgr.inst.mCurLesson.GetPlayerPos();
      }

      if(mIsGetBox)
      {
        LessonMgr.inst.mCurLesson.GetBoxPos();
      }

      if(mIsClickFriendBuild)
      {
        LessonMgr.inst.mCurLesson.GetFriendBuildPos();
      }

      while (!mNext)
      {
        if(MazeMgr.inst.mIsMazeStart)
        {
          MazeMgr.inst.CantInput();
        }

        // The loop runs while the timer is at or above zero, so even a 0 delay yields one frame; a
        // 1 s delay at 60 fps takes about 60 frames.
        while (mWaitTime >= 0)
        {
          mWaitTime -= Time.deltaTime;
          yield return null;
        }
        // The talk group starts only once; the loop then keeps yielding until it reports isFinish.
        if (mTalkGroupID != -1 && mCurTalk == null)
        {
          mCurTalk = TalkMgr.inst.AddTalkGroups(mTalkGroupID, -1, false);
          mCurTalk.mShouldReturnMazeInput = false;
        }
        while (mCurTalk != null && !mCurTalk.isFinish)
        {
          yield return null;
        }
        // The UI is built only on the first pass; later passes just yield until a click sets
        // mNext.
        if (mRootCont == null)
        {
          StartUIControl(true);
        }
        yield return null;
      }

      if (mFinishTalkID != -1)
      {
        mCurTalk = TalkMgr.inst.AddTalkGroups(mFinishTalkID, -1, false);
        mCurTalk.mShouldReturnMazeInput = false;
        // StartUIControl(false) rebuilds the mask without a target, which keeps board and maze
        // input off during the finishing talk.
        StartUIControl(false);
        while (mCurTalk != null && !mCurTalk.isFinish)
        {
          yield return null;
        }
      }

      RemoveRootCont();

    }

    /// <summary>
    /// Advances the coroutine one step per call and drops it once it has finished.
    /// </summary>
    public void Tick()
    {
      if (mRun != null)
      {
        if (!mRun.MoveNext()) mRun = null;
      }
    }

    /// <summary>
    /// True whenever no coroutine is active, which includes the time before RunStep is called.
    /// </summary>
    public bool isFinished { get { return mRun == null; } }
  }
}
