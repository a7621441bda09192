using Google2u;
using UnityEngine;

// Makes the battle's gentlemen from their GentelmenList rows.
public class GentelmanManager
{
    private static GentelmanManager _Instance;
    public static GentelmanManager Instance { get { return _Instance ?? (_Instance = new GentelmanManager()); } }

    // A copy of the scene's gentleman prefab for row `id`, set up on his side.
    public PersonController CreateGentelman(string id, bool onLeft)
    {
        GentelmenListRow row = GentelmenList.Instance.GetRow(id);
        PersonController gentelman = Object.Instantiate(SceneController.Instance.GentelmanControllerPrefab);
        gentelman.name = id;
        gentelman.GentelmanId = id;
        gentelman.VoiceOverID = row._VO_ID;
        SceneController.Instance.SetupGentelman(gentelman, onLeft);
        gentelman.GentelmanNameUI.text = row._Name;
        return gentelman;
    }
}
