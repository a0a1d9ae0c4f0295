// Stand-in for the Unity engine (4.x API): the components and values the game's scripts use.
// Nothing is drawn or played; a GUITexture only knows its screen rectangle, a Collider is a plain box.
namespace UnityEngine
{
    public class GUITexture : Component
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture2D texture;

        /// <summary>
        /// True when the screen point lies in the element's rectangle: centred on its position's x and
        /// y times the screen size, localScale times the screen size across. Activity is not looked at.
        /// </summary>
        public bool HitTest(Vector3 screenPoint)
        {
            Vector3 centre = transform.position, scale = transform.localScale;
            return System.Math.Abs(screenPoint.x - centre.x * Screen.width) <= scale.x * Screen.width / 2
                && System.Math.Abs(screenPoint.y - centre.y * Screen.height) <= scale.y * Screen.height / 2;
        }
    }

    public class GUIText : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Texture2D : Object
    {
    }

    /// <summary>No sound: Play only counts.</summary>
    public class AudioSource : Component
    {
        public float pitch = 1;
        public int plays;

        public void Play() => plays++;
    }

    /// <summary>A box of the given size around its object's world position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject gameObject) => this.gameObject = gameObject;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }
}
