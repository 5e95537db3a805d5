using UnityEngine;
using Common;
using Common.Localisation;

namespace WhackABom
{
	/// <summary>
	/// Holds the level and the effects audio
	/// </summary>
	public class MyGameManager : MonoBehaviour
	{
		public static MyGameManager Instance;

		public Level Level = new Level();

		// Set by the scene
		public AudioSource EffectAudioSource;

		void Awake()
		{
			Instance = this;
		}

		public void FacebookPost()
		{
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString(GameFeedback.StoreUrl) + "&quote=" + Uri.EscapeDataString(LocaliseText.Format("WhackABom.Facebook.Quote", Level.HighScore)));
		}
	}
}
