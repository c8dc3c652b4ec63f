/// <summary>
/// Shared string helpers.
/// </summary>
public class CommonUtils {
	public static bool IsEmpty(string value) {
		return string.IsNullOrEmpty(value);
	}
}
