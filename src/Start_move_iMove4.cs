using UnityEngine;

public class Start_move_iMove4 : MonoBehaviour
{
	/// <summary>
	/// The flag is shared by every instance, so only the first one per frame acts on it.
	/// </summary>
	public void Update()
	{
		if (Start_move_iMove4.spustit)
		{
			base.gameObject.SendMessage("StartMove");
			Start_move_iMove4.spustit = false;
		}
	}

	public static bool spustit = false;
}
