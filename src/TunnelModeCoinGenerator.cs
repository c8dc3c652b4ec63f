using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(TunnelMap))]
public class TunnelModeCoinGenerator : MonoBehaviour
{
	public enum TunnelModeCoinType
	{
		Single = 1,
		Multiple,
		Roate
	}

	private TunnelMap tunnelMap;

	public string[] dataNames;

	private string dataName;

	private float coinGap;

	private float roateSpeed;

	private float roateRadian;

	private float roateCount;

	private float forwardSpeed;

	private float radius;

	private void Awake()
	{
		this.tunnelMap = base.gameObject.GetComponent<TunnelMap>();
		this.dataName = "tunnelCoinData1";
		csvDataParent csvDataParent = dataManage.Instance("tunnelParam");
		this.coinGap = csvDataParent.getFloat(0, "coinGap");
		// 57.3 approximates degrees per radian, so a table value of 90 becomes about 1.571 radians
		// per second.
		this.roateSpeed = csvDataParent.getFloat(0, "roateSpeed") / 57.3f;
		// Number of full turns the Roate spiral makes.
		this.roateCount = csvDataParent.getInt(0, "roateCount");
		this.forwardSpeed = csvDataParent.getFloat(0, "playerForwardSpeed");
		this.radius = csvDataParent.getFloat(0, "tunnelRadius");
	}

	public void StartGenerateCoins(string dataName)
	{
		this.dataName = dataName;
		base.StartCoroutine(this.GenerateCoinCoroutine());
	}

	private IEnumerator GenerateCoinCoroutine()
	{
		csvDataParent coinData = dataManage.Instance(this.dataName);
		for (int i = 0; i < coinData.num(); i++)
		{
			// One row per physics step spreads pool fetches across frames instead of a single
			// burst.
			yield return new WaitForFixedUpdate();
			this.GenerateCoin(coinData.getFloat(i, "distance"), coinData.getFloat(i, "angle"), coinData.getInt(i, "amount"), (TunnelModeCoinGenerator.TunnelModeCoinType)coinData.getInt(i, "type"));
		}
		base.StopCoroutine("GenerateCoinCoroutine");
		yield break;
	}

