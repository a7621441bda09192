/*
 * Mirrors the game's state on Razer Chroma lighting through the Colore library: purple menu
 * lighting, a battle colour with HP and clock gauges, an orange/black sudden-death blink and a
 * pulsing win or loss colour. A private State value decides what may draw. Clock, side and HP
 * updates are ignored outside BATTLE, Update animates only in FINISH, and the sudden-death
 * coroutine stops once the state changes. The mouse and mousepad layouts live in two buffers that
 * each method edits in place and then pushes to the devices, so earlier gauges stay lit until
 * overwritten. The buffers and device handle exist only after Start has initialized Chroma.
 */
using UnityEngine;
using System;
using System.Collections;
using Corale.Colore.Core;
using Corale.Colore.Razer.Keyboard;
using Corale.Colore.Razer.Mouse;
using Corale.Colore.Razer.Mouse.Effects;
using Corale.Colore.Razer.Mousepad;
using Corale.Colore.Razer.Mousepad.Effects;
using Color = UnityEngine.Color;

public class RazerController : MonoBehaviour
{
	private static RazerController _Instance = null;
	/// <summary>
	/// Finds the first RazerController in the scene on first use, but returns null while Chroma is
	/// missing or uninitialized, so callers that test the result before calling never reach the
	/// drawing methods without a device.
	/// </summary>
	public static RazerController Instance
	{
		get 
		{
			if (_Instance == null)
			{
				var objects = (RazerController[])FindObjectsOfType(typeof(RazerController));
				if (objects.Length > 0) 
					_Instance = objects[0];
			}
			if (_Instance)
			{
				if (_Instance.ChromaInstance == null || false == _Instance.ChromaInstance.Initialized)
					return (null);
			}
			return _Instance; 
		}
	}

	private enum State
	{
		MENU,
		BATTLE,
		SUDDENDEATH,
		FINISH,
	}

	IChroma ChromaInstance;
	State CurrentState;
	/// <summary>
	/// Phase of the sudden-death blink, flipped on every tick; true means the tick paints orange.
	/// </summary>
	bool IsRed = false;

	/// <summary>
	/// Last side passed to OnBattleSide, stored even outside battle so SwitchBattleSide toggles
	/// from it.
	/// </summary>
	bool LeftSide = false;
	bool Win = false;

	Color BattleColor;

	#region ColoreInitialization
	/// <summary>
	/// Created in Start only after a successful Initialize, so they stay null when Chroma fails.
	/// </summary>
	CustomGrid MouseGrid;
	Custom MousePadGrid;
	#endregion

	/// <summary>
	/// Health fractions from 0 to 1 drawn by UpdateHP; BattleStart resets both to full.
	/// </summary>
	float LeftHP = 1;
	float RightHP = 1;

