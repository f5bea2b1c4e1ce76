/*
 * Runs two scenes through the test host and checks sound behaviour by its effects. The first
 * presses and releases word pieces, checking their scale, the clip heard and a child mouth
 * animation. The second drives the static recorder through playback, a recording that ends on its
 * own and a manual stop, catching permission prompts through Host.Log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void PressedPieceGrowsSpeaksAndAnimatesUntilReleased()
	{
		Play.Scene(() =>
		{
			Build.Obj("sounds", null, 0, 0, typeof(AudioSource), typeof(RecordAndPlaySounds));
			var word = Build.Obj("word", null, 0, 0, typeof(tk2dUIItem), typeof(TouchWordPiece)).Set<TouchWordPiece>(t => t.clipToPlay = (AudioClip)Resources.Load("A"));
			Build.Obj("mouth", word, 0, 0, typeof(tk2dSpriteAnimator), typeof(PlayAnimation)).Set<PlayAnimation>(p => p.clipName = "Talk");
			// plain starts at scale 2 with a factor of 0.5 and no mouth child, so its press checks
			// that the factor is added (2 + 0.5 = 2.5), not multiplied.
			Build.Obj("plain", null, 2, 0, typeof(tk2dUIItem), typeof(TouchWordPiece)).Set<TouchWordPiece>(t => t.scaleFactor = 0.5f).transform.localScale = new Vector3(2, 2, 1);
		});
		var word = GameObject.Find("word");
		var mouth = Play.Get<tk2dSpriteAnimator>("mouth");
		word.GetComponent<tk2dUIItem>().Press();
		// word sets no scaleFactor, so pressing lifts its unit scale to 1.1.
		Assert.Equal(new Vector3(1.1f, 1.1f, 1), word.transform.localScale);
		Assert.Equal(("A", "Talk", true), (Build.Heard, mouth.clip, mouth.playing));
		word.GetComponent<tk2dUIItem>().Release();
		Assert.Equal((new Vector3(1, 1, 1), false), (word.transform.localScale, mouth.playing));
		var plain = GameObject.Find("plain");
		plain.GetComponent<tk2dUIItem>().Press();
		Assert.Equal(new Vector3(2.5f, 2.5f, 1), plain.transform.localScale);
		// plain gets no clip, so Heard is expected to still read the word's A.
		Assert.Equal("A", Build.Heard);
		plain.GetComponent<tk2dUIItem>().Release();
		Assert.Equal(new Vector3(2, 2, 1), plain.transform.localScale);
	}

	[Fact]
	public void RecordingEndsByItselfThenPlaybackIsOffered()
	{
		var log = new List<string>();
		// Log lines go into the list so the permission prompt can be looked for.
		Host.Log = log.Add;
		Play.Scene(() => Build.Obj("sounds", null, 0, 0, typeof(AudioSource), typeof(RecordAndPlaySounds)));
		var source = Play.Get<AudioSource>("sounds");
		RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load("Success");
		RecordAndPlaySounds.PlayClip();
		Assert.Equal(("Success", true), (Build.Heard, source.isPlaying));
		bool allowed = Application.HasUserAuthorization(UserAuthorization.Microphone);
		RecordAndPlaySounds.isPlayEnabled = false;
		RecordAndPlaySounds.StartRecording();
		// A prompt is expected only when microphone access was not already granted.
		Assert.Equal(!allowed, log.Contains("asks for the Microphone"));
		Assert.False(source.isPlaying || RecordAndPlaySounds.isRecordEnabled);
		// At 4.9 seconds the recording still runs with both buttons off; 0.2 seconds later, past
		// five, it has ended by itself and both are on again.
		Host.Run(4.9f);
		Assert.True(Microphone.IsRecording("Built-in Microphone"));
		Assert.False(RecordAndPlaySounds.isRecordEnabled || RecordAndPlaySounds.isPlayEnabled);
		Host.Run(0.2f);
		Assert.True(RecordAndPlaySounds.isRecordEnabled && RecordAndPlaySounds.isPlayEnabled);
		RecordAndPlaySounds.PlayRecorded();
		Assert.Equal((5f, true), (source.clip.length, source.isPlaying));
		RecordAndPlaySounds.StopPlaying();
		Assert.False(source.isPlaying);
		log.Clear();
		RecordAndPlaySounds.isPlayEnabled = false;
		RecordAndPlaySounds.StartRecording();
		Assert.DoesNotContain("asks for the Microphone", log);
		// Stopping early also turns both buttons back on.
		RecordAndPlaySounds.StopRecording();
		Assert.False(Microphone.IsRecording("Built-in Microphone"));
		Assert.True(RecordAndPlaySounds.isRecordEnabled && RecordAndPlaySounds.isPlayEnabled);
	}
}
