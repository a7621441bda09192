using UnityEngine;

// A gentleman in the battle.
public class PersonController : MonoBehaviour
{
    // His row in GentelmenList ("John", "Margaret", ...).
    public string GentelmanId;
}
