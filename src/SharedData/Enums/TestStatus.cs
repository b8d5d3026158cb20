namespace InspectorNetworkChecker.SharedData.Enums
{
    public enum TestStatus
    {
        Succeeded,
        Failed
    }
}
