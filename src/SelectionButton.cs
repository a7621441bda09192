using UnityEngine.UI;
using UnityEngine;

// The button of a gentleman on the selection wheel: a click opens his info.
public class SelectionButton : Button
{
	public GameObject Parent;

	// The place of its gentleman on the wheel (0: in front).
	public int Index
	{
		get { return Parent ? Parent.GetComponent<SelectionElement>().Index : -1; }
	}

	void Awake()
	{
		onClick.AddListener(() => Parent.GetComponent<SelectionElement>().OnClick());
	}
}
