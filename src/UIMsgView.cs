using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Short message banner. ShowMsg queues a text; the texts are shown one after another, each for
/// SHOW_TIME seconds, and the banner hides once the queue is empty. The panel itself stays active
/// (HideAll does not touch it) so that Update keeps running; only objMsg is shown and hidden.
/// </summary>
public class UIMsgView : MonoBehaviour {

	public GameObject objMsg;
	public UILabel labelMsg;
	const float SHOW_TIME = 2f;

	private Queue<string> msgQueue = new Queue<string>();
	private bool isShowing = false;
	private float msgEndTime;

	void Awake () {
		// A message queued before Awake keeps its banner.
		objMsg.SetActive(isShowing);
	}

	public void ShowMsg(string msg){
		msgQueue.Enqueue(msg);
		if(!isShowing){
			ShowNextMsg();
		}
	}

	void Update () {
		if(isShowing && Time.time >= msgEndTime){
			ShowNextMsg();
		}
	}

	private void ShowNextMsg(){
		if(msgQueue.Count <= 0){
			isShowing = false;
			objMsg.SetActive(false);
			return;
		}
		isShowing = true;
		labelMsg.text = msgQueue.Dequeue();
		objMsg.SetActive(true);
		msgEndTime = Time.time + SHOW_TIME;
	}
}
