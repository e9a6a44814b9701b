// Stand-in for UnityEngine.Rendering.GraphicsDeviceType: the graphics API kinds.
namespace UnityEngine.Rendering
{
    /// <summary>
    /// Unity's enum lists more graphics API kinds than these eleven.
    /// </summary>
    public enum GraphicsDeviceType
    {
        Direct3D11 = 2,
        Null = 4,
        OpenGLES2 = 8,
        OpenGLES3 = 11,
        PlayStation4 = 13,
        XboxOne = 14,
        Metal = 16,
        OpenGLCore = 17,
        Direct3D12 = 18,
        Vulkan = 21,
        Switch = 22
    }
}
