/*
 * Places coins inside the tunnel along TunnelMap's path from CSV tables. Awake reads the tunnel
 * parameters from the tunnelParam table. StartGenerateCoins runs a coroutine that passes one row
 * per fixed step to GenerateCoin. Each coin comes from the elements generator and is placed at the
 * path point raised by the tunnel radius, then turned to the path heading. It is then pushed out
 * by the radius in a direction set by its angle around the tunnel. Roate rows also lay a spiral of
 * coins that steps around the tunnel until the configured number of turns is done.
 */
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
		csvDataParent table = dataManage.Instance("tunnelParam");
		this.coinGap = table.getFloat(0, "coinGap");
		// The table value is in degrees and is converted to radians with 57.3.
		this.roateSpeed = table.getFloat(0, "roateSpeed") / 57.3f;
		this.roateCount = table.getInt(0, "roateCount");
		this.forwardSpeed = table.getFloat(0, "playerForwardSpeed");
		this.radius = table.getFloat(0, "tunnelRadius");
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
			// Waiting one fixed step per row spreads the coin creation across physics steps.
			yield return new WaitForFixedUpdate();
			this.GenerateCoin(coinData.getFloat(i, "distance"), coinData.getFloat(i, "angle"), coinData.getInt(i, "amount"), (TunnelModeCoinGenerator.TunnelModeCoinType)coinData.getInt(i, "type"));
		}
		base.StopCoroutine("GenerateCoinCoroutine");
		yield break;
	}

	public void GenerateCoin(float distance, float angle, int amount, TunnelModeCoinGenerator.TunnelModeCoinType type)
	{
		// For example, distance 50 on a path of length 200 gives percent 0.25.
		float radian = angle / 57.3f;
		float percent = distance / this.tunnelMap.Length;
		switch (type)
		{
		case TunnelModeCoinGenerator.TunnelModeCoinType.Single:
		{
			Vector3 v3StartPos = this.tunnelMap.GetCurrentPointBasedOnPercent(percent) + new Vector3(0f, this.radius, 0f);
			Transform coin = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
			((PowerupScriptCS)coin.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
			coin.position = v3StartPos;
			coin.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
			// Angle 0 points straight down in the coin's local space; other angles tilt toward -Z
			// by tan. For example, 45° gives about (0, -0.707, -0.707).
			Vector3 rhs = (radian != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(radian)).normalized : new Vector3(0f, -1f, 0f);
			rhs = coin.TransformDirection(rhs);
			// At angle 0, moving down by the radius cancels the raise, so the coin sits on the
			// path point; other angles land on a circle of that radius.
			coin.position = v3StartPos + rhs * this.radius;
			break;
		}
		case TunnelModeCoinGenerator.TunnelModeCoinType.Multiple:
			for (int i = 0; i < amount; i++)
			{
				Vector3 v3StartPos = this.tunnelMap.GetCurrentPointBasedOnPercent(percent) + new Vector3(0f, this.radius, 0f);
				Transform coin = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
				((PowerupScriptCS)coin.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
				coin.position = v3StartPos;
				coin.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
				Vector3 rhs = (radian != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(radian)).normalized : new Vector3(0f, -1f, 0f);
				rhs = coin.TransformDirection(rhs);
				coin.position = v3StartPos + rhs * this.radius;
				// Each coin advances coinGap along the path. Reaching 0.99 ends the row early, so
				// fewer than amount coins can appear near the path end.
				percent += this.coinGap / this.tunnelMap.Length;
				if (percent >= 0.99f)
				{
					break;
				}
			}
			break;
		case TunnelModeCoinGenerator.TunnelModeCoinType.Roate:
		{
			Vector3 v3StartPos = this.tunnelMap.GetCurrentPointBasedOnPercent(percent) + new Vector3(0f, this.radius, 0f);
			Transform roate = ScriptManager.getInstance().hElementsGenerator.TunnelGetRoate();
			((PowerupScriptCS)roate.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
			roate.position = v3StartPos;
			roate.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
			Vector3 rhs = (radian != 0f) ? new Vector3(0f, -1f, -Mathf.Tan(radian)).normalized : new Vector3(0f, -1f, 0f);
			rhs = roate.TransformDirection(rhs);
			roate.position = v3StartPos + rhs * this.radius;
			// The spiral starts at the row's angle and then decreases.
			this.roateRadian = radian;
			// This is the number of fixed steps needed to cover coinGap at forwardSpeed; for
			// example, gap 2, speed 10 and step 0.02 give 10.
			float stepsPerGap = this.coinGap / (this.forwardSpeed * Time.fixedDeltaTime);
			float turnRadian;
			do
			{
				// Each coin turns by the angle covered while travelling one gap.
				this.roateRadian -= this.roateSpeed * Time.fixedDeltaTime * stepsPerGap;
				this.coinGap = this.forwardSpeed * Time.fixedDeltaTime * stepsPerGap;
				percent += this.forwardSpeed * Time.fixedDeltaTime * stepsPerGap / this.tunnelMap.Length;
				v3StartPos = this.tunnelMap.GetCurrentPointBasedOnPercent(percent) + new Vector3(0f, this.radius, 0f);
				Transform coin = ScriptManager.getInstance().hElementsGenerator.TunnelGetACoin();
				((PowerupScriptCS)coin.GetComponent(typeof(PowerupScriptCS))).initPowerupScript();
				coin.position = v3StartPos;
				coin.localEulerAngles = new Vector3(0f, -this.tunnelMap.WaypointAngle, 0f);
				// The C# remainder keeps the sign of the dividend, so a negative angle stays
				// within (-2π, 0].
				turnRadian = this.roateRadian % (2f * Mathf.PI);
				// The exact quarter-turn angles use fixed axes, avoiding tan where it grows
				// without bound at ±π/2.
				if (turnRadian == 0f)
				{
					rhs = new Vector3(0f, -1f, 0f);
				}
				else if (turnRadian == -Mathf.PI / 2f)
				{
					rhs = new Vector3(0f, 0f, 1f);
				}
				else if (turnRadian == -Mathf.PI)
				{
					rhs = new Vector3(0f, 1f, 0f);
				}
				else if (turnRadian == -1.5f * Mathf.PI)
				{
					rhs = new Vector3(0f, 0f, -1f);
				}
				else if (turnRadian < -Mathf.PI / 2f && turnRadian > -1.5f * Mathf.PI)
				{
					rhs = new Vector3(0f, 1f, Mathf.Tan(turnRadian)).normalized;
				}
				else
				{
					rhs = new Vector3(0f, -1f, -Mathf.Tan(turnRadian)).normalized;
				}
				rhs = coin.TransformDirection(rhs);
				// The spiral coins sit 0.3 inside the radius used for single coins.
				coin.position = v3StartPos + rhs * (this.radius - 0.3f);
			}
			while (this.roateRadian > -this.roateCount * 2f * Mathf.PI);
			break;
		}
		}
	}

	/// <summary>
	/// Linecasts 100 units along the direction against the Terrain_lyr layer only, and logs when
	/// nothing is hit.
	/// </summary>
	protected RaycastHit GetHitInfo(Vector3 v3Start, Vector3 v3Direction)
	{
		bool isHit = false;
		RaycastHit result;
		Vector3 v3End = 100f * v3Direction + v3Start;
		Debug.DrawLine(v3Start, v3End);
		// Converts the layer index into a single-bit mask.
		int mask = 1 << LayerMask.NameToLayer("Terrain_lyr");
		isHit = Physics.Linecast(v3Start, v3End, out result, mask);
		if (!isHit)
		{
			Debuger.Log("RaycastHit getHitInfo error");
		}
		return result;
	}
}
