// A plain stand-in for the Unity engine, which cannot run here: what src/ calls, and state for example/.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public record struct Color(float r, float g, float b);

    public enum Quaternion { identity }

    public enum ForceMode { Force, VelocityChange }

    public enum KeyCode { LeftArrow, RightArrow }

    public static class Input
    {
        public static KeyCode? held;
        public static bool GetKey(KeyCode key) => held == key;
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitting;
        /// <summary>
        /// Unity's Quit ends the application; here it only sets the flag that the command loop in
        /// Engine.Main checks.
        /// </summary>
        public static void Quit() => quitting = true;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject
    {
        public string name;
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public bool CompareTag(string tag) => gameObject.tag == tag;

        public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() => SceneManager.objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The clone gets only the name, active flag and position, with no components, unlike
            // Unity, which copies the original's components too.
            return new GameObject(original.name + "(Clone)") { activeSelf = original.activeSelf, transform = { position = position } };
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.Force ? force * (Time.deltaTime / mass) : force;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static string[] scenes = { "mainMenu", "Level1", "Level2", "ReadThis" };
        public static int loaded;
        public static int requested = -1;

        public static Scene GetActiveScene() => new Scene(scenes[loaded], loaded);
        public static void LoadScene(int buildIndex) => requested = buildIndex;
        public static void LoadScene(string sceneName) => requested = Array.IndexOf(scenes, sceneName);
    }
}

namespace UnityEngine.Events { }
