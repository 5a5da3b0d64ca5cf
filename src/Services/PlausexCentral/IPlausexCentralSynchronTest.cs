namespace EVSARA.Services.PlausexCentral
{
    public interface IPlausexCentralSynchronTest
    {
        string ErrorMessage { get; }
    }
}
