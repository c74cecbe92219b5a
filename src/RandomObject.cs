/*
 * Serializable id with integer weight, plus an id with float chance.
 */
using UnityEngine;

[System.Serializable]
public class RandomObject
{
    public int Id;
    public int Weight;
}

public class RandomChance
{
    public int Id;
    public float chance;
}
