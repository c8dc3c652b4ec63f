/// <summary>
/// Holds no table mapping. Instance takes the private lock and returns null for every name,
/// including null.
/// </summary>
public class defaultDataManageclass
{
    private defaultDataManageclass() { }

    private static readonly object lockHelper = new object();

    public static defaultCsvDataParent Instance(string className)
    {
        lock (lockHelper)
        {
            return null;
        }
    }
}
