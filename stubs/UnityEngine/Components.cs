// Stand-in for UnityEngine's components: holders for sprites, text, audio, 2D physics and the
// animator that draw, play and simulate nothing; Ping and the Android Java bridge.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine {

	public class Sprite : Object {
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) {
			return new Sprite { name = "screenshot " + texture.width + "x" + texture.height };
		}
	}

	public enum TextureFormat {
		RGB24 = 3
	}

	public class Texture2D : Object {
		public int width;
		public int height;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
		}

		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject[] cameras = GameObject.FindGameObjectsWithTag ("MainCamera");
				return cameras.Length > 0 ? cameras [0].GetComponent<Camera> () : null;
			}
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public void Play () {
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		}
	}

	public class AudioListener : Behaviour {
		public static bool pause;
		public static float volume = 1;
	}

	public enum ForceMode2D {
		Force,
		Impulse
	}

	public class Rigidbody2D : Component {
		public float angularVelocity;
		public bool isKinematic;
		public Vector2 centerOfMass;

		public void AddTorque (float torque, ForceMode2D mode) {
			angularVelocity += torque;
		}
	}

	public class HingeJoint2D : Behaviour {
		public Vector2 connectedAnchor;
	}

	public class Collider2D : Behaviour {
	}

	public class Collision2D {
	}

	public struct AnimatorStateInfo {
		internal string state;

		public bool IsName (string name) {
			return name == state || name == "Base." + state || name == "Base Layer." + state;
		}
	}

	/// <summary>
	/// Holds the parameters; the host's controller moves the state and sends the animation events.
	/// </summary>
	public class Animator : Behaviour {
		public string state = "New State";
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public static int StringToHash (string name) {
			return name.GetHashCode ();
		}

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo { state = state };
		}
	}

	/// <summary>
	/// A real echo through System.Net.NetworkInformation.Ping, sent only to a loopback address; any
	/// other address gets no answer, as on a machine with no other network. The answer counts from
	/// the next frame on, as an echo takes time.
	/// </summary>
	public class Ping {
		int frame = UnityHost.frameCount;
		public int time = -1;

		public Ping (string address) {
			if (IPAddress.TryParse (address, out IPAddress ip) && IPAddress.IsLoopback (ip)) {
				try {
					System.Net.NetworkInformation.PingReply reply = new System.Net.NetworkInformation.Ping ().Send (ip, 1000);
					if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) {
						time = (int)reply.RoundtripTime;
					}
				} catch (Exception e) {
					Debug.Log ("Ping failed: " + e.Message);
				}
			}
		}

		public bool isDone {
			get { return time >= 0 && UnityHost.frameCount > frame; }
		}
	}

	public static class AndroidJNI {
		public static int AttachCurrentThread () {
			return 0;
		}
	}

	/// <summary>
	/// Calls go to the plugin stand-in whose C# type has the Java class's full name.
	/// </summary>
	public class AndroidJavaObject {
		protected Type plugin;

		public void CallStatic (string methodName, params object[] args) {
			plugin.GetMethod (methodName).Invoke (null, args);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			return (T)plugin.GetMethod (methodName).Invoke (null, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) {
			plugin = typeof (AndroidJavaClass).Assembly.GetType (className, true);
		}
	}
}
