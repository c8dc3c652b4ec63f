using UnityEngine;

/// <summary>
/// Makes vehicles from the element pools: by name for the HUD props, and by the keys collected for
/// the transport button.
/// </summary>
public class AnimateTrigger : MonoBehaviour
{
	/// <summary>
	/// A vehicle of the ElementsGeneratorCS.AllType named, set up at the player, not yet ridden.
	/// </summary>
	public AnimateTransCS CreateTransport(string name)
	{
		ElementsGeneratorCS.AllType type = (ElementsGeneratorCS.AllType)System.Enum.Parse(typeof(ElementsGeneratorCS.AllType), name);
		Transform tTrans = ScriptManager.getInstance().hElementsGenerator.ObtainElement(type);
		if (tTrans == null)
		{
			return null;
		}
		AnimateTransCS trans = (AnimateTransCS)tTrans.GetComponent(typeof(AnimateTransCS));
		trans.Init(type);
		return trans;
	}

	/// <summary>
	/// Spends every key for the vehicle they buy, as the button's icon shows it: 1 bicycle,
	/// 2 motorbike, 3 tricycle, 4 car. The button fires on click and on select, so a repeat finds
	/// the keys spent or a vehicle ridden and does nothing; in the tutorial it works only once the
	/// guide allows it.
	/// </summary>
	public void TriggerTransport()
	{
		ControllerScriptCS controller = ScriptManager.getInstance().hControllerScript;
		if (controller.bGuideMode && !controller.bAllowClickTranspot)
		{
			return;
		}
		if (!AnimateTransMgr.i.CurrentTransIsNone())
		{
			return;
		}

		int keysNum = AnimateKeyMgr.instance.GetKeysNum();
		ElementsGeneratorCS.AllType type;
		switch (keysNum)
		{
			case 0:
				return;
			case 1:
				type = ElementsGeneratorCS.AllType.Transport_Bicycle;
				break;
			case 2:
				type = ElementsGeneratorCS.AllType.Transport_Moto;
				break;
			case 3:
				type = ElementsGeneratorCS.AllType.Transport_Tricycle;
				break;
			default:
				type = ElementsGeneratorCS.AllType.Transport_Car;
				break;
		}

		AnimateKeyMgr.instance.ClearKeysNum();
		AnimateTransMgr.i.HandlerNewAnimateTrans(CreateTransport(type.ToString()));
		BI.instance.add(BI.Event.UseVehicleCount, 1);
	}
}
