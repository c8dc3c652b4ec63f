/*
 * Caches the player's child transforms and a global handles group in Awake. It publishes itself
 * through the static instance, which OnDestroy clears.
 */
using UnityEngine;

public class GameFind : MonoBehaviour 
{
	public static GameFind instance;

	[HideInInspector]
	public Transform 		tPlayer;
	[HideInInspector]
	public Transform 		tPlayerRotation;
	[HideInInspector]
	public Transform 		tPlayerMesh;
	[HideInInspector]
	public Transform		tPlayerAnimation;
	[HideInInspector]
	public Transform		tPlayerFrontCollider;
	[HideInInspector]
	public Transform		tPlayerGun;
	[HideInInspector]
	public Transform		tPFHandlesGroup;

	public GameObject		BlobShadowPlane; //玩家影子
	public Transform		BlobShadowPlaneTransform;

	public Renderer rCoid;
	public Renderer rGoldBar;
	public Texture[] pathTextures1;
	public Renderer rPath1;

	public Texture[] pathTextures2;
	public Renderer rPath2;
	
	// Use this for initialization
	void Awake() 
	{
		Debuger.Log("GameFind Awake Start");

		instance				= this;

		//玩家位置
		tPlayer 				= transform;
		// Each lookup starts from the one before, so a missing PlayerRotation or PlayerMesh child
		// makes the next FindChild call throw.
		tPlayerRotation			= tPlayer.FindChild("PlayerRotation");
		tPlayerMesh 			= tPlayerRotation.FindChild("PlayerMesh");
		tPlayerAnimation 		= tPlayerMesh.FindChild ("Player/ManPrisoner");
		tPlayerFrontCollider	= tPlayerMesh.FindChild ("PlayerFrontCollider");

		//控制彈動
		tPFHandlesGroup			= GameObject.Find("PFHandlesGroup").transform;

		// Setting renderQueue on sharedMaterial changes every renderer that uses those materials,
		// not just rCoid and rGoldBar.
		rCoid.sharedMaterial.renderQueue = 0;
		rGoldBar.sharedMaterial.renderQueue = 0;
	}

	// Use this for initialization
	void Start () 
	{
		Debuger.Log("GameFind Start");
	}

	void OnDestroy()
	{
		instance = null;
	}
}
