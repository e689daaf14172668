/*
 * Option enums for image effects: anti-aliasing algorithm, bloom blend mode, HDR bloom mode, lens
 * flare style and basic or complex tweak mode.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA
    }

    public enum BloomScreenBlendMode
    {
        Screen,
        Add
    }

    public enum HDRBloomMode
    {
        Auto,
        On,
        Off
    }

    public enum LensflareStyle34
    {
        Ghosting,
        Anamorphic,
        Combined
    }

    public enum TweakMode34
    {
        Basic,
        Complex
    }
}
