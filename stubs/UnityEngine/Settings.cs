// Stand-in for UnityEngine's QualitySettings, SystemInfo, Screen and Gizmos.
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public sealed class QualitySettings : Object
    {
        static int level = 2;

        public static string[] names { get { return new string[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" }; } }
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }

        internal static void Reset() { level = 2; }
    }

    public sealed class SystemInfo
    {
        public static GraphicsDeviceType graphicsDeviceType
        {
            get
            {
                GraphicsDeviceType type;
                string setting = Environment.GetEnvironmentVariable("GRAPHICS_DEVICE");
                return setting != null && Enum.TryParse(setting.Trim(), true, out type) ? type : GraphicsDeviceType.Null;
            }
        }
    }

    public sealed class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080, while Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        /// <summary>
        /// Gizmo draws do nothing here.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
