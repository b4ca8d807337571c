using UnityEngine;
using System;
using System.Collections.Generic;

public class ReorderableListBase { }

public class ReorderableList<T> : ReorderableListBase
{
    public List<T> List;
}

#if !UNITY_5_0_3
[Serializable]
public class RStringList : ReorderableList<string> { }
#endif

[Serializable]
public class RRangeGameObjectList : ReorderableList<RangeOfGameObject> { }

[Serializable]
public class RGameObjectList : ReorderableList<GameObject> { }

[Serializable]
public class RTransformList : ReorderableList<Transform> { }

[Serializable]
public class RParticleList : ReorderableList<ParticleSystem> { }

[Serializable]
public class RVectorList : ReorderableList<Vector3> { }

 

public class SingleLineAttribute : PropertyAttribute
{
    public string Tooltip { get; private set; }

    public SingleLineAttribute(string tooltip)
    {
        Tooltip = tooltip;
    }

    public SingleLineAttribute()
    {
    }
}

public class SingleLineClampAttribute : SingleLineAttribute
{
    public double MinValue { get; private set; }

    public double MaxValue { get; private set; }

    public SingleLineClampAttribute(string tooltip, double minValue, double maxValue)
        : base(tooltip)
    {
        MinValue = minValue;
        MaxValue = maxValue;
    }

    public SingleLineClampAttribute(double minValue, double maxValue)
    {
        MinValue = minValue;
        MaxValue = maxValue;
    }
}
