using UnityEngine;
using UnityEngine.UI;

// The points a gentleman takes, shown for a moment.
public class PointsInflicted : MonoBehaviour
{
    public Text Text;
    public float Lifetime = 1f;

    public void Setup(int points)
    {
        Text.text = "-" + points;
        Destroy(gameObject, Lifetime);
    }
}
