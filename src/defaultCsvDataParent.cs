/// <summary>
/// Declares, as abstract members, how a string table is read: whole arrays, row and column counts,
/// or one cell by row index and column name, either raw or parsed as int or float.
/// </summary>
public abstract class defaultCsvDataParent {

    /// <summary>
    /// 打印所有数据
    /// </summary>
    public abstract void print();

    /// <summary>
    /// 获得key数组
    /// </summary>
    public abstract string[] getKeyArray();

    /// <summary>
    /// 获得全部的表格数据
    /// </summary>
    public abstract string[][] getDataArray();
    public abstract int num();
    public abstract int keynum();
    //获得表格中某个key值的index
    private int getTypeNum(string typeName)
    {
        // This is private, so no subclass can call it, and it returns -1 for every name.
        return -1;
    }
    //通过数据其中一个词获得key
    public abstract string getKeyFromData(string _data);
    public abstract string get(int num, string typeName);
    public abstract int getInt(int num, string typeName);
    public abstract float getFloat(int num, string typeName);
    
}
