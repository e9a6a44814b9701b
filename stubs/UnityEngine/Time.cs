// Stand-in for UnityEngine.Time: the frame clock that Host.Step advances.
namespace UnityEngine
{
    public class Time
    {
        static double clock;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            clock += dt;
            time = (float)clock;
            deltaTime = dt;
            // Unlike Unity, each frame's step overwrites fixedDeltaTime.
            fixedDeltaTime = dt;
            frameCount++;
        }

        internal static void Reset()
        {
            clock = 0;
            time = 0f;
            deltaTime = 0f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
        }
    }
}