	public void GenerateCoin(float distance, float angle, int amount, TunnelModeCoinGenerator.TunnelModeCoinType type)
	{
		// Degrees to radians; distance becomes a path fraction, e.g. 50 on a 200-long path gives
		// 0.25.
		float num = angle / 57.3f;
		float num2 = distance / this.tunnelMap.Length;
		switch (type)
		{
		case TunnelModeCoinGenerator.TunnelModeCoinType.Single:
		{
			// Start one radius above the path point, then step one radius along rhs so the coin
			// lands on the wall at the given angle.
			Vector3 v3StartPos = this.tunnelMap.GetCurrentPointBasedOnPercent(num2) + new Vector3(0f, this.radius, 0f);
			Transform transform = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
			((PowerupScriptCS)transform.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
			transform.position = v3StartPos;
			transform.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
			// rhs always has downward y, so every angle lands on the lower half; zero angle points
			// straight down.
			Vector3 rhs = (num != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(num)).normalized : new Vector3(0f, -1f, 0f);
			rhs = transform.TransformDirection(rhs);
			transform.position = v3StartPos + rhs * this.radius;
			break;
		}
		case TunnelModeCoinGenerator.TunnelModeCoinType.Multiple:
			for (int i = 0; i < amount; i++)
			{
				Vector3 v3StartPos2 = this.tunnelMap.GetCurrentPointBasedOnPercent(num2) + new Vector3(0f, this.radius, 0f);
				Transform transform2 = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
				((PowerupScriptCS)transform2.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
				transform2.position = v3StartPos2;
				transform2.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
				Vector3 rhs2 = (num != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(num)).normalized : new Vector3(0f, -1f, 0f);
				rhs2 = transform2.TransformDirection(rhs2);
				transform2.position = v3StartPos2 + rhs2 * this.radius;
				// Each further coin advances coinGap along the path; stopping at 0.99 can leave
				// fewer than amount coins.
				num2 += this.coinGap / this.tunnelMap.Length;
				if (num2 >= 0.99f)
				{
					break;
				}
			}
			break;
		case TunnelModeCoinGenerator.TunnelModeCoinType.Roate:
		{
			Vector3 v3StartPos3 = this.tunnelMap.GetCurrentPointBasedOnPercent(num2) + new Vector3(0f, this.radius, 0f);
			Transform transform3 = ScriptManager.getInstance().hElementsGenerator.TunnelGetRoate();
			((PowerupScriptCS)transform3.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
			transform3.position = v3StartPos3;
			transform3.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
			Vector3 rhs3 = (num != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(num)).normalized : new Vector3(0f, -1f, 0f);
			rhs3 = transform3.TransformDirection(rhs3);
			transform3.position = v3StartPos3 + rhs3 * this.radius;
			this.roateRadian = num;
			// Fixed steps per coin gap, e.g. gap 2, speed 10, step 0.02 gives 10.
			float num3 = this.coinGap / (this.forwardSpeed * Time.fixedDeltaTime);
			float num4;
			// Runs at least once and ends after roateRadian passes -roateCount full turns;
			// roateSpeed must be positive for it to end.
			do
			{
				this.roateRadian -= this.roateSpeed * Time.fixedDeltaTime * num3;
				this.coinGap = this.forwardSpeed * Time.fixedDeltaTime * num3;
				num2 += this.forwardSpeed * Time.fixedDeltaTime * num3 / this.tunnelMap.Length;
				v3StartPos3 = this.tunnelMap.GetCurrentPointBasedOnPercent(num2) + new Vector3(0f, this.radius, 0f);
				Transform transform4 = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
				((PowerupScriptCS)transform4.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
				transform4.position = v3StartPos3;
				transform4.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
				// C# % keeps the sign of roateRadian; exact quarter turns get fixed directions so
				// Tan is never taken at ±90°.
				num4 = this.roateRadian % 6.28318548f;
				if (num4 == 0f)
				{
					rhs3 = new Vector3(0f, -1f, 0f);
				}
				else if (num4 == -1.57079637f)
				{
					rhs3 = new Vector3(0f, 0f, 1f);
				}
				else if (num4 == -3.14159274f)
				{
					rhs3 = new Vector3(0f, 1f, 0f);
				}
				else if (num4 == -4.712389f)
				{
					rhs3 = new Vector3(0f, 0f, -1f);
				}
				else if (num4 < -1.57079637f && num4 > -4.712389f)
				{
					rhs3 = new Vector3(0f, 1f, Mathf.Tan(num4)).normalized;
				}
				else
				{
					rhs3 = new Vector3(0f, -1f, -Mathf.Tan(num4)).normalized;
				}
				rhs3 = transform4.TransformDirection(rhs3);
				// 0.3 inside the radius, so spiral coins sit slightly off the wall compared with
				// the other types.
				transform4.position = v3StartPos3 + rhs3 * (this.radius - 0.3f);
			}
			while (this.roateRadian > -this.roateCount * 2f * 3.14159274f);
			break;
		}
		}
	}

	/// <summary>
	/// Linecast 100 units along the direction against Terrain_lyr only; on a miss the returned hit
	/// is default.
	/// </summary>
	protected RaycastHit GetHitInfo(Vector3 v3Start, Vector3 v3Direction)
	{
		bool flag = false;
		RaycastHit result;
		Vector3 v3End = 100f * v3Direction + v3Start;
		Debug.DrawLine(v3Start, v3End);
		int mask = 1 << LayerMask.NameToLayer("Terrain_lyr");
		flag = Physics.Linecast(v3Start, v3End, out result, mask);
		if (!flag)
		{
			Debuger.Log("RaycastHit getHitInfo error");
		}
		return result;
	}
}
