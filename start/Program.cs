// Start: does Unity's part and no more. Unity starts the game from its scene: a GameObject with
// VeldeTor and the components the scene set beside it (ShareSDK, TimeEffectConfig,
// HalfScreenHitTime), and the BSCallbackListerner object the sign-in SDK calls back by name; then
// it runs frames. Here the Unity stand-in (stubs/Unity) runs them,
// about 30 a second, until the game quits, Ctrl+C, or the number of frames given as argument.
using System.Threading;
using UnityEngine;

public static class Program
{
    // The scene's objects; tests boot through this too.
    public static com.rg.VeldeTor.VeldeTor Boot()
    {
        new GameObject("BSCallbackListerner").AddComponent<BSCallbackListerner>();
        GameObject tGo = new GameObject("VeldeTor");
        tGo.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
        tGo.AddComponent<com.rg.VeldeTor.TimeEffectConfig>();
        tGo.AddComponent<com.rg.VeldeTor.HalfScreenHitTime>();
        return tGo.AddComponent<com.rg.VeldeTor.VeldeTor>();
    }

    public static void Main(string[] args)
    {
        int tFrames = args.Length > 0 ? int.Parse(args[0]) : 0;
        Boot();
        for (int i = 0; (tFrames == 0 || i < tFrames) && !Application.isQuitRequested; i++)
        {
            EngineLoop.Frame();
            Thread.Sleep((int)(EngineLoop.DeltaTime * 1000));
        }
    }
}
