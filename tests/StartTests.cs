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
		Assert.Equal ("123", Game.Find ("BestDistance").GetComponent<UILabel> ().text);
		Game.Then ("tap IsCLickTapToStart", "wait 1");
		Assert.Null (Game.Find ("TapToStart"));
		Assert.True (Game.Find ("Camera").GetComponent<Camera> ().enabled);
		Assert.True (Game.Find ("HUD").GetComponent<UISprite> ().enabled);
		Assert.True (Game.Find ("HUDText").GetComponent<UILabel> ().enabled);
		Assert.True (Game.Find ("TouchSurface").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1, Game.Anim);
		Assert.True (Game.Find ("Player").transform.position.z > 2);
	}
}
