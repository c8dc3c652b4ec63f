using UnityEngine;
// One character form (id and behaviour id), as drawn for a free trial by CharacterFreeTrial.
public class FreeTrialPlayerInfo {
	public string playerId;
	public string behaviourId;
}
