// Stand-in for the vendor framework Concevis (WinFrame shell): CNavigationCommandDescriptor, a command of a topic in the
// navigation panel (a button or a separator of the topic's sub-navigation tool strip); a button's click (or, for
// DoubleClickOnly, its double click) reaches the topic's work panel through OnWorkPanelCommand.
using System.Drawing;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CNavigationCommandDescriptor
    {
        // The callers spell one kind of entry in several ways; those spellings are aliases of one value.
        public enum NavigationCommandType
        {
            Button = 1,
            BUTTON = Button,
            ButtonClicked = Button,
            ButtonCommand = Button,
            ToolStripButton = Button,
            CommandTypeGenericWithIcon = Button,

            Separator = 2,
            SEPARATOR = Separator,
            CommandTypeSeparator = Separator
        }

        public enum NavigationButtonCommandType
        {
            Button = 1,
            BUTTON_FILTERSEARCH = Button,
            Filter = Button,
            ButtonCommandTypeSubNavigation = Button,

            DoubleClickOnly = 2
        }

        private readonly NavigationCommandType m_eCommandType;
        private readonly string m_sCommandName;
        private readonly string m_sCommandTitle;
        private readonly Image m_Image;
        private readonly NavigationButtonCommandType m_eButtonCommandType = NavigationButtonCommandType.Button;
        private bool m_bEnabled = true;

        public CNavigationCommandDescriptor(NavigationCommandType eCommandType)
        {
            m_eCommandType = eCommandType;
        }

        public CNavigationCommandDescriptor(NavigationCommandType eCommandType, string sCommandName, string sCommandTitle, Image image)
        {
            m_eCommandType = eCommandType;
            m_sCommandName = sCommandName;
            m_sCommandTitle = sCommandTitle;
            m_Image = image;
        }

        public CNavigationCommandDescriptor(NavigationCommandType eCommandType, string sCommandName, string sCommandTitle, Image image, NavigationButtonCommandType eButtonCommandType)
        {
            m_eCommandType = eCommandType;
            m_sCommandName = sCommandName;
            m_sCommandTitle = sCommandTitle;
            m_Image = image;
            m_eButtonCommandType = eButtonCommandType;
        }

        public NavigationCommandType CommandType
        {
            get { return m_eCommandType; }
        }

        public string CommandName
        {
            get { return m_sCommandName; }
        }

        public string CommandTitle
        {
            get { return m_sCommandTitle; }
        }

        public Image Image
        {
            get { return m_Image; }
        }

        public NavigationButtonCommandType ButtonCommandType
        {
            get { return m_eButtonCommandType; }
        }

        // a new command is enabled; the tool strip item shown for it follows
        public bool Enabled
        {
            get { return m_bEnabled; }
            set
            {
                m_bEnabled = value;
                if (ToolStripItem != null)
                {
                    ToolStripItem.Enabled = value;
                }
            }
        }

        // the item that shows this command in the sub-navigation tool strip
        internal ToolStripItem ToolStripItem { get; set; }
    }
}
