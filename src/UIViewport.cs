using UnityEngine;

/// <summary>
/// This script, when attached to a camera, will allow you to link the camera's viewport rectangle
/// to be the same as the specified 2D sprite's rectangle.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        mCam = camera;
        // When no camera is assigned, positions are projected through the main camera.
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    /// <summary>
    /// Update the camera's rectangle so that it remains pixel-perfect.
    /// </summary>

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 wp0 = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 wp1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so bottomRight gives the bottom edge. On a 1000x500 screen,
            // (100,400) and (300,100) give rect (0.1, 0.2, 0.2, 0.6).
            Rect rect = new Rect(wp0.x / Screen.width, wp1.y / Screen.height,
                (wp1.x - wp0.x) / Screen.width, (wp0.y - wp1.y) / Screen.height);
            // fullSize applies at full screen height; a height of 0.6 gives 0.6 × fullSize.
            float size = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
