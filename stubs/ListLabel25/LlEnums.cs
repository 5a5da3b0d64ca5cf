// Stand-in for combit List & Label 25 (combit.ListLabel25): the enums the callers in src/ use.
namespace combit.ListLabel25
{
    public enum LlLanguage
    {
        German,
        French,
        Italian
    }

    public enum LlDebug
    {
        Enabled = 1
    }

    public enum LlOption
    {
        RetainLanguage,
        DbPreopen
    }

    public enum LlFieldType
    {
        Text,
        Date,
        Numeric,
        Boolean
    }

    public enum LlProject
    {
        Label
    }

    public enum LlPrintMode
    {
        PrintWork,
        MultipleJobs
    }
}