	// Use this for initialization
	void Start()
	{
		// Any failure in the Colore calls is logged rather than thrown, leaving the controller
		// without lighting.
		try
		{
			ChromaInstance = Corale.Colore.Core.Chroma.Instance;
			if (ChromaInstance != null)
			{
				ChromaInstance.Initialize();
				if (ChromaInstance.Initialized)
				{
					#region ColoreInitialization
					MouseGrid = CustomGrid.Create();
					MouseGrid.Set(Corale.Colore.Core.Color.Purple);
					if (ChromaInstance.Mouse != null)
					{
						ChromaInstance.Mouse.SetGrid(MouseGrid);
					}

					MousePadGrid = Corale.Colore.Razer.Mousepad.Effects.Custom.Create();
					MousePadGrid.Set(Corale.Colore.Core.Color.Purple);
					if (ChromaInstance.Mousepad != null)
						ChromaInstance.Mousepad.SetCustom(MousePadGrid);

					#endregion
					OnMainMenu();
				}
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	// Update is called once per frame
	void Update()
	{
		try
		{
			if (CurrentState == State.FINISH)
			{
				// The fractional part of real time, doubled, runs from 0 to 2 once per second: at
				// 0.25 s past the second dur is 0.5 and the colour is halfway to black, at 0.75 s
				// dur is 1.5 and it is halfway back, so every device fades out and in each second.
				float dur = (Time.realtimeSinceStartup - Mathf.Floor(Time.realtimeSinceStartup)) * 2;

				Color start;
				if (Win)
					start = Color.green;
				else
					start = Color.red;

				Color end = Color.black;
				Color c;
				if (dur < 1)
					c = Color.Lerp(start, end, dur);
				else
					c = Color.Lerp(end, start, dur - 1);

				if (ChromaInstance != null)
					ChromaInstance.SetAll(new Corale.Colore.Core.Color(c.r, c.g, c.b));
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	void OnDestroy()
	{
		if (ChromaInstance != null)
			ChromaInstance.Uninitialize();
	}

	public void OnMainMenu()
	{
		try
		{
			if (ChromaInstance == null)
				return;

			#region ColoreInitialization
			if (ChromaInstance.Keyboard != null)
				ChromaInstance.Keyboard.SetAll(Corale.Colore.Core.Color.Purple);
			// Only the buffers are recoloured here; they reach the mouse and mousepad at the end
			// of the method.
			MouseGrid.Set(Corale.Colore.Core.Color.Purple);
			MousePadGrid.Set(Corale.Colore.Core.Color.Purple);

			if (ChromaInstance.Headset != null)
				ChromaInstance.Headset.SetAll(Corale.Colore.Core.Color.Purple);
			#endregion

			// Two groups of keys are highlighted over the purple base.
			if (ChromaInstance.Keyboard != null)
				ChromaInstance.Keyboard.SetKeys(Corale.Colore.Core.Color.Orange, Key.O, Key.H, Key.S, Key.I, Key.R);
			if (ChromaInstance.Keyboard != null)
				ChromaInstance.Keyboard.SetKeys(Corale.Colore.Core.Color.Red, Key.B, Key.OemComma);

			CurrentState = State.MENU;

			if (ChromaInstance.Mouse != null)
				ChromaInstance.Mouse.SetGrid(MouseGrid);
			if (ChromaInstance.Mousepad != null)
				ChromaInstance.Mousepad.SetCustom(MousePadGrid);
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	public void BattleStart(Color c)
	{
		try
		{
			BattleColor = c;
			CurrentState = State.BATTLE;

			#region ColoreInitialization
			if (ChromaInstance.Keyboard != null)
				ChromaInstance.Keyboard.SetAll(new Corale.Colore.Core.Color(c.r, c.g, c.b));
			MouseGrid.Set(new Corale.Colore.Core.Color(c.r, c.g, c.b));
			MousePadGrid.Set(new Corale.Colore.Core.Color(c.r, c.g, c.b));

			if (ChromaInstance.Headset != null)
				ChromaInstance.Headset.SetAll(new Corale.Colore.Core.Color(c.r, c.g, c.b));

			if (ChromaInstance.Keypad != null)
				ChromaInstance.Keypad.SetAll(new Corale.Colore.Core.Color(c.r, c.g, c.b));

			#endregion

			// The state is already BATTLE at this point, so both full HP gauges and a full clock
			// gauge at the threshold value are drawn instead of being ignored.
			LeftHP = 1;
			RightHP = 1;
			UpdateHP();

			OnClockUpdate(GameSettings.Instance.TimerThreshold);
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	public void OnSuddenDeath()
	{
		CurrentState = State.SUDDENDEATH;
		// Started by name; it runs until CurrentState leaves SUDDENDEATH.
		StartCoroutine("SuddenDeath");
	}

	IEnumerator SuddenDeath()
	{
		while (true)
		{
			// Checked at the top of every tick, so the blink stops within half a second of another
			// state being set.
			if (CurrentState != State.SUDDENDEATH)
				break;

			if (ChromaInstance != null)
			{
				if (IsRed)
					ChromaInstance.SetAll(Corale.Colore.Core.Color.Orange);
				else
					ChromaInstance.SetAll(Corale.Colore.Core.Color.Black);
			}
			IsRed = !IsRed;

			yield return new WaitForSeconds(0.5f);
		}
	}

	public void OnFinish(bool win)
	{
		// From now on Update pulses all devices green on a win or red on a loss every frame.
		CurrentState = State.FINISH;
		Win = win;
	}

	public void OnClockUpdate(int timer)
	{
		try
		{
			if (CurrentState != State.BATTLE) return;

			// The keyboard gauge has room for ten keys, so larger clock values are capped at 10.
			timer = timer > 10 ? 10 : timer;

			if (ChromaInstance.Keyboard != null)
			{
				// Row 1 from column 2 shows the remaining seconds: with timer 4, columns 2 to 5
				// light white and columns 6 to 12 turn black; at 3 or less the lit keys are red.
				for (int i = 0; i < timer; ++i)
					ChromaInstance.Keyboard.SetPosition(1, 2 + i, timer <= 3 ? Corale.Colore.Core.Color.Red : Corale.Colore.Core.Color.White);
				for (int i = timer; i <= 10; ++i)
					ChromaInstance.Keyboard.SetPosition(1, 2 + i, Corale.Colore.Core.Color.Black);
			}

			// Scales the clock to five LEDs: with a threshold of 10 and timer 4, 4/10*5 = 2, so
			// pad LEDs 5 and 6 and mouse row 8 columns 1 and 2 are lit and the other three are
			// black.
			int h = Mathf.RoundToInt((float)timer / (float)GameSettings.Instance.TimerThreshold * 5);

			for (int i = 0; i < h; ++i)
			{
				if (timer <= 3)
				{
					MousePadGrid[5 + i] = Corale.Colore.Core.Color.Red;
					MouseGrid[8, 1 + i] = Corale.Colore.Core.Color.Red;
				}
				else
				{
					MousePadGrid[5 + i] = Corale.Colore.Core.Color.White;
					MouseGrid[8, 1 + i] = Corale.Colore.Core.Color.White;
				}
			}
			for (int i = h; i < 5; ++i)
			{
				MousePadGrid[5 + i] = Corale.Colore.Core.Color.Black;
				MouseGrid[8, 1 + i] = Corale.Colore.Core.Color.Black;
			}

			if (ChromaInstance.Mousepad != null)
				ChromaInstance.Mousepad.SetCustom(MousePadGrid);
			if (ChromaInstance.Mouse != null)
				ChromaInstance.Mouse.SetGrid(MouseGrid);
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	public void OnBattleSide(bool left)
	{
		try
		{
			LeftSide = left;
			// Outside battle only LeftSide changes; the arrow keys keep their current colours.
			if (CurrentState != State.BATTLE) return;

			if (left)
			{
				if (ChromaInstance.Keyboard != null)
				{
					ChromaInstance.Keyboard.SetKey(Key.Left, Corale.Colore.Core.Color.White);
					ChromaInstance.Keyboard.SetKey(Key.Right, Corale.Colore.Core.Color.Black);
				}
			}
			else
			{
				if (ChromaInstance.Keyboard != null)
				{
					ChromaInstance.Keyboard.SetKey(Key.Left, Corale.Colore.Core.Color.Black);
					ChromaInstance.Keyboard.SetKey(Key.Right, Corale.Colore.Core.Color.White);
				}
			}
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}

	public void SwitchBattleSide()
	{
		OnBattleSide(!LeftSide);
	}

	public void OnHPChange(bool left, float percent)
	{
		// HP changes arriving outside battle are dropped, and the stored fraction is not updated
		// either.
		if (CurrentState != State.BATTLE) return;

		if (left)
			LeftHP = percent;
		else
			RightHP = percent;

		LeftHP = Mathf.Clamp(LeftHP, 0, 1);
		RightHP = Mathf.Clamp(RightHP, 0, 1);

		UpdateHP();
	}

	void UpdateHP()
	{
		try
		{
			// Each gauge rounds the fraction to its own LED count: with LeftHP 0.4, lh =
			// round(2.4) = 2, lw = 2 and lj = round(2.8) = 3.
			int lh = (int)Mathf.Round(LeftHP * 6);
			int rh = (int)Mathf.Round(RightHP * 6);

			int lw = (int)Mathf.Round(LeftHP * 5);
			int rw = (int)Mathf.Round(RightHP * 5);

			int lj = (int)Mathf.Round(LeftHP * 7);
			int rj = (int)Mathf.Round(RightHP * 7);

			if (ChromaInstance.Keyboard != null)
			{
				// Keyboard row 0 holds the left gauge at columns 3 through 8 and the right gauge
				// from column 14 back to 9, green for health left and red for health lost.
				for (int i = 0; i < lh; ++i)
					ChromaInstance.Keyboard.SetPosition(0, 3 + i, Corale.Colore.Core.Color.Green);
				for (int i = lh; i < 6; ++i)
					ChromaInstance.Keyboard.SetPosition(0, 3 + i, Corale.Colore.Core.Color.Red);

				for (int i = 0; i < rh; ++i)
					ChromaInstance.Keyboard.SetPosition(0, 14 - i, Corale.Colore.Core.Color.Green);
				for (int i = rh; i < 6; ++i)
					ChromaInstance.Keyboard.SetPosition(0, 14 - i, Corale.Colore.Core.Color.Red);
			}
			// Mouse grid columns 0 and 6 hold the left and right gauges, filled from row 7 toward
			// row 1.
			for (int i = 0; i < lj; ++i)
				MouseGrid[7 - i, 0] = Corale.Colore.Core.Color.Green;
			for (int i = lj; i < 7; ++i)
				MouseGrid[7 - i, 0] = Corale.Colore.Core.Color.Red;

			for (int i = 0; i < rj; ++i)
				MouseGrid[7 - i, 6] = Corale.Colore.Core.Color.Green;
			for (int i = rj; i < 7; ++i)
				MouseGrid[7 - i, 6] = Corale.Colore.Core.Color.Red;

			// Mousepad LEDs 4 down to 0 show the right player and LEDs 10 to 14 the left; LEDs 5
			// to 9 belong to the clock gauge.
			for (int i = 0; i < rw; ++i)
				MousePadGrid[4 - i] = Corale.Colore.Core.Color.Green;
			for (int i = rw; i < 5; ++i)
				MousePadGrid[4 - i] = Corale.Colore.Core.Color.Red;

			for (int i = 0; i < lw; ++i)
				MousePadGrid[10 + i] = Corale.Colore.Core.Color.Green;
			for (int i = lw; i < 5; ++i)
				MousePadGrid[10 + i] = Corale.Colore.Core.Color.Red;

			if (ChromaInstance.Mousepad != null)
				ChromaInstance.Mousepad.SetCustom(MousePadGrid);
			if (ChromaInstance.Mouse != null)
				ChromaInstance.Mouse.SetGrid(MouseGrid);
		}
		catch (Exception ex)
		{
			Debug.LogError(ex);
		}
	}
}
