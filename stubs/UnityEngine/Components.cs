// Stand-in for Unity's built-in components, assets and attributes (UnityEngine): cameras, physics bodies,
// colliders, renderers, materials, particles and the inspector attributes. There is no renderer or physics
// scene: these keep the values the game sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    #region Attributes
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class MultilineAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
        public string fileName { get; set; }
    }
    #endregion

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }

        public CameraClearFlags clearFlags { get; set; }

        /// <summary>A ray from the camera's position through the screen point, straight ahead.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            // There is no projection here, unlike Unity: each ray points along forward, and only
            // its origin shifts by the point's screen fraction minus 0.5. At the default size,
            // (1280, 720) shifts it +0.5 in world x and y.
            return new Ray(transform.position + new Vector3(position.x / Screen.width - .5f, position.y / Screen.height - .5f, 0), transform.forward);
        }
    }

    public class AudioListener : Behaviour { }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only logs; no state machine runs, unlike Unity's Animator.
        /// </summary>
        public void SetInteger(string name, int value) { Debug.Log("Animator " + this.name + ": " + name + "=" + value); }

        public void SetTrigger(string name) { Debug.Log("Animator " + this.name + ": " + name); }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float drag { get; set; }
        public float angularDrag { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider { }

    /// <summary>
    /// OverlapPoint returns true for every point, even outside the rect; Unity tests the point
    /// against the collider's shape.
    /// </summary>
    public class Collider2D : Behaviour
    {
        /// <summary>The hit box covers its whole rect: a point inside the rect is inside the collider.</summary>
        public bool OverlapPoint(Vector2 point) { return true; }
    }

    public class Collision
    {
        private readonly GameObject _other;

        public Collision(GameObject other) { _other = other; }

        public GameObject gameObject { get { return _other; } }
    }

    public class Shader : Object { }

    public class Texture : Object { }

    public class Cubemap : Texture { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            shader = mat.shader;
            color = mat.color;
            mainTexture = mat.mainTexture;
            mainTextureOffset = mat.mainTextureOffset;
        }
    }

    public class Renderer : Component
    {
        private Material _material;

        public bool enabled { get; set; } = true;

        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material
        {
            // Unity's material starts as a copy of the shared material; here it starts as a new
            // default material named after the renderer.
            get { return _material ?? (_material = new Material { name = name }); }
            set { _material = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class ParticleSystem : Component
    {
        public struct EmitParams
        {
            public Vector3 position { get; set; }
        }

        public int particleCount { get; private set; }

        /// <summary>
        /// Only adds to the count, which nothing lowers; Unity's particles die when their lifetime
        /// ends.
        /// </summary>
        public void Emit(EmitParams emitParams, int count) { particleCount += count; }
    }

    public static class StaticBatchingUtility
    {
        /// <summary>Batching only speeds up drawing; without a renderer there is nothing to combine.</summary>
        public static void Combine(GameObject staticBatchRoot) { }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public static class RectTransformUtility
    {
        /// <summary>The canvas is flat at z = 0 and screen pixels are world units: the point maps onto itself.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, 0);
            return true;
        }
    }
}
