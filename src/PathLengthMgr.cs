/*
 * Keeps five running float totals in one lazily created shared instance: patch and model lengths
 * for a current and a next stage, plus a previous model length. Callers grow totals with the Add
 * methods, which return the new sum, and overwrite or read them with Set and Get. Init zeroes all
 * five.
 */
using UnityEngine;

public class PathLengthMgr
{
    private static PathLengthMgr i;

    private float currentPatchesLength;
    private float nextPatchesLength;
    private float currentModelLength;
    private float nextModelLength;

    private float preModelLength;


    /// <summary>
    /// Being public, it also allows instances separate from the shared one, whose totals start at
    /// the float default of zero.
    /// </summary>
    public PathLengthMgr()
    {
    }

    public static PathLengthMgr GetInstance()
    {
        // The shared instance is built and zeroed on the first call only; later calls return it.
        if (i == null)
        {
            i = new PathLengthMgr();
            i.Init();
        }
        return i;
    }

    public void Init()
    {
        currentPatchesLength = 0f;
        nextPatchesLength = 0f;
        currentModelLength = 0f;
        nextModelLength = 0f;

        preModelLength = 0f;
    }

    public float AddCurrentPatchLength(float length)
    {
        // Returns the running sum, e.g. from zero, adding 2.5 then 1.5 returns 2.5 then 4.
        currentPatchesLength += length;
        return currentPatchesLength;
    }

    public float AddNextPatchLength(float length)
    {
        nextPatchesLength += length;
        return nextPatchesLength;
    }

    public float GetCurrentPatchLength()
    {
        return currentPatchesLength;
    }

    public void SetCurrentPatchLenght(float length)
    {
        currentPatchesLength = length;
    }

    public float GetNextPatchLength()
    {
        return nextPatchesLength;
    }

    public void SetNextPatchLength(float length)
    {
        nextPatchesLength = length;
    }

    public float AddCurrentModelLength(float length)
    {
        currentModelLength += length;
        return currentModelLength;
    }

    public float AddNextModelLength(float length)
    {
        nextModelLength += length;
        return nextModelLength;
    }

    public float GetCurrentModelLength()
    {
        return currentModelLength;
    }

    public float GetNextModelLength()
    {
        return nextModelLength;
    }

    public void SetCurrentModelLength(float length)
    {
        currentModelLength = length;
    }

    public void SetNextModelLength(float length)
    {
        nextModelLength = length;
    }

    public void SetPreModelLength(float length)
    {
        preModelLength = length;
    }

    public float GetPreModelLength()
    {
        return preModelLength;
    }

    public PathLengthMgr Copy()
    {
        // Every field is a float, so the shallow clone copies each total by value and later
        // changes to either object leave the other alone.
        return (PathLengthMgr)this.MemberwiseClone();
    }
}
