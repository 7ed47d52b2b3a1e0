/*
 * Private enum types that other parts of frmMain use for menu layout, message styling, colour
 * schemes and the current screen.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Program;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Enums

        enum MenuItemType { Button, Label, Divider, TextBox };

        enum MenuLocation { OverCaller, BellowCaller };

        enum MenuOffset { Left, Right };

        enum MenuWidth { Auto, CallerWidth };

        enum MessageColor { Green, Blue, Red };

        enum MessageReturn { OK, Cancel, NA };

        /// <summary>
        /// This has the same members as MessageColor but is a separate type, so one can't be passed
        /// for the other without a cast.
        /// </summary>
        enum NotificationColor { Green, Blue, Red };

        enum SchemeName { Default, Brown, Blue, Green, Red, Pink, Bonsai, Black };

        enum ScreenLayout { Login, Main, ConfProgram, NA };

        enum SearchType { all };

        #endregion
    }
}
