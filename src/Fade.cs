using System;

/// <summary>
/// Serialized by index, so reordering the members changes values already saved.
/// </summary>
[Serializable]
public enum Fade
{
    In,

    Out,
}
