namespace EVSARA.Forms
{
    public enum ErrorContinueAction
    {
        NoError,
        ChangeValues,
        IgnoreValues,
        InitialValues
    }
}
