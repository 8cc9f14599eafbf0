/*
 * Drives the game through Example.Play, one 0.1 s frame per call, and checks what the scripts
 * leave in the static scene. BuildScene resets the objects, but PlayerPrefs and
 * Application.loadedLevelName carry over from test to test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scene is static: the tests stay in one class, run one after another.
public class GameTests {
	static GameObject[] Cubes() => GameObject.FindGameObjectsWithTag("cube");
	static string Score() => GameObject.Find("score").guiText.text;

	[Fact]
	public void LabelRisesFadesAndGoes() {
		Example.BuildScene();
		Example.Play("");
		GameObject label = GameObject.Find("Label");
		Assert.Equal(0.005f, label.transform.position.y, 5);
		// After one frame, alpha is expected to have dropped by 0.1/1.5, about 0.067.
		Assert.Equal(1 - 0.1f / 1.5f, label.guiText.material.color.a, 5);
		while (label.guiText.material.color.a > 0)
			Example.Play("");
		// The label outlives the frame in which alpha reaches zero and is gone after the next one.
		Assert.NotNull(GameObject.Find("Label"));
		Example.Play("");
		Assert.Null(GameObject.Find("Label"));
	}

	[Fact]
	public void CoinHitCountsSavesAndRemovesTheCoin() {
		// PlayerPrefs outlives BuildScene, so seeding 4 makes one coin give 5.
		PlayerPrefs.SetInt("Coins", 4);
		Example.BuildScene();
		Example.Play("");
		Example.Play("hit Cube");
		Assert.Equal("Coins 4", Score());
		Example.Play("hit Coin1");
		Assert.Equal("Coins: 5", Score());
		Assert.Equal(5, PlayerPrefs.GetInt("Coins", 0));
		Assert.Null(GameObject.Find("Coin1"));
	}

	[Fact]
	public void CoinTurns() {
		Example.BuildScene();
		Example.Play("");
		Assert.Equal("(3, 6, 9)", GameObject.Find("Coin1").transform.eulerAngles.ToString());
	}

	[Fact]
	public void ClickSplitsTheCubeIntoFourThatFallAway() {
		Example.BuildScene();
		Example.Play("click 0 3");
		Assert.Single(Cubes().Select(c => c.renderer.material.color).Distinct());
		// The pieces sit at ±1 around the cube's x and z of 0; y is left unchecked because gravity
		// moves it in the same frame.
		Assert.Equal(new[] { "-1 -1", "-1 1", "1 -1", "1 1" }, Cubes().Select(c => $"{c.transform.position.x} {c.transform.position.z}").OrderBy(s => s));
		Assert.All(Cubes(), c => Assert.True(c.transform.localScale.x == 0.5f && c.rigidbody != null && c.GetComponent<ExplodingCubes>() != null));
		// With the click frame, ten frames keep all four pieces; the eleventh removes them.
		for (int i = 0; i < 9; i++)
			Example.Play("");
		Assert.Equal(4, Cubes().Length);
		Example.Play("");
		Assert.Empty(Cubes());
	}

	[Fact]
	public void BSplitsEachCubeOnce() {
		Example.BuildScene();
		Example.Play("click 0 3");
		Example.Play("b");
		Assert.Equal(16, Cubes().Length);
		Assert.All(Cubes(), c => Assert.Equal(0.25f, c.transform.localScale.x));
	}

	[Fact]
	public void CameraEasesItsViewAndFollowsThePlayer() {
		Example.BuildScene();
		Example.Play("");
		Assert.Equal(59.7f, Camera.main.fieldOfView, 4);
		Example.Play("move 2 3");
		// Input runs before LateUpdate, so the camera takes the moved player's x and y in the same
		// frame and keeps its z of -10.
		Assert.Equal("(2, 3, -10)", Camera.main.transform.position.ToString());
	}

	[Fact]
	public void TouchHighlightsTheButtonAndOpensTheMenu() {
		Color red = new Color(1, 0, 0, 1), white = new Color(1, 1, 1, 1);
		Example.BuildScene();
		Material mat = GameObject.Find("Button").renderer.material;
		Example.Play("touch -3 -3 Stationary");
		Assert.Equal(red, mat.color);
		// With no touch this frame, TouchInput sends OnTouchExit to the button.
		Example.Play("");
		Assert.Equal(white, mat.color);
		// (5, 5) hits no collider, so no level loads.
		Example.Play("touch 5 5 Began");
		Assert.Equal("", Application.loadedLevelName);
		Example.Play("touch -3 -3 Began");
		Assert.Equal(red, mat.color);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
