// Stand-in for the Unity engine (UnityEngine): Input, one pointer (mouse button 0, a finger) that the host presses and lifts; no keys.
namespace UnityEngine
{
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

    public static class Input
    {
        static Vector3 pointer;
        static bool held;
        static int downFrame = -1;

        public static Vector3 mousePosition => pointer;
        public static DeviceOrientation deviceOrientation => DeviceOrientation.LandscapeLeft;
        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 && held;
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetMouseButtonDown(int button) => button == 0 && downFrame == EngineLoop.FrameCount;

        // Not in Unity: the host (the touch screen's stand-in) puts the pointer at a screen point, pressed or lifted,
        // between frames; a press reads as "down" in the next frame.
        public static void SetPointer(Vector3 position, bool pressed)
        {
            pointer = position;
            if (pressed && !held) downFrame = EngineLoop.FrameCount + 1;
            held = pressed;
        }

        internal static void Reset()
        {
            pointer = Vector3.zero;
            held = false;
            downFrame = -1;
        }
    }
}
