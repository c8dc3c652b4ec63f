using UnityEngine;

/// <summary>
/// On coin, key and orange prefabs: picked up once the player comes within fPickupDistance;
/// while the magnet runs, a coin within fMagnetDistance flies to the player.
/// </summary>
public class PowerupScriptCS : MonoBehaviour
{
	public float fPickupDistance = 1.5f;	// 拾取距离
	public float fMagnetDistance = 20f;		// 磁铁吸取距离
	public float fMagnetSpeed = 60f;		// 被吸金币飞行速度

	private ElementTypeScript hElementType;
	private PowerUpCurrency hCurrency;
	private bool bCollected;
	private bool bAttracted;

	void Awake()
	{
		hElementType = (ElementTypeScript)GetComponent(typeof(ElementTypeScript));
		hCurrency = (PowerUpCurrency)GetComponent(typeof(PowerUpCurrency));
	}

	void OnEnable()
	{
		initPowerupScript();
	}

	/// <summary>
	/// Makes a pooled pick-up collectable again.
	/// </summary>
	public void initPowerupScript()
	{
		bCollected = false;
		bAttracted = false;
	}

	void Update()
	{
		ScriptManager scriptManager = ScriptManager.getInstance();
		if (bCollected || !scriptManager.hInGameScript.isGameStart())
		{
			return;
		}

		Vector3 playerPosition = scriptManager.tPlayer.position;
		float fMagnetSqr = fMagnetDistance * fMagnetDistance;
		if (!bAttracted && !IsKey() && !IsOrange()
			&& scriptManager.hPowerupController.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism)
			&& (playerPosition - transform.position).sqrMagnitude < fMagnetSqr)
		{
			bAttracted = true;
		}
		if (bAttracted)
		{
			transform.position = Vector3.MoveTowards(transform.position, playerPosition, fMagnetSpeed * Time.deltaTime);
		}

		if ((playerPosition - transform.position).sqrMagnitude < fPickupDistance * fPickupDistance)
		{
			bCollected = true;
			scriptManager.hPowerupController.collectedPowerup(this);
			if (hElementType != null)
			{
				hElementType.PushToPool();
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
	}

	public bool IsKey()
	{
		return hElementType != null && hElementType.type == ElementsGeneratorCS.AllType.PowerUp_Key;
	}

	public bool IsOrange()
	{
		return hElementType != null && hElementType.type == ElementsGeneratorCS.AllType.PowerUp_Orange;
	}

	public bool IsAttracted()
	{
		return bAttracted;
	}

	/// <summary>
	/// The coin's value from its PowerUpCurrency, or 0 for a coin without one (tunnel coins).
	/// </summary>
	public int GetCurrencyNum()
	{
		if (hCurrency == null)
		{
			return 0;
		}
		return hCurrency.currencyNum;
	}
}
