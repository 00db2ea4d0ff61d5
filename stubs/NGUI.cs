// Stand-in for the NGUI widgets: the members that the scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public static class NGUITools {
	/// <summary>Passes over a null object, as Find gives for a button that the scene lacks.</summary>
	public static void SetActive(GameObject go, bool state) {
		if (go != null) go.SetActive(state);
	}
}
