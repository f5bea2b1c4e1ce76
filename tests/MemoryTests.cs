/*
 * Plays Level A's memory game with the cards sorted by piece, so indexes 0-1, 2-3, 4-5 and 6-7 are
 * pairs. A card clicked twice counts once. A mismatch is judged only when a third card is clicked,
 * and then all three turn back. The one Fail leaves 2Stars.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MemoryTests
{
	[Fact]
	public void PairsGoMismatchesFlipBackAndFourPairsShowTheResult()
	{
		Play.Scene(Levels.A);
		var cards = Enumerable.Range(1, 8).Select(i => GameObject.Find("card" + i)).OrderBy(c => c.GetComponent<FlipWordPiece>().piece).ToArray();
		string Shown(int i) => cards[i].GetComponent<tk2dSprite>().spriteName;
		Assert.All(cards, c => Assert.Equal("back", c.GetComponent<tk2dSprite>().spriteName));
		cards[0].Click();
		cards[0].Click();
		Host.Run(0.1f);
		// Mid-flip, the card's scale x is below 1.
		Assert.InRange(cards[0].transform.localScale.x, -0.1f, 0.9f);
		cards[2].Click();
		Host.Run(0.4f);
		Assert.Equal(1, cards[0].transform.localScale.x, 3);
		Assert.Equal(("p1", "p2"), (Shown(0), Shown(2)));
		cards[4].Click();
		Host.Run(0.15f);
		Assert.Equal("Fail", Build.Heard);
		Host.Run(0.4f);
		Assert.Equal(("back", "back", "back"), (Shown(0), Shown(2), Shown(4)));
		for (int i = 0; i < 8; i += 2)
		{
			cards[i].Click();
			cards[i + 1].Click();
			Host.Run(0.6f);
			Assert.Equal("Success", Build.Heard);
			Assert.False(cards[i].activeSelf || cards[i + 1].activeSelf);
			Assert.Equal(i == 6, Play.Get<tk2dSpriteAnimator>("Result").playing);
		}
		Assert.Equal("2Stars", Play.Get<tk2dSpriteAnimator>("Result").clip);
	}
}
