// Stand-in for NGUI's widgets: a sprite and a label are behaviours; nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}
