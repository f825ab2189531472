using UnityEngine;

/// <summary>
/// The player car's parking objective. InGameUI.obj opens the objective prompt on the start
/// dialog; ObjectiveOK closes it again.
/// </summary>
public class ParkingScript : MonoBehaviour
{
	/// <summary>The start dialog's Animator, wired by the scene.</summary>
	public Animator objectiveanim;

	public void ObjectiveOK()
	{
		objectiveanim.SetBool("NoExit", true);
		objectiveanim.SetBool("Exit", false);
	}
}
