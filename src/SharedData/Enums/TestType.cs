namespace InspectorNetworkChecker.SharedData.Enums
{
    public enum TestType
    {
        SendToHub,
        TCPConnection,
        TimeSync,
        DownloadFileFromStorage
    }
}
