/*
 * Moves a holder transform each frame from raw axis input and, on Space, starts a wave animation
 * and casts a ray forward from the Head child. The Body sprite and a one-shot spin sound follow
 * the animator's base layer, where any state other than Idle counts as waving. If the ray hits a
 * collider whose parent is tagged NPC, that NPC gets a fall trigger and a Death call.
 */
using UnityEngine;

public class PlayerController3D : MonoBehaviour 
{
	public float viewDistance;
	[SerializeField]
	AudioClip hitClip;
	[SerializeField]
	AudioClip spin;
	[SerializeField]
	float moveSpeed;
	[SerializeField]
	GameObject win;
	[SerializeField]
	Transform playerHolder;
	[SerializeField]
	Sprite waveSprite,idleSprite;
	bool waving;

	/// <summary>
	/// Lets the spin clip play once per non-Idle stretch; it is set back to true when the animator
	/// returns to Idle.
	/// </summary>
	bool playOnce=true;

	Animator playerAnimator;

	void Start () 
	{
		playerAnimator = GetComponent <Animator> ();
	}

	// Update is called once per frame
	void Update () 
	{
		float horizontal = Input.GetAxisRaw("Horizontal");
		float vertical = Input.GetAxisRaw("Vertical");

		if(horizontal != 0)
		{
			if(horizontal > 0)
			{
				// This is a fixed step per frame, so with moveSpeed 0.1 at 60 frames per second
				// the holder moves 6 units a second.
				playerHolder.position += playerHolder.right * moveSpeed;
			}
			else if(horizontal < 0)
			{
				playerHolder.position += -playerHolder.right * moveSpeed;
			}
		}

		if(vertical != 0)
		{
			if(vertical > 0)
			{
				playerHolder.position += playerHolder.forward * moveSpeed;
			}
			else if(vertical < 0)
			{
				playerHolder.position += -playerHolder.forward * moveSpeed;
			}
		}

		if(vertical == 0 && horizontal == 0)
		{
			
		}

		if(Input.GetKeyDown(KeyCode.Space))
		{
			Wave();
		}
		// Reads layer 0 only, so the wave sprite stays until that layer leaves every non-Idle
		// state.
		if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) 
		{
			waving = false;
		}
		else
		{
			waving = true;
		}
		if (waving == true) 
		{
			transform.FindChild ("Body").GetComponent<SpriteRenderer> ().sprite = waveSprite;
			if (playOnce == true) 
			{
				AudioSource.PlayClipAtPoint (spin, transform.position);
				playOnce = false;
			}
		}
		else
		{
			transform.FindChild ("Body").GetComponent<SpriteRenderer> ().sprite = idleSprite;
			playOnce = true;
		}

		// Draws the same ray that Wave casts, from Head along the holder's forward axis and
		// viewDistance long.
		Debug.DrawRay (transform.FindChild ("Head").transform.position, playerHolder.forward * viewDistance, Color.white);
	}

	void Wave ()
	{
		playerAnimator.SetTrigger ("wave");
		RaycastHit hit;
		Physics.Raycast(transform.FindChild ("Head").transform.position, playerHolder.forward, out hit, viewDistance);
		// When nothing lies within viewDistance, Raycast leaves hit's collider null.
		if (hit.collider != null) 
		{
			Debug.Log (hit.collider.transform.parent?.name);
			// The tag is read from the collider's parent, and ?. skips colliders that have no
			// parent.
			if (hit.collider.transform.parent?.tag == "NPC")
			{
				AudioSource.PlayClipAtPoint (hitClip, transform.position);
				hit.collider.transform.parent.GetComponent <Animator>().SetTrigger ("fall backward");
				hit.collider.transform.parent.GetComponent <NPCController>().Death ();
			}
			else
			{
				Debug.Log ("YOU MISSED!");
			}
		}
		else
		{
			Debug.Log ("YOU MISSED NULL!");
		}
	}

}
