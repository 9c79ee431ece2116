namespace A;

public sealed class S
{
    public S(V.TimingCategory enumCategory, System.DateTime startTime)
    {
        Category = enumCategory;
        StartTime = startTime;
    }

    public V.TimingCategory Category { get; private set; }

    public System.DateTime StartTime { get; private set; }
}
