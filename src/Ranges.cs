/*
 * Serializable min/max pairs for float and int values, holding whatever bounds the constructors
 * receive.
 */
using UnityEngine;

[System.Serializable]
public class CustomFloatRange
{
    public float min = 0;
    public float max = 1;

    public CustomFloatRange( float min, float max ) { this.min = min; this.max = max; }
}

[System.Serializable]
public class CustomIntRange
{
    public int min = 0;
    public int max = 1;

    public CustomIntRange( int min, int max ) { this.min = min; this.max = max; }

    /// <summary>
    /// Both bounds count as inside: with min 0 and max 1, tests of 0 and 1 pass and 2 fails.
    /// </summary>
    public bool Inclusive( int test ) { return min <= test && test <= max; }
}
