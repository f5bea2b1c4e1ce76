using UnityEngine;
using Xunit;

public class StarsTests
{
	[Fact]
	public void ResultShowsTheStarsLeftAndSlidesIn()
	{
		Play.Scene(() =>
		{
			Build.Obj("exercices", null, 0, 0, typeof(StarsManager));
			Build.Obj("Result", null, 0, 5, typeof(tk2dSpriteAnimator), typeof(PlayAnimation), typeof(ResetPosition));
		});
		var stars = Play.Get<StarsManager>("exercices");
		stars.decreaseStars();
		stars.showResults();
		var result = GameObject.Find("Result");
		Assert.Equal("2Stars", result.GetComponent<tk2dSpriteAnimator>().clip);
		Assert.True(result.GetComponent<tk2dSpriteAnimator>().playing);
		Host.Run(0.5f);
		Assert.InRange(result.transform.position.y, 0.21f, 4.99f);
		Host.Run(0.5f);
		Assert.Equal(0.2f, result.transform.position.y);
	}
}
