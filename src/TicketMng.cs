using UnityEngine;
using System.Collections.Generic;
// Ticket codes won: TicketsShow holds new codes still to be shown, TicketsHave every code held; both saved.
public class TicketMng {
	const string KEY_TICKETS_HAVE = "tickets_have";
	const string KEY_TICKETS_SHOW = "tickets_show";
	List<string> _ticketsHave;
	List<string> _ticketsShow;
	#region 静态实例
	static TicketMng _instance = null;
	public static TicketMng Instance {
		get{
			if (_instance == null) {
				_instance = new TicketMng();
			}
			return _instance;
		}
	}
	#endregion
	public TicketMng () {
		_ticketsHave = LoadTickets(KEY_TICKETS_HAVE);
		_ticketsShow = LoadTickets(KEY_TICKETS_SHOW);
	}
	public List<string> TicketsHave {
		get{
			return _ticketsHave;
		}
	}
	public List<string> TicketsShow {
		get{
			return _ticketsShow;
		}
	}
	List<string> LoadTickets (string key) {
		string data = DataSave.GetStringCncrypt(key, string.Empty);
		return new List<string>(data.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
	}
	// A new code put in TicketsShow is held from now on.
	public void SaveTickets () {
		foreach (string code in _ticketsShow) {
			if (!_ticketsHave.Contains(code)) {
				_ticketsHave.Add(code);
			}
		}
		DataSave.SetStringCncrypt(KEY_TICKETS_HAVE, string.Join(",", _ticketsHave.ToArray()));
		DataSave.SetStringCncrypt(KEY_TICKETS_SHOW, string.Join(",", _ticketsShow.ToArray()));
		DataSave.Save();
	}
}
