// Stands in for the scene and the player.
using Common;
using Common.UI;
using UnityEngine;
using UnityEngine.UI;
using WhackABom;

public static class Example
{
	public static void Main(string[] args)
	{
		// Roots is static, so each call first clears objects left in the scene by an earlier run,
		// as the tests run Main several times in one process.
		GameObject.Roots.Clear();
		var manager = new GameObject("GameManager");
		manager.AddComponent<LevelManager>();
		// AddComponent has already run Awake, which sets MyGameManager.Instance, before the
		// returned component gets its audio source.
		manager.AddComponent<MyGameManager>().EffectAudioSource = manager.AddComponent<AudioSource>();
		// Party0 is worth 10 points and Party1 -5, so tapping both should total 5.
		var parties = new[] { AddParty("Party0", 10, 0), AddParty("Party1", -5, 1) };
		var dialog = new GameObject("GameOver");
		dialog.SetActive(false);
		var newHighScore = new GameObject("NewHighScore", dialog);
		var score = new GameObject("Score", dialog).AddComponent<Text>();
		dialog.AddComponent<DialogInstance>();
		var gameOver = dialog.AddComponent<GameOver>();
		// Simulates five seconds at 60 frames per second, with each Tick advancing Time by 1/60.
		for (var frame = 0; frame < 5 * 60; frame++)
		{
			GameObject.Tick(1f / 60);
			// Only parties named in args are tapped, and only on frames when their Sprite child is
			// active and its collider is enabled; otherwise the null-conditional gives null, which
			// is not true.
			foreach (var party in parties.Where(p => args.Contains(p.name)))
				if (UnityHelper.GetChildNamedGameObject(party, "Sprite", false)?.collider2D.enabled == true)
					party.GetComponent<Party>().Hit();
		}
		gameOver.ShowGameOver();
		Console.WriteLine(score.text + (newHighScore.activeSelf ? ", a new best" : ""));
		// Each matching argument names a public GameOver method, which is invoked by reflection
		// after the dialog is shown.
		foreach (var button in args.Where(a => a is "Rate" or "Retry" or "FacebookLike"))
			typeof(GameOver).GetMethod(button).Invoke(gameOver, null);
	}

	static GameObject AddParty(string name, int points, float displayTime)
	{
		var party = new GameObject(name);
		new GameObject("Sprite", party).AddComponent<Collider2D>();
		new GameObject("Score", party).SetActive(false);
		var script = party.AddComponent<Party>();
		(script.PointsForHit, script.DisplayTime, script.PeekTime, script.PeekLocation) = (points, displayTime, 1, new(0, 1));
		return party;
	}
}
