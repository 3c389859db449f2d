/*
 * Integer message codes for MessageKit, grouped into one class per area: animation, engine, server
 * selection and config, sharing, deletion, pointer, network, location, upload, app, debug settings
 * and result collection. Each group starts at its own base value (1, 10, 15, 17, 20, 25, 30, 40,
 * 50, 60, 70, 80, 90), so no two codes in this file are equal. They also stay below the
 * accessibility codes, which start at 1001.
 */
namespace Jalvevan
{
    public class AnimEvent
    {
        public const int ANIM_GO_START = 1;
        public const int ANIM_GO_END = 2;
        public const int ANIM_CONNECTING_END = 3;
        public const int ANIM_GAUGE_START = 4;
        public const int ANIM_GAUGE_END = 5;
        public const int ANIM_GAUGE_CANCEL = 6;
        public const int ANIM_GO_CIRCLE_END = 7;


    }

    public class EngineEvent
    {
        public const int ENGINE_INIT = 10;
    }

    /// <summary>
    /// AutoSelectionClick posts AUTO_SELECT after it clears both the favourite server and the
    /// selected server.
    /// </summary>
    public class ServerSelectionEvent
    {
        public const int AUTO_SELECT = 15;
    }

    public class ServerConfigEvent
    {
        public const int REFRESH = 17;
    }

    public class ShareEvent
    {
        public const int SHARE_RESULT = 20;
        public const int SHARE_CSV_RESULTS = 21;
    }

    public class DeleteEvent
    {
        public const int DELETE_RESULT = 25;
        public const int DELETE_ALL_RESULTS = 26;
    }

    public class PointerEvent
    {
        public const int SHOWN = 30;
        public const int HIDDEN = 31;
    }

    /// <summary>
    /// NetworkEvent and LocationEvent both name a constant CHANGED, but the values differ (40 and
    /// 50), so callers must qualify each one with its class.
    /// </summary>
    public class NetworkEvent
    {
        public const int CHANGED = 40;
    }

    public class LocationEvent
    {
        public const int CHANGED = 50;
    }

    public class UploadEvent
    {
        public const int UPLOAD_FAILED = 60;
        public const int UPLOAD_SUCCESS = 61;
    }

    public class AppEvent
    {
        public const int SUSPENDED = 70;
    }

    public class DebugSettingsEvent
    {
        public const int GAUGE_SCALE_CHANGED = 80;
    }

    public class ResultDataCollectorEvent
    {
        public const int READY = 90;
        public const int COMPLETED = 91;
    }
}
