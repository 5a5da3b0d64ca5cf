// Stand-in for the vendor framework Concevis (WinFrame shell): CNavigationCommandDescriptor, a command of a topic in the
// navigation panel, declared from its callers in src/.
using System.Drawing;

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
        private readonly NavigationButtonCommandType m_eButtonCommandType;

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

        public bool Enabled { get; set; }
    }
}
