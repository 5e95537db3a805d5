using UnityEngine;
using Common;

namespace WhackABom
{
	/// <summary>
	/// A Party - a point location for a bomb or enemy (of the same) to appear
	/// </summary>
	public class Party : MonoBehaviour
	{
		// Display time in seconds until the party occurs (and the enemy peeks up)
		public float DisplayTime;
		
		public int PointsForHit;

		public AudioClip HitAudioClip;
		
		// Link to the sprite
		private GameObject Sprite;
		
		// Link to the score
		private GameObject Score;
		
		// Party state
		private PartyStateType PartyState;
		private float PeekTimeCounter;
		private Vector2 StartPosition;
		private enum PartyStateType
		{
			WAITING,
			UP,
			DOWN,
			HIT,
		}
		
		// Location and time the party peeks up
		public Vector2 PeekLocation {get; set;}
		public float PeekTime {get; set;}
		
		// Is this an bomb or enemy - set to true for enemy
		public bool IsEnemy;

		void Awake()
		{
			Sprite = UnityHelper.GetChildNamedGameObject(gameObject, "Sprite", true);
			Score = UnityHelper.GetChildNamedGameObject(gameObject, "Score", true);
			// Hidden until DisplayTime is reached.
			Sprite.SetActive(false);
			PartyState = PartyStateType.WAITING;
		}
			
		// Update is called once per frame
		void Update ()
		{
			switch (PartyState)
			{
			case PartyStateType.WAITING:
				if (LevelManager.Instance.SecondsRunning >= DisplayTime)
				{
					PartyState = PartyStateType.UP;
					Sprite.SetActive(true);
					PeekTimeCounter = 0;
					// Remember where it started so the down phase returns here.
					StartPosition = gameObject.transform.position;
				}
				break;
			case PartyStateType.UP:
				PeekTimeCounter += Time.deltaTime;
				// Each half of the peek lasts PeekTime / 2, so PeekTime 1 gives 0.5 s up and 0.5 s
				// down. Lerp clamps the overshoot on the last frame.
				gameObject.transform.position = Vector2.Lerp (StartPosition, PeekLocation, PeekTimeCounter / (PeekTime / 2));
				if (PeekTimeCounter > (PeekTime / 2))
				{
					PeekTimeCounter = 0;
					PartyState = PartyStateType.DOWN;
				}
				break;
			case PartyStateType.DOWN:
				PeekTimeCounter += Time.deltaTime;
				gameObject.transform.position = Vector2.Lerp (PeekLocation, StartPosition, PeekTimeCounter / (PeekTime / 2));
				if (PeekTimeCounter > (PeekTime / 2))
				{
					// Stays in DOWN at the start position until it is destroyed two seconds later.
					Destroy (gameObject, 2f);
				}
				break;
			}
		}
		
		public void Hit()
		{
			// Disable the collider first so further taps cannot hit again and score twice.
			Sprite.collider2D.enabled = false;

			// Update has no HIT case, so movement stops here.
			PartyState = PartyStateType.HIT;
			StartCoroutine(CoRoutines.ScaleThenDestroy(this, Sprite.transform, Vector3.zero, 0.5f));
			
			MyGameManager.Instance.EffectAudioSource.PlayOneShot (HitAudioClip);
			
			Score.SetActive(true);
			MyGameManager.Instance.Level.AddPoints (PointsForHit);
		}
	}
}
