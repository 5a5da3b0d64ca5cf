namespace EVSARA.Forms
{
    public enum StartRegister
    {
        Autoupdate = 5
    }
}
