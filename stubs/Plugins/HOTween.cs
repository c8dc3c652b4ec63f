// Stand-in for the HOTween tween plug-in: only a using directive names its namespace.
namespace Holoville.HOTween
{
	public static class HOTween
	{
	}
}
