/*
 * Five sprite source kinds numbered 0 to 4; Atlas is the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum SpriteType
	{
		Atlas = 0,
		Texture = 1,
		TextAtlas = 2,
		AtalasTexture = 3,
		AtlasItem = 4
	}
}
