using UnityEngine;

public class SmokeTests : Play
{
	[Fact]
	public void StartShowsWaveOne()
	{
		Start();
		Wait(1);
		Assert.NotNull(Find("Wave 1", "Label"));
	}
}
