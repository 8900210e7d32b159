/*
 * Checks a TestFade fader on a sprite: it fades in by itself within three seconds, then FadeOut
 * turns it opaque black and enables its collider before it fades back in.
 */
using UnityEngine;
using Xunit;

public class FundidosTests : Prueba
{
	[Fact]
	public void TestFadeFundeANegroYVuelve()
	{
		var g = EscenaMenu.Objeto("Fundido", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(TestFade));
		var sprite = g.GetComponent<SpriteRenderer>();
		var colision = g.GetComponent<BoxCollider2D>();
		colision.enabled = false;
		g.SetActive(true);
		var fade = g.GetComponent<TestFade>();
		Segundos(3);
		Assert.False(fade.sceneStarting);
		Assert.True(sprite.color.a <= 0.15f);

		fade.FadeOut();
		// Advances one frame at a time, at most 600 frames, and stops as soon as FadeOut has
		// switched the collider on.
		for (int i = 0; i < 600 && !colision.enabled; i++) Engine.Run(1);
		Assert.True(colision.enabled);
		Assert.True(sprite.color.a >= 0.99f && sprite.color.r < 0.01f);
		Segundos(3);
		Assert.False(fade.sceneStarting);
		Assert.True(sprite.color.a <= 0.15f);
	}
}
