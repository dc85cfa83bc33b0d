/*
 * Three setting keys numbered 0 to 2, covering music, effects and volume.
 */
namespace com.rg.VeldeTor
{
	public enum SetType{
		BgMusic = 0,
		SoundEffect = 1,
		SoundVolume = 2
	}
}
