/*
 * Follows a first start: the saved best shown on the GamePlay label, then tap to start removing
 * its prompt and enabling the camera, HUD and touch surface, with the run animation playing and
 * the player moving forward.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TapToStartShowsTheBestThenStartsTheRun ()
	{
		Assert.Contains ("scene MainPage", Game.Play ("look"));
		PlayerPrefs.SetFloat ("HighScore", 123f);
		Game.Then ("tap IsClickOnPlay", "wait 0.1");
		Assert.Equal ("123", Host.Find ("BestDistance").GetComponent<UILabel> ().text);
		Game.Then ("tap IsCLickTapToStart", "wait 1");
		Assert.Null (Host.Find ("TapToStart"));
		Assert.True (Host.Find ("Camera").GetComponent<Camera> ().enabled);
		Assert.True (Host.Find ("HUD").GetComponent<UISprite> ().enabled);
		Assert.True (Host.Find ("HUDText").GetComponent<UILabel> ().enabled);
		Assert.True (Host.Find ("TouchSurface").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1, Game.Anim);
		Assert.True (Host.Find ("Player").transform.position.z > 2);
	}
}
