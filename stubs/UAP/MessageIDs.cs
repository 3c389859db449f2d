// Stand-in for the message-id holders GameManager, ScreenManager and EndgameScreenManager that the accessibility
// components read (their classes are not here); only the ids the project uses. The values are kept clear of the
// project's own MessageKit ids.
public static class GameManager
{
    public enum EMessageIDs { StartScanning = 3001, StopScanning, Upload, Download }
}

public static class ScreenManager
{
    public enum EMessageIDs { StartScanning = 3101 }
}

public static class EndgameScreenManager
{
    public enum EMessageIDs { ShowShare = 3201, ShowResultList }
}
