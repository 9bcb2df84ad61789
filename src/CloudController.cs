/*
 * Scrolls an object left at Speed units per second, and once its local x drops below -800, moves
 * it to x 800 so it loops.
 */
using UnityEngine;

public class CloudController : MonoBehaviour
{
    public const float Left = -800f;
    public const float Right = 800f;
    protected Transform Transform;

    public float Speed = 1.0f;

    public void Start()
    {
        this.Transform = this.transform;
    }

    public void Update()
    {
        Vector3 position = this.Transform.localPosition;
        if (position.x < Left) {
            position.x = Right;
            this.Transform.localPosition = position;
        } else {
            // Scaling by deltaTime keeps the speed independent of frame rate.
            this.Transform.Translate(-Time.deltaTime * this.Speed, 0f, 0f);
        }
    }
}
