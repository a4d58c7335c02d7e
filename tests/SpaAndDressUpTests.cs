/*
 * Plays the spa scene, Open(4), and the dress-up scene, Open(5), through held presses, hovers and
 * waits, then checks tool colliders, particles, objects and sprites. Spa tools unlock in the order
 * soap, shower, dryer, remover, and hold time adds up across presses. Dress-up buttons slide
 * grids, put on items, move the camera and hand the character to lastScene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaAndDressUpTests : Play
{
	[Fact]
	public void SoapShowerDryerAndRemoverLeadToDressUp()
	{
		Open(4);
		// A tool passes after 5 seconds of soap over the face, 5 of shower and 8 of dryer. Each
		// pass enables the next collider, and soap also disables its own.
		Do("press soap", "over face", "wait 5", "release");
		Assert.True(Get<BoxCollider>("shower").enabled && !Get<BoxCollider>("soap").enabled);
		Do("press shower", "wait 5", "release");
		Assert.True(Get<BoxCollider>("dryer").enabled && Find("drop1").activeSelf);
		Do("press dryer", "wait 8", "release");
		Assert.True(Get<BoxCollider>("remover").enabled);
		// Passing the remover over a dot shrinks it to scale 0. Clearing all three shows nextBtn,
		// which loads scene 5, dressUpScene.
		Do("press remover", "over blackDot1", "over blackDot2", "over blackDot3", "release", "wait 0.5");
		Assert.True(Find("nextBtn").activeSelf && Get<ParticleSystem>("workDoneParticles").isPlaying);
		Assert.Equal(0f, Find("blackDot2").transform.localScale.x);
		Do("click nextBtn", "wait 1.1");
		Assert.Equal(5, LoadingScene.SceneNumber);
		Assert.Equal("dressUpScene", Engine.SceneName);
	}

	[Fact]
	public void EachToolStaysLockedUntilTheOneBeforePasses()
	{
		Open(4);
		// Pressing a locked tool only prints a not enabled message.
		Do("press shower");
		Assert.Contains("not enabled: shower", Printed);
		Do("press soap", "over face", "wait 1");
		Assert.True(Get<ParticleSystem>("soapParticles").isPlaying && Find("closedEyes").activeSelf);
		// Releasing early stops the soap particles and leaves the shower locked.
		Do("release");
		Assert.False(Get<BoxCollider>("shower").enabled);
		Assert.False(Get<ParticleSystem>("soapParticles").isPlaying);
		// Time adds up across presses: soap 1 + 4, shower 2 + 3 and dryer 4 + 4 reach the 5, 5 and
		// 8 seconds needed above.
		Do("press soap", "over face", "wait 4", "release", "press shower", "wait 2", "release");
		Assert.False(Get<BoxCollider>("dryer").enabled);
		Do("press shower", "wait 3", "release", "press dryer", "wait 4", "release");
		Assert.False(Get<BoxCollider>("remover").enabled);
		Do("press dryer", "wait 4", "release", "press remover", "over blackDot1", "over blackDot3", "release");
		Assert.False(Find("nextBtn").activeSelf);
		// Cleared dots leave SpaScript.instance.blackDots, so only the skipped blackDot2 remains
		// and nextBtn waits for it.
		Assert.Equal(new[] { "blackDot2" }, SpaScript.instance.blackDots.Select(d => d.name));
		Do("press remover", "over blackDot2", "release");
		Assert.True(Find("nextBtn").activeSelf);
	}

	[Fact]
	public void EachToolPassesOnlyWhenEveryDotDoes()
	{
		Open(4);
		// Foam and drops that start uneven: each tool waits for its slowest dot.
		Get<SpriteRenderer>("foam2").color = new Color(1f, 1f, 1f, 0.1f);
		// With foam2 at alpha 0.1, 4.5 seconds of soap are too few, but 0.3 more pass it. The
		// shower needs 4.5 + 0.5. With drop2 at alpha 0.5, the dryer needs 4 + 4.5.
		Do("press soap", "over face", "wait 4.5", "release");
		Assert.True(!Get<BoxCollider>("shower").enabled && Get<BoxCollider>("soap").enabled);
		Do("press soap", "over face", "wait 0.3", "release", "press shower", "wait 4.5", "release");
		Assert.True(!Get<BoxCollider>("dryer").enabled && Get<BoxCollider>("shower").enabled);
		Do("press shower", "wait 0.5", "release");
		Get<SpriteRenderer>("drop2").color = new Color(1f, 1f, 1f, 0.5f);
		Do("press dryer", "wait 4", "release");
		Assert.True(!Get<BoxCollider>("remover").enabled && Get<BoxCollider>("dryer").enabled);
		Do("press dryer", "wait 4.5", "release");
		Assert.True(Get<BoxCollider>("remover").enabled);
	}

	[Fact]
	public void DressUpSlidesGridsPutsOneOfEachOnAndKeepsTheCharacter()
	{
		Open(5);
		// The chosen grid slides to x 971 while the other five stay at 1379.95.
		Do("click hairBtn", "wait 0.6");
		Assert.Equal(971f, Find("hairsGrid").transform.localPosition.x);
		Assert.All(new[] { "dressesGrid", "shoesGrid", "necklaceGrid", "eyeLashesGrid", "lipstickGrid" },
			g => Assert.Equal(1379.95f, Find(g).transform.localPosition.x));
		// Dress, hair and necklace buttons turn on only the same-named object. Shoe, eye lash and
		// lipstick buttons set a sprite numbered one higher, so shoe1Btn gives shoe2.
		Do("click dress2Btn", "click hair1Btn", "click necklace2Btn", "click shoe1Btn", "click eyeLash2Btn", "click lipstick0Btn");
		Assert.Equal(new[] { "dress2" }, DressUpScript.instance.characterDresses.Where(o => o.activeSelf).Select(o => o.name));
		Assert.Equal(new[] { "hair1" }, DressUpScript.instance.characterHairs.Where(o => o.activeSelf).Select(o => o.name));
		Assert.Equal(new[] { "necklace2" }, DressUpScript.instance.necklacePairs.Where(o => o.activeSelf).Select(o => o.name));
		Assert.Equal(("shoe2", "eyeBallLash3", "lipstickColor1"),
			(Get<SpriteRenderer>("shoe").sprite.name, Get<SpriteRenderer>("rightEyeLash").sprite.name, Get<SpriteRenderer>("lipstick").sprite.name));
		// nextBtn stores the character in lastCharacter at once, and scene 6, lastScene, follows
		// after the delay.
		Do("click nextBtn");
		Assert.Same(Find("character"), GameManager.Instance.lastCharacter);
		Do("wait 1.1");
		Assert.Equal(6, LoadingScene.SceneNumber);
		Assert.Equal("lastScene", Engine.SceneName);
	}

	[Fact]
	public void CameraZoomsOnlyBetweenBodyAndFaceCategories()
	{
		Open(5);
		// The list fills as triggers fire. Dress starts on the body side and fires nothing,
		// lipstick crosses to the face, eye lash stays there and shoe crosses back.
		var triggers = Get<Animator>("Main Camera").firedTriggers;
		Do("click dressBtn");
		Assert.Empty(triggers);
		Do("click lipstickBtn");
		Assert.Equal(new[] { "zoomIn" }, triggers);
		Do("click eyeLashBtn");
		Assert.Equal(new[] { "zoomIn" }, triggers);
		Do("click shoeBtn");
		Assert.Equal(new[] { "zoomIn", "zoomOut" }, triggers);

		// In a reopened scene necklace also fires zoomIn, so the list is read again from the new
		// camera.
		Open(5);
		Do("click necklaceBtn");
		Assert.Equal(new[] { "zoomIn" }, Get<Animator>("Main Camera").firedTriggers);
	}

	[Fact]
	public void LastSceneShowsTheKeptCharacterAndHomeGoesBackToTheMainPage()
	{
		Open(5);
		// The kept character arrives active at the origin with scale 0.33 and still wears dress1.
		Do("click dress1Btn", "click nextBtn", "wait 1.1");
		var character = Find("character");
		Assert.True(character.activeSelf);
		Assert.Equal((0f, 0f, 0.33f), (character.transform.position.x, character.transform.position.y, character.transform.localScale.x));
		Assert.True(Find("dress1").activeSelf);
		// homeBtn asks for an interstitial ad and removes the kept character, then scene 0,
		// mainPage, loads after the delay.
		Do("click homeBtn");
		Assert.Contains("ad: interstitial asked for", Printed);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "character");
		Do("wait 1.1");
		Assert.Equal((0, "mainPage"), (LoadingScene.SceneNumber, Engine.SceneName));
	}
}
