// Stand-in for the Unity engine (UnityEngine): Input, a device with no key or mouse button pressed.
namespace UnityEngine
{
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

    public static class Input
    {
        public static Vector3 mousePosition => Vector3.zero;
        public static DeviceOrientation deviceOrientation => DeviceOrientation.LandscapeLeft;
        public static bool GetKey(KeyCode key) => false;
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetMouseButtonDown(int button) => false;
    }
}
