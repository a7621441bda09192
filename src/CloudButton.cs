using UnityEngine;

// An atom's button on the shared board; a click hands its index to the battle.
public class CloudButton : HandButton
{
    public int Index;

    void Awake()
    {
        onClick.AddListener(() => GameBaseController.Instance.OnCloudButton(Index));
    }
}
