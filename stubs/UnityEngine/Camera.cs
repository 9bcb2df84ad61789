// Stand-in for Unity's Camera: an orthographic view drawn into its rect, a part of the screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main;

		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 1;

		void Awake()
		{
			if (main == null) main = this;
		}

		// Screen pixels of a world point; the camera's position is the middle of its rect.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float width = rect.width * Screen.width;
			float height = rect.height * Screen.height;
			float pixels = height / (2 * orthographicSize);
			Vector3 local = position - transform.position;
			return new Vector3(rect.x * Screen.width + width / 2 + local.x * pixels,
				rect.y * Screen.height + height / 2 + local.y * pixels, local.z);
		}
	}
}
