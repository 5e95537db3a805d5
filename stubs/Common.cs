// A working replacement of the Common game framework: only the members the scripts call.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Common
{
	public static class UnityHelper
	{
		public static GameObject GetChildNamedGameObject(GameObject gameObject, string name, bool includeInactive) => gameObject.transform.children.FirstOrDefault(c => c.name == name && (includeInactive || c.activeSelf));
	}

	public class GameFeedback
	{
		public static string StoreUrl = "https://play.google.com/store/apps/details?id=com.example.whackabom";
		public void GameFeedbackAssumeTheyLike() => Application.OpenURL(StoreUrl);
	}

	public class FadeLevelManager
	{
		public static FadeLevelManager Instance = new();
		public void LoadLevel(string name) => Application.LoadLevel(name);
	}

	public static class CoRoutines
	{
		public static IEnumerator ScaleThenDestroy(MonoBehaviour owner, Transform transform, Vector3 scale, float seconds)
		{
			var start = transform.localScale;
			for (float elapsed = 0; elapsed < seconds; )
			{
				elapsed += Time.deltaTime;
				transform.localScale = Vector3.Lerp(start, scale, elapsed / seconds);
				yield return null;
			}
			MonoBehaviour.Destroy(owner.gameObject);
		}
	}

	public class LevelManager : MonoBehaviour
	{
		public static LevelManager Instance;
		public float SecondsRunning;
		void Awake() => Instance = this;
		void Update() => SecondsRunning += Time.deltaTime;
	}

	public class Level
	{
		public int Score, HighScore, OldHighScore;
		public Level() => HighScore = OldHighScore = PlayerPrefs.GetInt("HighScore");
		public void AddPoints(int points) => HighScore = Math.Max(HighScore, Score += points);
		public void Save() => PlayerPrefs.SetInt("HighScore", HighScore);
	}
}

namespace Common.UI
{
	public static class Helper
	{
		public static void SetTextOnChildGameObject(GameObject gameObject, string name, string text, bool includeInactive) => UnityHelper.GetChildNamedGameObject(gameObject, name, includeInactive).GetComponent<Text>().text = text;
	}

	public class DialogInstance : MonoBehaviour
	{
		public enum DialogButtonsType { Custom }
		public void Show(string title, string text, string text2, object sprite, Action<DialogInstance> doneCallback, bool modal, DialogButtonsType dialogButtons) => gameObject.SetActive(true);
	}
}

namespace Common.Localisation
{
	public static class LocaliseText
	{
		static Dictionary<string, string> texts = File.ReadLines(AppContext.BaseDirectory + "src/Localisation.csv").Select(l => l.Split(',', 2)).ToDictionary(p => p[0], p => p[1]);
		public static string Format(string key, params object[] args) => string.Format(texts[key], args);
	}
}
