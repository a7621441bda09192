using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// A gentleman in the battle: his HP, and the UI of his side that SceneController.SetupGentelman wires.
public class PersonController : MonoBehaviour
{
    // His row in GentelmenList ("John", "Margaret", ...).
    public string GentelmanId;
    public string VoiceOverID;
    // 0 on the left, 1 on the right.
    public int Index;
    public int MaxHP = 30;
    public int HP;
    // Seconds the points he takes are shown before the battle goes on.
    public float PointsTime = 1f;

    public HandButton[] Hand = new HandButton[2];
    public GentelmanButton Pass;
    public GentelmanButton CupButton;
    public CardsUI CardsUI;
    public GameObject Cup;
    public RectTransform HPBar;
    public RectTransform HPBarBonus;
    public GameObject HPDestMarker;
    public Text GentelmanNameUI;
    public SentenceUI SentenceUI;
    public GameObject PointsSpawn;
    public SideNotifierUIController SideNotifierUI;

    private float HPBarWidth;

    void Awake()
    {
        HP = MaxHP;
    }

    void Start()
    {
        HPBarWidth = HPBar.sizeDelta.x;
    }

    public void OnHandButton(int index)
    {
        if (IsOnTurn())
            GameBaseController.Instance.OnHandButton(index);
    }

    public void OnPassed()
    {
        if (IsOnTurn())
            GameBaseController.Instance.OnPassed(Index);
    }

    public void OnDrinkTea()
    {
        if (IsOnTurn())
            GameBaseController.Instance.OnTeaDrinking();
    }

    private bool IsOnTurn()
    {
        return GameBaseController.Instance && GameBaseController.Instance.GetCurrentPlayerIndex() == Index;
    }

    // Lowers his HP, sizes his HP bar, shows the points; the listener is told once they have been shown.
    public void InflictPoints(int points, IPointsInflictedListener listener)
    {
        HP = Mathf.Max(HP - points, 0);
        Debug.Log(GentelmanId + " takes " + points + " points, HP left: " + HP);
        HPBar.sizeDelta = new Vector2(HPBarWidth * HP / MaxHP, HPBar.sizeDelta.y);
        if (RazerController.Instance)
            RazerController.Instance.OnHPChange(Index == 0, (float)HP / MaxHP);
        Instantiate(SceneController.Instance.PointsPrefab, PointsSpawn.transform).Setup(points);
        StartCoroutine(TellInflicted(listener));
    }

    IEnumerator TellInflicted(IPointsInflictedListener listener)
    {
        yield return new WaitForSeconds(PointsTime);
        listener.OnPointsInflicted();
    }
}
