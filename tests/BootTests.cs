/*
 * Boots the game and checks that it lands on the title, keeps the persistent objects, removes the
 * boot-only ones and sets the play count to 1.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootReachesTheTitleAndKeepsThePersistentObjects()
	{
		World.Boot();

		Assert.Equal("TitleScene", World.Scene);
		Assert.NotNull(GameObject.Find("AdController"));
		Assert.NotNull(GameObject.Find("VideoScript"));
		Assert.NotNull(GameObject.Find("BlackOut(Clone)"));
		Assert.NotNull(GameObject.Find("Sound"));
		Assert.Null(GameObject.Find("Initializer"));
		Assert.Null(GameObject.Find("BootManager"));
		Assert.Equal(1, UserData.GetPlayCount());
	}
}
