using UnityEngine;

// The row of two small buttons under the main menu's column: Left (button 4) and Right (button 5).
public class MainMenuHorizontalButtonPanel : MonoBehaviour
{
	public MainMenuButton Left;
	public MainMenuButton Right;

	public void SetupUnderCamera()
	{
		Left.SetupUnderCamera();
		Right.SetupUnderCamera();
	}

	public void GetUp(float delay)
	{
		Left.GetUp(delay);
		Right.GetUp(delay);
	}

	public void FallDown(float delay)
	{
		Left.FallDown(delay);
		Right.FallDown(delay);
	}
}
