using System.Collections;
using UnityEngine;

/// <summary>
/// Settings page: opens and closes on MainPageButtonClick's flags, and turns the two tap counters
/// into the sound and background music settings.
/// </summary>
public class SettingOperations : MonoBehaviour {

	public GameObject SettingPage;
	/// <summary>
	/// Settings buttons take taps only while the page is fully open.
	/// </summary>
	public static bool IsButtonTouchOnOff;

	void Start () {
		IsButtonTouchOnOff = false;
	}

	void Update () {
		if(MainPageButtonClick.IsSettingButtonCall)
		{
			MainPageButtonClick.IsSettingButtonCall = false;
			StartCoroutine(SettingPageOpen());
		}
		if(MainPageButtonClick.IsSettingButtonCallUp)
		{
			MainPageButtonClick.IsSettingButtonCallUp = false;
			StartCoroutine(SettingPageClose());
		}
		// An even count is on and an odd count off; the parity is what is saved.
		MainPageButtonClick.isMusicOnOff = MainPageButtonClick.IsSound_Count % 2 == 0;
		MainPageButtonClick.IsBackgroundOnOff = MainPageButtonClick.IsBackMusic_Count % 2 == 0;
		PlayerPrefs.SetInt("MusicONOFF", MainPageButtonClick.IsSound_Count % 2);
		PlayerPrefs.SetInt("BackgroundMusiconoff", MainPageButtonClick.IsBackMusic_Count % 2);
		GetComponent<AudioSource>().mute = !MainPageButtonClick.IsBackgroundOnOff;
	}

	IEnumerator SettingPageOpen()
	{
		iTween.ScaleTo(SettingPage, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		IsButtonTouchOnOff = true;
	}

	/// <summary>
	/// Touches stop first, and the main page is released only once the page has closed.
	/// </summary>
	IEnumerator SettingPageClose()
	{
		IsButtonTouchOnOff = false;
		iTween.ScaleTo(SettingPage, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		Transbackgrounds.IsTransBackgroundShowMainpage = false;
	}
}
