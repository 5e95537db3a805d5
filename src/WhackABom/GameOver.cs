using UnityEngine;
using UnityEngine.UI;
using Common;
using Common.UI;
using Common.Localisation;

namespace WhackABom
{
	/// <summary>
	/// Controls the game over dialog
	/// </summary>
	public class GameOver : MonoBehaviour
	{
		private Animator animator;
		public GameObject Panel;
		public Text Score;
		
		private DialogInstance DialogInstance;
		
		// Use this for initialization
		void Awake()
		{
			DialogInstance = GetComponent<DialogInstance>();
			animator = GetComponent<Animator>();
		}
		
		/// <summary>
		/// The new-best marker needs a strictly higher score; matching the old best leaves it
		/// hidden.
		/// </summary>
		public void ShowGameOver()
		{
			// NewHighScore indicator
			UnityHelper.GetChildNamedGameObject(gameObject, "NewHighScore", true).SetActive(MyGameManager.Instance.Level.HighScore > MyGameManager.Instance.Level.OldHighScore);

			// Score
			Common.UI.Helper.SetTextOnChildGameObject(gameObject, "Score", Common.Localisation.LocaliseText.Format ("WhackABom.GameOver.Score", MyGameManager.Instance.Level.Score), true);
			
			// Check to see if the player has finished so unlock further states
			MyGameManager.Instance.Level.Save();

			// Write PlayerPrefs to disk now, so the saved level survives if the app is killed
			// before quitting.
			PlayerPrefs.Save();
			
			// Show the dialog
			DialogInstance.Show(null, null, null, null, null, false, DialogInstance.DialogButtonsType.Custom);
		}
				
		public void Rate()
		{
			new GameFeedback().GameFeedbackAssumeTheyLike();
		}
		
		public void Retry()
		{
			// Reloads the scene by name, which must match a scene in the build.
			FadeLevelManager.Instance.LoadLevel ("WhackABom");
		}
		
		public void FacebookLike()
		{
			MyGameManager.Instance.FacebookPost();
		}
	}
}
