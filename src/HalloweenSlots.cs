using UnityEngine;

/// <summary>
/// Main game controller. Only the members that GetCredits uses are here.
/// </summary>
public class HalloweenSlots : MonoBehaviour {
	
	public ReelInfo[] reelInfo;
	public BonusInfo bonusInfo;
	
	[HideInInspector]
	public bool autoSpin;
	
	[HideInInspector]
	public double totalAfterPayment;
	
	/// <summary>
	/// The main screen takes clicks only while no reel spins and no bonus is on.
	/// </summary>
	public bool PodeClicarTelaPrincipal () {
		foreach (ReelInfo reel in reelInfo) {
			if (reel.spinning) return false;
		}
		foreach (BonusArray bonus in bonusInfo.bonus) {
			if (bonus.enterInBonus) return false;
		}
		return true;
	}
}
