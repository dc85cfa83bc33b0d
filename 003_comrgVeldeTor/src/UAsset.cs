/*
 * Builds a loading overlay and keeps it updated with download progress, in the foreground or the
 * background. Init stores the context and builds the overlay under one root container, mLoading,
 * which every later container is parented to, so Init must run first. The Update methods take
 * percentages from 0 to 100. Each sends the value to the first widget that exists: the foreground
 * label and bar, a Progress bar, or the background labels. StartBgDownload swaps the foreground
 * view for a small bottom-right indicator, and the nested Progress class draws a separate
 * 900-pixel bar.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UAsset : RgContainer
	{
		UMain mRt;

		RgContainer mLoading;
		RgLabel mLoadingDescTxt;
		RgLabel mLoadingTxt;
		int mCurrentProgress;
		GameObject mParticleGo;
		RgAnimation mFog;

		RgContainer mDownLoad;

		Progress mCurtProgress;
		Progress mTotalProgress;
		RgSprite mLoadingBar;

		RgContainer mBgDownloadCont;
		RgLabel mBgDownloadProgress;

		RgContainer mBgDownloadSubCont;
		RgLabel mBgDownloadSubProgress;
		/// <summary>
		/// Counts how many times the bool overload of UpdateSubBgDownload has asked to show the sub
		/// indicator, so that it hides only when that count falls to zero.
		/// </summary>
		int mBgSubCounter;

		public UAsset()
		{
		}

		public void Init( UMain _context )
		{
			mRt = _context;
							
			AddCont();
		}



		void AddCont()
		{
			mLoading = RgCreator.CreateContainer( this, "mLoading", 0, 0 );
			// Depth and sorting order are both 10, so the overlay draws above panels with lower
			// values.
			mLoading.SetPanel().depth = 10;
			mLoading.SetPanel().sortingOrder = 10;

			// Any earlier download container is passed to Destory and its return is kept before a
			// new one is built.
			mDownLoad = mDownLoad.Destory();

			mDownLoad = RgCreator.CreateContainer( mLoading, "mDownLoad", 0, 0 );
			RgCreator.CreateSprite( mDownLoad, "internalNGUI/Atlas/Base/Base", "bg_42", 0, -210, 3, UIWidget.Pivot.Center );
			// A second sprite filled horizontally from 0, whose fill fraction UpdateSubProgress
			// later sets.
			mLoadingBar = RgCreator.CreateSprite( mDownLoad, "internalNGUI/Atlas/Base/Base", "bg_42", 0, -188, 3, UIWidget.Pivot.Center );
			mLoadingBar.Height = 10;
			mLoadingBar.SetStyle( UIBasicSprite.Type.Filled );
			mLoadingBar.SetFillAmount( 0 );
			mLoadingBar.SetFillAmountDir( UIBasicSprite.FillDirection.Horizontal );

			mLoadingTxt = RgCreator.CreateText( mDownLoad, "0%", 0, -212, 10, 22, UIWidget.Pivot.Center );
			mLoadingDescTxt = RgCreator.CreateText( mDownLoad, "精彩的一天~~~", 0, -247, 10, 22, UIWidget.Pivot.Center );
			mLoadingDescTxt.SpacingX = 4;
			mLoadingDescTxt.SetColor( 0xFFFFFFFFu );
			mLoadingDescTxt.SetOutline( 0x222806FFu, 1, 1 );
			mLoadingDescTxt.SetMaxWidth( 800 );

			mFog = mFog.Destory();
			// Created at x = 400, the position UpdateProgress gives for 100%, and then moved by
			// the UpdateProgress(0) call below.
			mFog = RgCreator.CreateAnimation( mDownLoad, "internalNGUI/Atlas/Anim/Feiting/Feiting", 400, -158.4f, 5, UIWidget.Pivot.Right );
			mFog.Play( -1, 5 );

			// Sets the label to "0%" and moves the fog to x = -370.
			UpdateProgress( 0 );
		}

		public void RemoveCont()
		{
			mDownLoad = mDownLoad.Destory();
		}

		public void RemoveDownload()
		{
				RemoveCont();
						
				mCurtProgress = null;
				mCurtProgress = null;
		}

		
		public void SetShow( bool _show )
		{
			if ( mLoading != null )
			{
				mLoading.active = _show;
			}
		}

		/// <summary>
		/// Branches are tried in order, and only the first usable target is updated. In the label
		/// branch the percent is truncated, so 42.9 shows as "42%".
		/// </summary>
		public void UpdateProgress( float _precent )
		{
			if ( mLoadingTxt != null && mLoadingTxt.tf != null )
			{
				int _tmp = ( int ) _precent;
				mLoadingTxt.Text = _tmp + "%";
				// The fog moves linearly across 770 units: 0% gives -370, 50% gives 15 and 100%
				// gives 400.
				mFog.SetPos( new Vector3( -370 + _tmp * 1.0f / 100 * 770, -158.4f, 0 ), false );
			}
			else if ( mTotalProgress != null )
			{
				Debug.Log ( "_precent = " + _precent  );
				// Progress bars take a fraction, so the percent is divided by 100.
				mTotalProgress.DownLoadBarProgress( _precent / 100, delegate(){
					Debug.Log ( "xiazaiwanbile" );
				}
				);
			}
			else if ( mBgDownloadProgress != null && mBgDownloadProgress.tf != null )
			{
				int _tmp = ( int ) _precent;
				mBgDownloadProgress.Text = _tmp + "%";
			}
		}

		/// <summary>
		/// A Progress bar takes priority; otherwise the foreground bar's fill is set, so 75 becomes
		/// 0.75.
		/// </summary>
		public void UpdateSubProgress( float _precent )
		{
			if ( mCurtProgress != null )
			{
				mCurtProgress.DownLoadBarProgress( _precent / 100, delegate(){
					Debug.Log ( "SubProgress xiazaiwanbi" );
				}
				);
			}
			else if ( mLoadingBar != null && mLoadingBar.tf != null )
			{
				mLoadingBar.SetFillAmount( _precent / 100 );
			}
		}

		public void UpdateProgressDesc( string _desc )
		{
			if ( mLoadingDescTxt != null && mLoadingDescTxt.tf != null )
			{
				mLoadingDescTxt.Text = _desc;
			}
			else if ( mTotalProgress != null )
			{
				// In this branch the total bar's text is set to an empty string, not to _desc.
				mTotalProgress.DownLoadTextProgress( string.Empty );
			}
		}

		public void UpdateSubProgressDesc( string _desc )
		{
			if ( mCurtProgress != null )
			{
				mCurtProgress.DownLoadTextProgress( _desc );
			}
		}
				
				/// <summary>
				/// Clears the foreground download view and any earlier background widgets before
				/// rebuilding. The new container hangs off mLoading, so Init must have run. The sub
				/// indicator starts hidden.
				/// </summary>
				public void StartBgDownload()
				{
						RemoveCont();
						
						RemoveBgDownload();
						
						mBgDownloadCont = RgCreator.CreateContainer( mLoading, "BackgroundDownloadCont", 0, 0 );
						mBgDownloadCont.RegulateAdapter( UIWidget.Pivot.BottomRight );
			
						RgAnimation _rgAnimation = RgCreator.CreateAnimation( mBgDownloadCont, "internalNGUI/Atlas/Anim/Houtai/Houtai", 434, -278, 10, UIWidget.Pivot.Center );
						_rgAnimation.Play( -1, 20 );
			
						mBgDownloadProgress = RgCreator.CreateText( mBgDownloadCont, " ", 433, -229, 10, 25, UIWidget.Pivot.Center );
			
						mBgDownloadSubCont = RgCreator.CreateContainer( mBgDownloadCont, "mBgDownloadSubCont", 0, 0 );
						RgAnimation _rgSubAnimation = RgCreator.CreateAnimation( mBgDownloadSubCont, "internalNGUI/Atlas/Anim/Houtai/Houtai", 369, -278, 10, UIWidget.Pivot.Center );
						_rgSubAnimation.Play( -1, 20 );

						mBgDownloadSubProgress = RgCreator.CreateText( mBgDownloadSubCont, " ", 368, -229, 10, 25, UIWidget.Pivot.Center );
						mBgDownloadSubCont.active = false;
				}
				
				/// <summary>
				/// Shows or hides the sub indicator directly, without touching mBgSubCounter. The
				/// rate is printed untruncated, so 12.5 gives "12.5%".
				/// </summary>
				public void UpdateSubBgDownload( float _rate, bool _show )
				{
						if ( _show )
						{
								if ( !mBgDownloadSubCont.active )
								{
										mBgDownloadSubCont.active = true;
								}
								
								if ( mBgDownloadSubProgress != null )
								{
										mBgDownloadSubProgress.Text = _rate + "%";
								}
						}
						else
						{
								if ( mBgDownloadSubCont.active )
								{
										mBgDownloadSubCont.active = false;
								}
						}
				}
				
				
				/// <summary>
				/// Reference-counted visibility: two shows followed by one hide leave the counter
				/// at 1 and the indicator visible. A second hide takes it to 0 and hides it. Extra
				/// hides clamp the counter back to 0 only while the indicator is still active.
				/// </summary>
				public void UpdateSubBgDownload( bool _show )
				{
						Debug.LogWarning( "UpdateSubBgDownload _show = " + _show + ", mBgSubCounter = " + mBgSubCounter + ", mBgDownloadSubCont.active = " + mBgDownloadSubCont.active );
						if ( _show )
						{
								mBgSubCounter ++;
								if ( !mBgDownloadSubCont.active )
								{
										mBgDownloadSubCont.active = true;
								}
						}
						else
						{
								 mBgSubCounter --;
								if ( mBgDownloadSubCont.active && mBgSubCounter <= 0 )
								{
										mBgSubCounter = 0;
										mBgDownloadSubCont.active = false;
								}
						}
				}
				
				public void UpdateBgDownload( float _rate )
				{
						if ( mBgDownloadProgress != null )
						{
								// Unlike UpdateProgress, the rate is not truncated before display.
								mBgDownloadProgress.Text = _rate + "%";
						}
				}

				/// <summary>
				/// The sub container is a child of mBgDownloadCont, so it goes with that container.
				/// </summary>
				public void RemoveBgDownload()
				{
						mBgDownloadProgress = mBgDownloadProgress.Destory();
						
						mBgDownloadCont = mBgDownloadCont.Destory();
				}
		
		
		#region subloading
		
		 /// <summary>
		 /// A standalone bar under a given parent and position: a back sprite and a front sprite,
		 /// both 900 by 26, with a fill sprite between them at depth 4 and a right-aligned info
		 /// label above.
		 /// </summary>
		 public class Progress
		 {
				 public RgContainer parentCont;
				 public Vector2 pos;
				 public float precent;
				 public string text;
				
				 RgSprite mBar;
				 RgLabel mInfo;
		
		
				 public Progress( RgContainer _parent, Vector2 _pos )
				 {
						 parentCont = _parent;
						 pos = _pos;
						 Init();
				 }
						
				 void Init()
				 {
						 RgContainer _tmp = RgCreator.CreateContainer( parentCont, "tCont", pos.x, pos.y );
										
						 RgSprite _back = RgCreator.CreateSprite( _tmp, "internalNGUI/Atlas/Base/Base", "flag_94", 0, 0, 3, UIWidget.Pivot.Center );
						 _back.SetStyle( UIBasicSprite.Type.Sliced );
						 _back.SetWH( 900, 26 );
									
						 RgSprite _front = RgCreator.CreateSprite( _tmp, "internalNGUI/Atlas/Base/Base", "flag_92", 0, 0, 5, UIWidget.Pivot.Center );
						 _front.SetStyle( UIBasicSprite.Type.Sliced );
						 _front.SetWH( 900, 26 );
									
						 // With a left pivot at x = -450, the bar's left edge sits on the left
						 // edge of the 900-wide back, so changing its width grows it rightward.
						 mBar = RgCreator.CreateSprite( _tmp, "internalNGUI/Atlas/Base/Base", "flag_93", -450, 0, 4, UIWidget.Pivot.Left );
						 mBar.SetStyle( UIBasicSprite.Type.Sliced );
						 mBar.SetWH( 900, 26 );
									
						 mInfo = RgCreator.CreateText( _tmp, " ", 450, 30, 5, 22, UIWidget.Pivot.Right );
						 mInfo.SetColor( Color.white );
						 mInfo.CancelOutline();
				 }
						
				 /// <summary>
				 /// Takes a fraction from 0 to 1, so 0.4 gives a width of 360. The finish callback
				 /// runs only when the fraction reaches 1 and the bar exists.
				 /// </summary>
				 public void DownLoadBarProgress( float _precent = 0, MDele.MCallback _finish = null )
				 {
						 Debug.Log ( "DownLoadBarProgress _precent = " + _precent );
						 precent = _precent;
						 if ( mBar != null )
						 {
								 mBar.Width = 900f * precent;
								 if ( _precent >= 1 && _finish != null )
								 {
										 _finish();
								 }
						 }
				 }
						
						 /// <summary>
						 /// The text is stored even when the label is missing.
						 /// </summary>
						 public void DownLoadTextProgress( string _str )
		 {
			 text = _str;
			 if ( mInfo != null ){
							 mInfo.Text = text;
			 }
		 }
	 }
		 #endregion
	}
}
