using UnityEngine;

// The battle's camera.
public class CameraController : MonoBehaviour
{
}
