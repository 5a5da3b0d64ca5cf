/*
 * Declares the kinds of sedex step; only the asynchronous mode, with value 1, exists.
 */
namespace EVSARA.Services.PlausexCentral
{
    public enum SedexStepTyp
    {
        AsynchronModus = 1
    }
}
