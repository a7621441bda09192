using UnityEngine;
using UnityEngine.UI;

// An options row: its button hands the selection to its slider (Submit on the slider hands it back).
public class MainMenuSlider : MonoBehaviour
{
	public Button Button;
	public Slider Slider;

	void Awake()
	{
		Button.onClick.AddListener(Slider.Select);
	}
}
