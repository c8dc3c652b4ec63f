// Stand-in for the pay SDK's PayOutInterface (Java): no payment can be made here, so Pay answers unpaid
// (status 0) through PayMgr's PayCallBack; only a test sets NextAnswer for one other answer.
public class PayOutInterface
{
	// Test hook: the status of the next answer only (1 paid, 0 failed, -1 cancelled); back to 0 once used.
	public static int NextAnswer { get; set; }

	public void Pay(string billJson)
	{
		JSONObject bill = JSONObject.Parse(billJson);
		int status = NextAnswer;
		NextAnswer = 0;
		JSONObject answer = new JSONObject();
		answer.Add("status", status);
		answer.Add("payid", bill.Get<string>("payId"));
		answer.Add("type", "pay_offline");
		UnityPlayer.UnitySendMessage("PayMgr", "PayCallBack", answer.ToString());
	}
}
