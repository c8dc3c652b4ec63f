// Stand-in for the camera-path plug-in's BezierUtil: the mid control point distance setting.
public static class BezierUtil
{
	public static float fMidCtrlPointDis;
}
