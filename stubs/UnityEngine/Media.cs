// Stand-in for the Unity engine: GUI elements, immediate-mode drawing, textures, sound, animation
// and particles. Nothing is drawn or heard: each draw and each sound asked for is kept for the host
// to read.
using System.Collections.Generic;
using Matrix4x4 = System.Numerics.Matrix4x4;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioClip : Object
    {
    }

    // Its screen rectangle: the transform's x and y as a share of the screen, plus pixelInset in
    // pixels, bottom-left origin like touch positions.
    public class GUIElement : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            var left = transform.position.x * Screen.width + pixelInset.x;
            var bottom = transform.position.y * Screen.height + pixelInset.y;
            return new Rect(left, bottom, pixelInset.width, pixelInset.height).Contains(screenPosition);
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
    }

    public class GUIText : GUIElement
    {
        public Color color = Color.white;
        public string text;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.Identity;
        public static Color color = Color.white;

        // Host side: every texture drawn, with the matrix and colour it was drawn with.
        public static readonly List<(Rect position, Texture image, Matrix4x4 matrix, Color color)> draws = new List<(Rect, Texture, Matrix4x4, Color)>();

        public static void DrawTexture(Rect position, Texture image)
        {
            draws.Add((position, image, matrix, color));
        }
    }

    public static class GUIUtility
    {
        // Turns what is drawn next by angle degrees about the pivot.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.matrix = GUI.matrix * Matrix4x4.CreateRotationZ(angle * Mathf.Deg2Rad, new System.Numerics.Vector3(pivotPoint.x, pivotPoint.y, 0));
        }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        // Host side: each clip played once, in order.
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShots.Add(clip);
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        public void Play(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
