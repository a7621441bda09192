using UnityEngine;

// The battle's camera.
public class CameraController : MonoBehaviour
{
    public static CameraController Instance;

    void Awake()
    {
        Instance = this;
    }
}
