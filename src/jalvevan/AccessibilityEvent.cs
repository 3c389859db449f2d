/*
 * Integer message codes for accessibility announcements, posted through Prime31 MessageKit as
 * AutoSelectionClick does with EXIT_SERVER_SELECTION. The values run from 1001 to 1015, so none of
 * them matches a code declared in AnimEvent.cs.
 */
namespace Jalvevan
{
    public class AccessibilityEvent
    {
        public const int SHOW_SHARE_BUTTON = 1001;
        public const int HIDE_SHARE_BUTTON = 1002;
        public const int SHOW_EOT_HEADER = 1003;
        public const int HIDE_EOT_HEADER = 1004;
        public const int START_TEST_ACC = 1005;
        public const int TEST_STARTED_ACC = 1006;
        public const int TEST_ENDED_ACC = 1007;
        public const int SHOW_MENU_BUTTON = 1008;
        public const int HIDE_MENU_BUTTON = 1009;
        public const int ENTER_MENU = 1010;
        public const int EXIT_MENU = 1011;
        public const int ENTER_ABOUT_JALVEVAN = 1012;
        public const int BACK_PRESSED_ACC = 1013;
        public const int ENTER_SERVER_SELECTION = 1014;
        public const int EXIT_SERVER_SELECTION = 1015;
    }
}
