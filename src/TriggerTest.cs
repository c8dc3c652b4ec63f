/*
 * Forwards trigger calls to the ControllerScriptCS on the same object: Bezier jumps, cable-car
 * launch points, leaving the cable car and locking controls. Start caches that controller and the
 * CameraControllerCS found on ViewRoot.
 */
using UnityEngine;

public class TriggerTest : MonoBehaviour
{
	private ControllerScriptCS hControllerScriptCS;

	private CameraControllerCS hCameraControllerCS;

	private void Start()
	{
		this.hControllerScriptCS = (ControllerScriptCS)base.GetComponent(typeof(ControllerScriptCS));
		this.hCameraControllerCS = (CameraControllerCS)GameObject.Find("ViewRoot").GetComponent(typeof(CameraControllerCS));
	}

	public void lockAllControl()
	{
		this.hControllerScriptCS.lockAllControl();
	}

	public void OnTrigger(Vector3 v)
	{
		if (this.hControllerScriptCS)
		{
			// Sets a static value, so every later Bezier jump keeps the distance of 5 until
			// something changes it.
			BezierUtil.fMidCtrlPointDis = 5f;
			this.hControllerScriptCS.bCableBezierjumpTo = true;
			this.hControllerScriptCS.bezierJumpTo(v);
		}
	}

	/// <summary>
	/// Unlike OnTrigger, it neither checks the controller nor sets the mid control point distance.
	/// </summary>
	public void OnTrigger1(Vector3 v)
	{
		this.hControllerScriptCS.bCableBezierjumpTo = true;
		this.hControllerScriptCS.bezierJumpTo(v);
	}

	public void OnTrigger2()
	{
		this.hControllerScriptCS.setStatusMissCabale();
	}

	public void setLancheM1(Transform t)
	{
		if (this.hControllerScriptCS)
		{
			this.hControllerScriptCS.setLancheM1(t);
		}
	}

	public void setLancheM2(Transform t)
	{
		if (this.hControllerScriptCS)
		{
			this.hControllerScriptCS.setLancheM2(t);
		}
	}

	public void getOff()
	{
		if (this.hControllerScriptCS)
		{
			this.hControllerScriptCS.dettachCableCar();
		}
	}
}
