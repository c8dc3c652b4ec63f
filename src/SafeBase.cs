/*
 * Stores an int XOR-masked with a random key that is redrawn on every write, so the _num field
 * never holds the plain value. Num decodes it on read. Add and Sub decode the value, change it and
 * re-encode it with a fresh key.
 */
using System;

public class SafeBase
{
    //======== 数值防修改
    private int _randomOffset;
    public int _num;

    /// <summary>
    /// The seed is the current second (0–59), so instances created within the same second draw the
    /// same keys.
    /// </summary>
    Random random = new Random(DateTime.Now.Second);

    public int Num
    {
        get
        {
            return _num ^ _randomOffset; //取数残加随机
        }
        private set
        {
            _num = value;
            _randomOffset = random.Next();
            // Example: value 5 with key 3 gives _num 6; reading gives 6 ^ 3 = 5.
            _num = _num ^ _randomOffset; //存数加随机值
        }
    }

    public void Add(int changeValue)
    {
        Num += changeValue;
    }

    public void Sub(int changeValue)
    {
        Num -= changeValue;
    }

    public void Set(int Value)
    {
        Num = Value;
    }

    public int Get()
    {
        return Num;
    }


}
