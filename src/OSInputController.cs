/*
 * Drives menu and selection-screen navigation from the keyboard and from two Rewired gamepad
 * players, on top of Unity's EventSystem. LateUpdate runs every frame and works in steps: it
 * chooses which pads to read from the current game or selection state, turns axes and arrow keys
 * into directions, and checks the current selection with CanObjectBeSelected. It then either
 * submits the selected control or moves focus, first to a navigation neighbour and otherwise to an
 * edge selectable found by scanning. Escape is latched in the static WasEscape and cleared at the
 * end of LateUpdate. Any mouse activity ends digital navigation.
 */
using System;
using Rewired;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OSInputController : MonoBehaviour
{
	public static OSInputController Instance = null;

	/// <summary>
	/// Both players stay null if Rewired was not ready in Awake, so every read checks for null;
	/// CurrentRewiredPlayer is reassigned at the start of each LateUpdate.
	/// </summary>
	private Player RewiredPlayer0;
	private Player RewiredPlayer1;
	private Player CurrentRewiredPlayer;
	/// <summary>
	/// An axis counts as a direction only beyond ±0.9. When both pads are read, their axes are
	/// summed, so two sticks at 0.5 each give 1.0 and pass.
	/// </summary>
	private float DeadZone = 0.9f;
	private float LastHorizontal;
	private float LastVertical;
	/// <summary>
	/// Auto-repeat: a held direction acts when the timer is at 0, waits InputRepeatDelay (0.5 s)
	/// before the first repeat, and then repeats every InputRepeatInterval (0.15 s); see the timer
	/// update at the end of the navigation branch.
	/// </summary>
	private float InputRepeatTimer;
	private float InputRepeatInterval = 0.15f;
	private float InputRepeatDelay = 0.50f;
	private bool WasFirstInput = true;

	/// <summary>
	/// Set by UpdateEscape and cleared at the end of LateUpdate; while it is set, IsEscape reports
	/// false for the rest of the frame.
	/// </summary>
	public static bool WasEscape = false;

	/// <summary>
	/// The object chosen by the last digital move; LateUpdate compares it with the current
	/// selection to spot changes made with the mouse.
	/// </summary>
	private GameObject LastSelectedObject;
	private bool DigitalNavigationActive = false;
	/// <summary>
	/// Set after a submit click or an escape; OnNewButtonsShow only requests an auto-selection when
	/// this is true.
	/// </summary>
	private bool WasOnClickBySubmit;
	private Vector3 LastMousePosition = Vector3.zero;
	/// <summary>
	/// Makes the next navigation step behave like a Down press; it stays set until a step actually
	/// changes the selection.
	/// </summary>
	private bool ShouldSelectNext;
	private bool LastDigitalNavigationActive;
	/// <summary>
	/// Counts frames with no usable selection; it resets to 0 whenever the current selection passes
	/// validation.
	/// </summary>
	private int NoSelectionTicks;

	public bool GamePadsEnabled = true;
	public bool KeyboardNavigationEnabled = true;

	#region Unity Callbacks
	private void Awake()
	{
		Instance = this;
		// Rewired may not be initialised yet; in that case only the keyboard can drive input.
		if (ReInput.isReady)
		{
			RewiredPlayer0 = ReInput.players.GetPlayer (0);
			RewiredPlayer1 = ReInput.players.GetPlayer (1);
		}
	}

	private void Start ()
	{
	}

	/// <summary>
	/// True only while the selected object has a focused, active InputField, so Backspace, Space
	/// and arrows typed into the field are not read as navigation.
	/// </summary>
	private bool IsCurrentSelectionAnActiveInputField()
	{
		if (EventSystem.current && EventSystem.current.currentSelectedGameObject)
		{
			InputField inputField = EventSystem.current.currentSelectedGameObject.GetComponent<InputField> ();
			if (inputField && inputField.isActiveAndEnabled && inputField.isFocused)
				return true;
		}
		return false;
	}

	/// <summary>
	/// With canBeBackButton false, only Escape and Backspace count. A hit latches WasEscape and
	/// WasOnClickBySubmit, so later IsEscape calls in this frame return false.
	/// </summary>
	public void UpdateEscape(bool canBeBackButton = true)
	{
		if (IsCurrentSelectionAnActiveInputField ())
			return;

		if (Input.GetKeyDown(KeyCode.Escape) || 
			(!IsCurrentSelectionAnActiveInputField() && Input.GetKeyDown(KeyCode.Backspace)) ||
			(canBeBackButton && (
				(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Back")) || 
				(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Back")))))
		{
			WasEscape = true;
			WasOnClickBySubmit = true;
		}
	}

	/// <summary>
	/// Checks the same keys as UpdateEscape but latches nothing. It returns false when UpdateEscape
	/// already fired this frame.
	/// </summary>
	public bool IsEscape(bool canBeBackButton = true)
	{
		if (IsCurrentSelectionAnActiveInputField ())
			return false;

		if (!WasEscape)
		{
			if (Input.GetKeyDown(KeyCode.Escape) || 
				(!IsCurrentSelectionAnActiveInputField() && Input.GetKeyDown(KeyCode.Backspace)) ||
				(canBeBackButton && (
					(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Back")) || 
					(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Back")))))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Also true for the Cancel button on either pad, even when only one player is being read for
	/// navigation.
	/// </summary>
	public bool IsCancel()
	{
		if (IsEscape(true) || 
			(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Cancel")) || 
			(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Cancel")))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The keyboard accepts Return, keypad Enter or Space (Space is ignored while typing). Pads
	/// need GamePadsEnabled and a non-null CurrentRewiredPlayer even when both pads are read, so no
	/// pad submits before the first LateUpdate. onlyCurrentPlayer limits the check to that one
	/// player.
	/// </summary>
	public bool IsSubmit(bool onlyCurrentPlayer = false)
	{
		if ((KeyboardNavigationEnabled && 
				(Input.GetKeyDown(KeyCode.Return) || 
				 Input.GetKeyDown(KeyCode.KeypadEnter) || 
				(!IsCurrentSelectionAnActiveInputField() && Input.GetKeyDown(KeyCode.Space)))) || 
			(GamePadsEnabled && CurrentRewiredPlayer != null && 
			 	(onlyCurrentPlayer ? CurrentRewiredPlayer.GetButtonDown("Submit") :
			   	(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Submit")) || 
				(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Submit")))))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rules for a focus target: it must exist and be active in the hierarchy. While
	/// ConfirmBox.Get() is shown, only its Accept and Decline buttons pass. Non-interactable
	/// Selectables fail, as does a SelectionButton whose parent SelectionElement has a non-zero
	/// Index. While CanvasController's ConfirmBox is active, the object must sit below it.
	/// Otherwise, during pause, anything but an InputField must sit under an ancestor named
	/// "InGameMenu".
	/// </summary>
	private static bool CanObjectBeSelected(GameObject obj)
	{
		if (obj && obj.activeInHierarchy)
		{
			Selectable selObj = obj.GetComponent<Selectable>();
			if (!selObj || selObj.navigation.mode != Navigation.Mode.None)
			{
				if (ConfirmBox.Get() && ConfirmBox.Get().gameObject.activeInHierarchy && ConfirmBox.Get().AcceptButton && 
					ConfirmBox.Get().DeclineButton && ConfirmBox.Get().AcceptButton.gameObject != obj && 
					ConfirmBox.Get ().DeclineButton.gameObject != obj) {
					Debug.LogError("1");
					return false;
				}
			}
			if (selObj && !selObj.interactable)
			{
				Debug.LogError("2");
				return false;
			}

			SelectionButton button = obj.GetComponent<SelectionButton>();
			if (button && button.Parent) {				
				SelectionElement spr = button.Parent.GetComponent<SelectionElement>();
				if (spr && spr.Index != 0)
				{
					Debug.LogError("3");
					return false;
				}
			}

			InputField inputField = obj.GetComponent<InputField> ();

			if (CanvasController.Instance && CanvasController.Instance.ConfirmBox &&
				CanvasController.Instance.ConfirmBox.gameObject.activeSelf)
			{
				// The walk starts at the parent, so the ConfirmBox root object itself does not
				// count as inside.
				Transform parent = obj.transform.parent;
				bool innerConfirmBox = false;
				while (parent != null)
				{
					if (parent.gameObject == CanvasController.Instance.ConfirmBox.gameObject)
					{
						innerConfirmBox = true;
						break;
					}
					parent = parent.parent;
				}

				if (!innerConfirmBox)
				{
					Debug.LogError("4");
					return false;
				}
			}
			else if (!inputField)
			{
				if (GameBaseController.Instance && GameBaseController.Instance.Paused)
				{
					Transform parent = obj.transform.parent;
					bool innerPauseMenu = false;
					while (parent != null)
					{
						if (parent.name == "InGameMenu")
						{
							innerPauseMenu = true;
							break;
						}
						parent = parent.parent;
					}

					if (!innerPauseMenu)
					{
						Debug.LogError("5");
						return false;
					}
				}
			}
			return true;
		}
		Debug.LogError("6");
		return false;
	}

	private void LateUpdate()
	{
		// Returns before WasEscape is cleared, so a latched escape persists while the splash
		// background is active.
		if (NewStartController.Instance && NewStartController.Instance.SplashScreenBackground &&
			NewStartController.Instance.SplashScreenBackground.activeInHierarchy) {return;}

		bool shouldResetInput = false;

		float horizontal = 0;
		float vertical = 0;

		CurrentRewiredPlayer = RewiredPlayer0;
		bool onlyCurrent = false;

		// GENTELMAN states read only player 0 and the _2 states only player 1; other selection
		// states read both. In game, the pad follows GetCurrentPlayerIndex, and both pads are read
		// while paused.
		if (NewSelectionController.Instance)
		{
			switch (NewSelectionController.Instance.State)
			{
			case NewSelectionController.SelectionState.GENTELMAN:
			case NewSelectionController.SelectionState.INFO_GENTELMAN:
				onlyCurrent = true;
				break;
			case NewSelectionController.SelectionState.GENTELMAN_2:
			case NewSelectionController.SelectionState.INFO_GENTELMAN_2:
				onlyCurrent = true;
				CurrentRewiredPlayer = RewiredPlayer1;
				break;						
			}
		}
		else if (GameBaseController.Instance)
		{
			if (GameBaseController.Instance.GetCurrentPlayerIndex() == 1)
			{
				CurrentRewiredPlayer = RewiredPlayer1;
			}
			if (!GameBaseController.Instance.Paused)
			{
				onlyCurrent = true;
			}
		}

		if (GamePadsEnabled)
		{
			if (onlyCurrent)
			{
				if (CurrentRewiredPlayer != null)
				{
					horizontal = CurrentRewiredPlayer.GetAxis("Horizontal");
					vertical = CurrentRewiredPlayer.GetAxis("Vertical");
				}
			}
			else
			{
				if (RewiredPlayer0 != null)
				{
					horizontal = RewiredPlayer0.GetAxis("Horizontal");
					vertical = RewiredPlayer0.GetAxis("Vertical");
				}
				if (RewiredPlayer1 != null)
				{
					horizontal += RewiredPlayer1.GetAxis("Horizontal");
					vertical += RewiredPlayer1.GetAxis("Vertical");
				}
			}

			// Info, Next and Previous are tested in that order, so at most one fires per frame.
			// Info clicks the wheel's selected element, and Next and Previous press the frame's
			// right and left buttons when those are interactable.
			if (SelectionWheeler.Instance && SelectionFrame.Instance && CurrentRewiredPlayer != null)
			{				
				if ((onlyCurrent ? CurrentRewiredPlayer.GetButtonDown("Info") : 
					(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Info")) || 
					(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Info"))))
				{
					if (SelectionWheeler.Instance.GetSelected() &&
						 SelectionWheeler.Instance.GetSelected().SelectionButton &&
						 SelectionWheeler.Instance.GetSelected().SelectionButton.interactable)
						{
						SelectionWheeler.Instance.GetSelected().OnClick();
					}
				}
				else if ((onlyCurrent ? CurrentRewiredPlayer.GetButtonDown("Next") : 
					(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Next")) || 
					(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Next"))))
				{
					if (SelectionFrame.Instance.RightButton.interactable)
					{
						SelectionFrame.Instance.RightButton.onClick.Invoke();
					}
				}
				else if ((onlyCurrent ? CurrentRewiredPlayer.GetButtonDown("Previous") : 
					(RewiredPlayer0 != null && RewiredPlayer0.GetButtonDown("Previous")) || 
					(RewiredPlayer1 != null && RewiredPlayer1.GetButtonDown("Previous"))))
				{
					if (SelectionFrame.Instance.LeftButton.interactable)
					{
						SelectionFrame.Instance.LeftButton.onClick.Invoke();
					}
				}
			}
		}

		// Arrow keys use GetKey rather than GetKeyDown, so holding a key relies on the repeat
		// timer instead of producing one step.
		bool left = 
			(KeyboardNavigationEnabled && Input.GetKey (KeyCode.LeftArrow)) || 
			horizontal < -DeadZone;
		bool right = 
			(KeyboardNavigationEnabled && Input.GetKey (KeyCode.RightArrow)) || 
			horizontal > DeadZone;
		bool up = 
			(KeyboardNavigationEnabled && Input.GetKey (KeyCode.UpArrow)) || 
			vertical > DeadZone;
		bool down = 
			(KeyboardNavigationEnabled && Input.GetKey (KeyCode.DownArrow)) || 
			vertical < -DeadZone;

		GameObject obj = null;
		Selectable sel = null;

		if (GamePadsEnabled || KeyboardNavigationEnabled)
		{		
			if (EventSystem.current && EventSystem.current.currentSelectedGameObject)
			{
				// A selection that fails validation is deselected and cleared, leaving obj null;
				// the next direction then uses the fallback scan.
				if (!IsCurrentSelectionAnActiveInputField()&& !CanObjectBeSelected (EventSystem.current.currentSelectedGameObject))
				{
					Selectable currentSel = EventSystem.current.currentSelectedGameObject.GetComponent<Selectable> ();
					if (currentSel)
						OnDeselect (currentSel);
					EventSystem.current.SetSelectedGameObject (null);
				}
				else
				{
					obj = EventSystem.current.currentSelectedGameObject;
					if (obj)
						sel = obj.GetComponent<Selectable> ();
					NoSelectionTicks = 0;
				}
			}
			else
				NoSelectionTicks++;
		}
		else
			NoSelectionTicks++;

		// LastHorizontal and LastVertical keep the axis value only past the dead zone and 0
		// otherwise.
		if (Mathf.Abs (horizontal) > DeadZone)
			LastHorizontal = horizontal;
		else
			LastHorizontal = 0f;
		
		if (Mathf.Abs (vertical) > DeadZone)
			LastVertical = vertical;
		else
			LastVertical = 0f;

		LastDigitalNavigationActive = DigitalNavigationActive;

		bool submit = IsSubmit (onlyCurrent);
		// Voice-over only blocks input when submit or cancel was pressed this frame while VOPlayer
		// audio is playing.
		bool voiceOverPlaying = (submit || IsCancel ()) && SceneController.Instance && VOPlayer.Instance && VOPlayer.Instance.IsAudioPlaying ();

		// While typing into a focused field the frame stops here, before the repeat timer, mouse
		// handling and WasEscape reset.
		if (!voiceOverPlaying && IsCurrentSelectionAnActiveInputField ()) {return;}

		if (voiceOverPlaying)
		{
			// Submit and navigation are ignored while voice-over audio plays.
		}
		else if (submit && sel && sel.gameObject.activeInHierarchy && sel.interactable)
		{
			MainMenuButton mainMenuBut = sel.GetComponent<MainMenuButton> ();
			SelectionBottomButton selBut = sel.GetComponent<SelectionBottomButton> ();
			if ((!mainMenuBut || mainMenuBut.CanOnClick) && (!selBut || selBut.CanOnClick))
			{
				if (mainMenuBut)
				{					
					mainMenuBut.OnClick ();
					WasOnClickBySubmit = true;
				}
				else if (selBut)
				{					
					selBut.OnClick ();
					WasOnClickBySubmit = true;
				}
				else
				{
					Button button = sel.GetComponent<Button> ();
					if (button)
					{
						button.onClick.Invoke ();
						WasOnClickBySubmit = true;
					}
				}

				// Submitting on a Slider whose parent has a MainMenuSlider moves focus to that
				// MainMenuSlider's Button.
				Slider slider = obj.GetComponent<Slider> ();
				if (slider && slider.transform.parent)
				{
					MainMenuSlider parentSlider = slider.transform.parent.GetComponent<MainMenuSlider> ();
					if (parentSlider && parentSlider.Button)
					{
						OnSelect (parentSlider.Button);
						sel = parentSlider.Button;
						DigitalNavigationActive = true;
						shouldResetInput = true;

						LastSelectedObject = obj;
					}
				}
			}
		}
		else if (left || right || up || down || ShouldSelectNext)
		{		
			if (ShouldSelectNext)
				down = true;
			
			// A step is taken only when the repeat timer is at 0, on first press or after a repeat
			// interval elapses.
			if (InputRepeatTimer <= 0)
			{
				Debug.Log("Left :" + left + ", Right :" + right + ", Up :" + up + ", Down :" + down);

				bool earlyReturn = false;
				bool skipPosition = false;
				if (obj)
				{
					// On the selection screen, Up from a bottom button returns to the wheel's
					// selected element. Left or right alone on the Index 0 element rotates the
					// wheel by one, except in INFO states or while info slides. skipPosition stays
					// set even when rotation is blocked, so the generic search does not run.
					if (NewSelectionController.Instance && SelectionWheeler.Instance)
					{
						bool wasSelectionChanged = false;
						SelectionBottomButton selBottomBut = sel.GetComponent<SelectionBottomButton> ();
						if (selBottomBut && up)
						{
							SelectionElement selection = SelectionWheeler.Instance.GetSelected ();
							if (selection && selection.SelectionButton)
							{
								obj = selection.SelectionButton.gameObject;
								selection.SelectionButton.Select ();
								skipPosition = true;
								wasSelectionChanged = true;
							}
						}
						else if (right || left)
						{
							if (!up && !down)
							{
								SelectionButton selButton = obj.GetComponent<SelectionButton> ();
								if (selButton && selButton.Parent)
								{
									SelectionElement selectionElement = selButton.Parent.GetComponent<SelectionElement> ();
									if (selectionElement && selectionElement.Index == 0)
									{
										skipPosition = true;

										if (NewSelectionController.Instance.State != NewSelectionController.SelectionState.INFO_GENTELMAN &&
										   NewSelectionController.Instance.State != NewSelectionController.SelectionState.INFO_GENTELMAN_2 &&
										    !SelectionWheeler.Instance.IsInfoSliding())
									    {
											if (right)
												SelectionWheeler.Instance.OnSelect (1);
											else if (left)
												SelectionWheeler.Instance.OnSelect (-1);										
											wasSelectionChanged = true;
										}
									}
								}
							}
						}

						// The wheel or Select may have moved the EventSystem selection, so obj and
						// sel are re-read from it.
						if (wasSelectionChanged)
						{
							OnDeselect (sel);
							if (EventSystem.current && EventSystem.current.currentSelectedGameObject)
							{
								obj = EventSystem.current.currentSelectedGameObject;
							}
							if (obj)
								sel = obj.GetComponent<Selectable> ();
							shouldResetInput = true;

							if (obj)
							{
								DigitalNavigationActive = true;
								LastSelectedObject = obj;						
							}
						}
					}
					
					if (!skipPosition)
					{
						Selectable currentSelected = obj.GetComponent<Selectable> ();
						if (currentSelected)
						{
							Selectable lastButton = null;

							Slider slider = obj.GetComponent<Slider> ();
							// Horizontal input on a left-to-right slider changes its value in
							// tenths. For example, 0.37 minus 0.1 gives 0.27, and rounding gives
							// 0.3. Focus leaves only from 0 going left or from 1 going right.
							// Without a neighbour, earlyReturn ends the step with the slider
							// keeping focus.
							if (!up && !down && slider && slider.direction == Slider.Direction.LeftToRight)
							{
								if (left && !right)
								{
									if (slider.value > 0f)
									{
										slider.value = Mathf.Clamp (Mathf.Round((slider.value - 0.1f) * 10f) / 10f, 0f, 1f);
									}
									else
										lastButton = currentSelected.FindSelectableOnLeft ();
								}
								else if (right && !left)
								{
									if (slider.value < 1f)
									{
										slider.value = Mathf.Clamp (Mathf.Round((slider.value + 0.1f) * 10f) / 10f, 0f, 1f);
									}
									else
										lastButton = currentSelected.FindSelectableOnRight ();
								}
								if (!lastButton)
								{
									earlyReturn = true;
								}
							}
							else
							{						
								// Follows Unity navigation links in the pressed direction for up
								// to 100 hops, skipping targets that fail CanObjectBeSelected. The
								// search ends at a dead end or a self-link. Opposite directions
								// pressed together cancel out, and a vertical result overrides a
								// horizontal one.
								Selectable lastSelectableButton = currentSelected;
								Selectable nextButton = null;

								int count = 100;
								while (count-- > 0)
								{
									if (left && !right)
									{
										nextButton = lastSelectableButton.FindSelectableOnLeft ();
									}
									if (right && !left)
									{
										nextButton = lastSelectableButton.FindSelectableOnRight ();
									}
									if (up && !down)
									{				
										nextButton = lastSelectableButton.FindSelectableOnUp ();
									}
									if (down && !up)
									{
										nextButton = lastSelectableButton.FindSelectableOnDown ();
									}

									if (nextButton && CanObjectBeSelected (nextButton.gameObject))
									{
										lastButton = nextButton;
										break;
									}										

									if (!nextButton || nextButton == lastSelectableButton)
										break;

									lastSelectableButton = nextButton;
								}
							}

							if (!earlyReturn)
							{
								if (lastButton)
								{
									OnDeselect (sel);
									obj = lastButton.gameObject;
									OnSelect (lastButton);
									shouldResetInput = true;
								}
								else
								{
									// No valid neighbour clears obj, which sends this step into
									// the fallback scan below.
									obj = null;
								}
							}
						}
					}
				}

				if (!earlyReturn && !skipPosition)
				{
					// Scans every navigable, active, interactable, clickable selectable that is
					// not a Slider. It keeps the one farthest against the pressed direction: Left
					// picks the largest x and Down the largest y, so focus enters from the
					// opposite edge. On the selection screen, left and right are swapped first.
					if (obj == null)
					{
						if (Selectable.allSelectables.Count > 0 && Selectable.allSelectables[0])
						{
							Selectable lastSelectable = null;
							{						
								if (NewSelectionController.Instance)
								{
									bool tmp = right;
									right = left;
									left = tmp;
								}

								for (int i = 0; i < Selectable.allSelectables.Count; ++i)
								{
									Selectable selectable = Selectable.allSelectables[i];

									if (selectable)
									{									
										if (selectable.navigation.mode != Navigation.Mode.None && selectable.isActiveAndEnabled && selectable.interactable)
										{																			
											if (selectable.GetComponent<Slider> ())
												continue;
											
											MainMenuButton menuBut = selectable.GetComponent<MainMenuButton> ();
											if (menuBut && !menuBut.CanOnClick)
												continue;
											
											SelectionBottomButton selBut = selectable.GetComponent<SelectionBottomButton> ();
											if (selBut && !selBut.CanOnClick)
												continue;
											
											if (CanObjectBeSelected (selectable.gameObject) == false)
											{
												continue;
											}
											
											if (!lastSelectable)
											{
												lastSelectable = selectable;
											}
											else if (lastSelectable)
											{
												if (left)
												{
													if (selectable.transform.position.x > lastSelectable.transform.position.x)
													{
														lastSelectable = selectable;
													}
												}
												else if (right)
												{
													if (selectable.transform.position.x < lastSelectable.transform.position.x)
													{
														lastSelectable = selectable;
													}
												}
												else if (up)
												{
													if (selectable.transform.position.y < lastSelectable.transform.position.y)
													{
														lastSelectable = selectable;
													}
												}
												else if (down)
												{
													if (selectable.transform.position.y > lastSelectable.transform.position.y)
													{
														lastSelectable = selectable;
													}
												}										
											}
										}
									}
								}
							}
							if (lastSelectable)
							{
								OnDeselect (sel);
								obj = lastSelectable.gameObject;
								OnSelect (lastSelectable);
								shouldResetInput = true;
							}
						}
					}

					if (obj)
					{
						DigitalNavigationActive = true;
						LastSelectedObject = obj;
					}
					// ShouldSelectNext is cleared only after a step really changed the selection,
					// so it keeps retrying on later frames.
					if (shouldResetInput && ShouldSelectNext)
						ShouldSelectNext = false;
				}
			}

			// Trace: press at t=0 acts, and the timer grows until it passes 0.5 because
			// WasFirstInput is false. It then resets to 0 and acts, and with WasFirstInput now
			// true it repeats every 0.15 s. Releasing every direction resets both.
			InputRepeatTimer += Time.unscaledDeltaTime;
			if (InputRepeatTimer > (WasFirstInput ? InputRepeatInterval : InputRepeatDelay))
			{
				InputRepeatTimer = 0;
				WasFirstInput = true;
			}
		}
		else
		{
			InputRepeatTimer = 0;
			WasFirstInput = false;
		}

		if (DigitalNavigationActive)
		{
			// LastMousePosition only advances on moves over 2 pixels, so slow drift adds up until
			// it passes that threshold.
			bool mouseMove = (Input.mousePosition - LastMousePosition).magnitude > 2f;
			if (mouseMove)
				LastMousePosition = Input.mousePosition;		

			// Mouse buttons, scrolling or movement end digital navigation, but only once the
			// selection differs from the one navigation last set.
			if (LastSelectedObject != obj)
			{
				if (Input.GetMouseButton(0) || 
			    	Input.GetMouseButton(1) || 
				    Input.GetMouseButton(2) || 
					Input.mouseScrollDelta != Vector2.zero || mouseMove)
				{
					if (!LastSelectedObject)
					{
						Debug.LogError("DigitalNavigationActive 1");
					}
					if (LastSelectedObject != obj)
					{
						Debug.LogError("DigitalNavigationActive 2");
					}

					DigitalNavigationActive = false;
					shouldResetInput = true;
				}
			}
			
			// After a selection change, the MainMenuHands pointer is hidden unless the new object
			// is a MainMenuButton or SelectionBottomButton.
			if (shouldResetInput)
			{
				if (MainMenuHands.Instance && MainMenuHands.Instance.IsShowed &&
					MainMenuHands.Instance.CurrentTargetObject != null)
				{
					if (!obj || (!obj.GetComponent<MainMenuButton> () && !obj.GetComponent<SelectionBottomButton> ()))
					{
						Debug.LogError("MainMenuHands.Instance.Hide");
						MainMenuHands.Instance.Hide();
					}
				}
			}
		}

		// IsSelectedByInputController is true only for digital focus on Index 0 outside INFO
		// states. While info is sliding there, the previous value is kept.
		if (SelectionFrame.Instance && NewSelectionController.Instance && SelectionWheeler.Instance)
		{
			if (obj && DigitalNavigationActive)
			{
				SelectionButton selButton = obj.GetComponent<SelectionButton> ();
				if (selButton && selButton.Index == 0)
				{
					if (NewSelectionController.Instance.State != NewSelectionController.SelectionState.INFO_GENTELMAN &&
						NewSelectionController.Instance.State != NewSelectionController.SelectionState.INFO_GENTELMAN_2)
					{
						if (!SelectionWheeler.Instance.IsInfoSliding())
						{
							SelectionFrame.Instance.IsSelectedByInputController = true;
						}
					}
					else
						SelectionFrame.Instance.IsSelectedByInputController = false;
				}
				else
					SelectionFrame.Instance.IsSelectedByInputController = false;
			}
			else
				SelectionFrame.Instance.IsSelectedByInputController = false;
		}

		WasEscape = false;
	}
	#endregion
	
	/// <summary>
	/// When new buttons appear after a submit or escape and nothing active is selected, the next
	/// LateUpdate step auto-selects as if Down were pressed.
	/// </summary>
	public void OnNewButtonsShow()
	{
		if (KeyboardNavigationEnabled || GamePadsEnabled)
		{
			if (WasOnClickBySubmit && EventSystem.current)
			{
				if (!EventSystem.current.currentSelectedGameObject || !EventSystem.current.currentSelectedGameObject.active)
				{
					ShouldSelectNext = true;
					Debug.LogError("OnNewButtonsShow");
				}
			}
		}
	}

	/// <summary>
	/// Only MainMenuButton has deselect handling, which tells VerticalButtonPanel its Index.
	/// </summary>
	public void OnDeselect(Selectable sel)
	{
		if (sel)
		{
			MainMenuButton menuBut = sel.GetComponent<MainMenuButton> ();
			if (menuBut && VerticalButtonPanel.Instance)
			{
				VerticalButtonPanel.Instance.OnDeselect (menuBut.Index);
			}
		}
	}

	/// <summary>
	/// A MainMenuButton is selected through VerticalButtonPanel rather than Select(); every other
	/// Selectable calls Select() directly.
	/// </summary>
	public void OnSelect(Selectable sel)
	{
		if (sel)
		{
			Debug.Log("OnSelect: " + sel);
			bool handled = false;
			MainMenuButton menuBut = sel.GetComponent<MainMenuButton> ();
			if (menuBut && VerticalButtonPanel.Instance)
			{
				VerticalButtonPanel.Instance.OnSelect (menuBut.Index);
				handled = true;
			}
			if (!handled)
				sel.Select ();
		}
	}

	public bool IsDigitalNavigationActive
	{
		get
		{
			return DigitalNavigationActive;
		}
	}
}
