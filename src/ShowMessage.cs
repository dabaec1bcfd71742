using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg = null;
	private string text = string.Empty;

	void Awake()
	{
		// Until some ShowMessage wakes, msg stays null; the last to wake wins.
		msg = this;
	}

	//Keeps the message that OnGUI draws on screen
	public void showMsg(string pMsg)
	{
		text = pMsg;
	}

	void OnGUI()
	{
		GUILayout.Label(text);
	}
}
