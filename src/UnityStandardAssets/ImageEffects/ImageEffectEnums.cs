/*
 * Option sets for image effects: antialiasing method, bloom blend mode and HDR bloom mode.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum AAMode
	{
		FXAA2 = 0,
		FXAA3Console = 1,
		FXAA1PresetA = 2,
		FXAA1PresetB = 3,
		NFAA = 4,
		SSAA = 5,
		DLAA = 6,
	}

	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}

	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}
}
