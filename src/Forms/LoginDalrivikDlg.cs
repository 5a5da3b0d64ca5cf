namespace EVSARA.Forms
{
    /// <summary>
    /// The login of the Dalrivik variant: the same dialog (database, user, password) as LoginDlg.
    /// </summary>
    public class LoginDalrivikDlg : LoginDlg
    {
        public LoginDalrivikDlg()
        {
            Name = "LoginDalrivikDlg";
        }
    }
}
