using System;
using UnityEngine;
using UnityEngine.UI;

// The yes/no question box the canvas holds: a message, an accept and a decline button.
public class ConfirmBox : MonoBehaviour
{
	public Text Message;
	public Button AcceptButton;
	public Button DeclineButton;

	private Action OnAccept;
	private Action OnDecline;

	public static ConfirmBox Get()
	{
		return CanvasController.Instance ? CanvasController.Instance.ConfirmBox : null;
	}

	void Awake()
	{
		AcceptButton.onClick.AddListener(() => Close(true));
		DeclineButton.onClick.AddListener(() => Close(false));
	}

	public void Show(string message, Action onAccept, Action onDecline)
	{
		Message.text = message;
		OnAccept = onAccept;
		OnDecline = onDecline;
		gameObject.SetActive(true);
		if (OSInputController.Instance)
			OSInputController.Instance.OnNewButtonsShow();
	}

	// Hides the box and answers the question.
	public void Close(bool accepted)
	{
		Action answer = accepted ? OnAccept : OnDecline;
		OnAccept = OnDecline = null;
		gameObject.SetActive(false);
		if (answer != null)
			answer();
	}
}
