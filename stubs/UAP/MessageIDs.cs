// Stand-in for the message-id holders GameManager, ScreenManager and EndgameScreenManager that the accessibility
// components read (their classes are not here); only the ids the project uses. Each id is the MessageKit code that
// the project posts for that step (src/Events.cs): test started and finished, the accessibility start of a test,
// and the share button shown or hidden. Nothing in the project posts GameManager's Upload and Download ids.
public static class GameManager
{
    public enum EMessageIDs { StartScanning = 1, StopScanning = 5, Upload = 3001, Download = 3002 }
}

public static class ScreenManager
{
    public enum EMessageIDs { StartScanning = 1005 }
}

public static class EndgameScreenManager
{
    public enum EMessageIDs { ShowShare = 1009, ShowResultList = 1008 }
}
