/*
 * Nested enums give frmMain named value sets. frmFlyOut reaches one of them, passing
 * btnBarStates.ConfProgram to frmMain.SetButtonBarState.
 */
namespace Program
{
    partial class frmMain
    {
        public enum MessageLocations
        {
            Top,
            Middle,
            Bottom
        }
        public enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }
        public enum NotificationColor
        {
            Green,
            Blue,
            Red
        }
        /// <summary>
        /// NA is the only value here.
        /// </summary>
        public enum appState
        {
            NA,
        }
        /// <summary>
        /// The fly-out's configuration button passes ConfProgram to SetButtonBarState and then
        /// hides the fly-out.
        /// </summary>
        public enum btnBarStates
        {
            Login,
            Main,
            ConfProgram
        }
        public enum colorScheme
        {
            MainForm,
            FlyOut
        }
        /// <summary>
        /// Being private, itemType and schemeName can only be used inside frmMain, unlike the
        /// public enums that other forms can reach.
        /// </summary>
        private enum itemType
        {
            Button,
            Label,
            Divider,
            TextBox
        }
        public enum menuLocation
        {
            OverCaller,
            BellowCaller
        }
        public enum menuOffset
        {
            Left,
            Right
        }
        private enum schemeName
        {
            Default,
            Brown,
            Blue,
            Green,
            Red,
            Pink,
            Bonsai,
            Black
        }
    }
}
