// Stand-in for the Unity engine (4.x API): input as the host sets it for each frame (see Engine).
using System;

namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches => Engine.touches.ToArray();
        public static Vector3 mousePosition => Engine.mousePosition;

        public static bool GetKey(KeyCode key) => Engine.keysHeld.Contains(key);

        public static bool GetKeyDown(KeyCode key) => Engine.keysPressed.Contains(key);

        /// <summary>"c" means KeyCode.C.</summary>
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

        /// <summary>
        /// Only button 0 can give true in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;

        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.mouseUp;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase
    {
        Began,
        Stationary,
        Ended,
    }

    public enum KeyCode
    {
        A,
        C,
        D,
        S,
        W,
        Space,
        Escape,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow,
    }
}
