using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void PlayThenTapToStartLeavesThePlayerRunningForward ()
	{
		Assert.Contains ("scene MainPage", Game.Play ("look"));
		Game.Then (Game.Running);
		Assert.Equal ("GamePlay", Engine.scene);
		Assert.Equal (1, Game.Anim);
		Assert.True (Game.Find ("Player").transform.position.z > 2);
	}
}
