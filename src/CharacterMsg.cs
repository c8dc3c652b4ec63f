/*
 * Unity component that gives a character's id and behaviour as strings and starts or stops that
 * character's sound through the shared sound manager.
 */
using UnityEngine;

public class CharacterMsg : MonoBehaviour {

	/**
	 * 角色 ID
	 */
	public CharacterProperty.CharacterId characterId;
	/**
	 * 角色 类型
	 */
	public CharacterProperty.Behaviours behaviour;
	/**
	 * Loop
	 */
	public SoundManagerCS.SoundType soundType;

	public string GetBehaviourId(){
		// Casting to int makes the behaviour id the enum's numeric value as text, not its name,
		// while GetCharacterId below uses the enum's name.
		return ((int)behaviour) + "";
	}

	public string  GetCharacterId(){
		return ""+characterId;
	}
	
	public void PlayerTalk(){
		SoundManagerCS.Instence().playSound (soundType);
	}
	
	public void StopTalk(){
		SoundManagerCS.Instence ().stopSound (soundType);
	}
}
