using UnityEngine;

/// <summary>
/// The bike's controller: front is set while the forward button is held, and back while the brake
/// is held.
/// </summary>
public class bicycle : MonoBehaviour{
	public bool front;
	public bool back;
}
