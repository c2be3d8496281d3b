using UnityEngine;

public class Start_move_iMove : MonoBehaviour
{
	/// <summary>
	/// The flag is shared by every instance, so only the first instance to update in a frame sends
	/// StartMove before clearing it.
	/// </summary>
	public void Update()
	{
		if (Start_move_iMove.spustit)
		{
			base.gameObject.SendMessage("StartMove");
			Start_move_iMove.spustit = false;
		}
	}

	public static bool spustit = false;
}
