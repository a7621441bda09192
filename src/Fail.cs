/*
 * Applies a penalty to one player and then closes out the failure. Setup or SetupFromTimer must
 * run first to record the target player and whether a button or the Timer triggered it.
 * OnInflicting passes the points to that player with this object as listener, and
 * OnPointsInflicted finishes the sequence.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Fail : MonoBehaviour, IPointsInflictedListener
{
	private int CurrentPlayerIndex;
	private GameObject Origin;

	public AudioSource Audio;
	public AudioClip WrongClip;
	public GameObject PointsPrefab;	
	public AudioClip DamageClip; 
	public AudioClip FinalDamageClip;

	private bool FromButton;

	public void Setup(GameObject origin, int CurrentPlayerIndex)
	{
		Origin = origin;
		this.CurrentPlayerIndex = CurrentPlayerIndex;
		FromButton = true;
	}

	public void SetupFromTimer(int CurrentPlayerIndex)
	{
		Origin = Timer.Instance.gameObject;
		this.CurrentPlayerIndex = CurrentPlayerIndex;
		FromButton = false;
	}

	public void OnInflicting(int points)
	{
		GameBaseController.Instance.Players [CurrentPlayerIndex].InflictPoints (points, this);
	}

	/// <summary>
	/// Runs once the player reports back. Only the button path resets the button's text colour and
	/// hides the button; the game controller is told the failure is finished in both cases.
	/// </summary>
	public void OnPointsInflicted()
	{
		if (FromButton)
		{
			Origin.GetComponentInChildren<Text> ().color = Color.white;
			Origin.SetActive (false);
		}
		GameBaseController.Instance.OnFailFinished();
	}
}
