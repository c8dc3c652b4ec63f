/// <summary>
/// The name every table and caller uses for the table contract held by defaultCsvDataParent.
/// </summary>
public abstract class csvDataParent : defaultCsvDataParent {
}
