// Stand-in for the Unity engine: what charterscript and Program call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component {
	public GameObject gameObject;
	/// <summary>
	/// Unity clones the original; this stub makes an empty object at the position, ignoring
	/// original and rotation.
	/// </summary>
	public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) => new () { transform = { position = position } };
	public Transform transform => gameObject.transform;
	public Animation animation => GetComponent<Animation> ();
	public T GetComponent<T> () => (T) (object) gameObject.components.Find (component => component is T);
}

public class MonoBehaviour : Component { }

public class GameObject {
	internal List<Component> components = new ();
	public Transform transform;
	public GameObject () => transform = AddComponent<Transform> ();
	public T AddComponent<T> () where T : Component, new () {
		var component = new T { gameObject = this };
		components.Add (component);
		return component;
	}
	public void SendMessage (string methodName) =>
		components.ForEach (component => component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (component, null));
}

public class Transform : Component {
	public Vector3 position, eulerAngles, up = new (0, 1, 0);
	public int childCount;
	public Transform parent { set => value.childCount++; }
	public Vector3 TransformDirection (Vector3 direction) => new Vector3 (float.SinPi (eulerAngles.y / 180), 0, float.CosPi (eulerAngles.y / 180)) * direction.z;
	public void LookAt (Transform target) => eulerAngles.y = float.Atan2Pi (target.position.x - position.x, target.position.z - position.z) * 180;
}

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 forward => new (0, 0, 1);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
}

public enum Quaternion { identity }

public enum Color { red }

public static class Debug {
	public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
}

public static class Time {
	/// <summary>
	/// Fixed at one sixtieth of a second, unlike Unity's measured frame time.
	/// </summary>
	public static float deltaTime => 1 / 60f;
}

public static class Random {
	public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
}

public class CharacterController : Component {
	public void Move (Vector3 motion) => transform.position += motion;
}

public class Animation : Component {
	public string playing;
	public void CrossFade (string animation) => playing = animation;
}

public class RuntimeAnimatorController {
	public string name;
}

public record struct AnimatorStateInfo (string tag) {
	public bool IsTag (string tag) => tag == this.tag;
}

public class Animator : Component {
	public RuntimeAnimatorController runtimeAnimatorController;
	AnimatorStateInfo state;
	void Update () => state = new (runtimeAnimatorController?.name);
	public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) => state;
}

public class Collider : Component {
	public Collider () => Physics.colliders.Add (this);
}

public record struct RaycastHit (Collider collider);

public static class Physics {
	internal static List<Collider> colliders = new ();
	/// <summary>
	/// Hits the first listed collider whose position lies within one unit of the ray in x and z,
	/// ignoring height and collider shape, unlike Unity.
	/// </summary>
	public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = new (colliders.Find (c => {
			var v = c.transform.position + origin * -1;
			var t = v.x * direction.x + v.z * direction.z;
			return t >= 0 && t <= maxDistance && v.x * v.x + v.z * v.z - t * t <= 1;
		}));
		return hitInfo.collider != null;
	}
}
