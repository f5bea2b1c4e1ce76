/*
 * Opens the stage scene and checks that StarsManager picks the Result clip from the star count and
 * slides Result into place.
 */
using UnityEngine;
using Xunit;

public class StarsTests
{
	[Fact]
	public void ResultShowsTheStarsLeftAndSlidesIn()
	{
		Play.Scene(Play.Stage);
		var stars = Play.Get<StarsManager>("exercices");
		// One decrease leaves two stars, so 2Stars plays.
		stars.decreaseStars();
		stars.showResults();
		var result = GameObject.Find("Result");
		Assert.Equal("2Stars", result.GetComponent<tk2dSpriteAnimator>().clip);
		Assert.True(result.GetComponent<tk2dSpriteAnimator>().playing);
		Host.Run(0.5f);
		// Halfway through the slide, Result sits between its start and its resting height of 0.2.
		Assert.InRange(result.transform.position.y, 0.21f, 4.99f);
		Host.Run(0.5f);
		Assert.Equal(0.2f, result.transform.position.y);
	}

	[Fact]
	public void NoStarsLeftShowsZeroStarsUntilSetOrReset()
	{
		Play.Scene(Play.Stage);
		var stars = Play.Get<StarsManager>("exercices");
		var anim = Play.Get<tk2dSpriteAnimator>("Result");
		// Four decreases bottom out at 0Stars, and showResults restarts the animation at frame 1
		// from frame 7.
		for (int i = 0; i < 4; i++) stars.decreaseStars();
		anim.frame = 7;
		stars.showResults();
		Assert.Equal(("0Stars", true, 1), (anim.clip, anim.playing, anim.frame));
		Play.Get<PlayAnimation>("Result").StopAnim();
		Assert.Equal((false, 0), (anim.playing, anim.frame));
		stars.setStars(1);
		stars.showResults();
		Assert.Equal("1Stars", anim.clip);
		stars.resetStars();
		stars.showResults();
		Assert.Equal("3Stars", anim.clip);
	}
}
