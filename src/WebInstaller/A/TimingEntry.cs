namespace A;

public sealed class TimingEntry
{
    public TimingEntry(Telemetry.TimingCategory enumCategory, System.DateTime startTime)
    {
        Category = enumCategory;
        StartTime = startTime;
    }

    public Telemetry.TimingCategory Category { get; private set; }

    public System.DateTime StartTime { get; private set; }
}
