namespace EVSARA.Services.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The field number (the controls' tag) of a variable number: with "V", the first number two digits long
        /// ("V4.3.12" and "4.3.12" give "V04.3.12").
        /// </summary>
        public static string Varno2Feldnr(this string sVarno)
        {
            string sFeldnr = sVarno.Trim();
            if (!sFeldnr.StartsWith("V"))
            {
                sFeldnr = "V" + sFeldnr;
            }
            if (sFeldnr.Length > 2 && char.IsDigit(sFeldnr[1]) && sFeldnr[2] == '.')
            {
                sFeldnr = sFeldnr.Insert(1, "0");
            }
            return sFeldnr;
        }

        /// <summary>
        /// The member number of a variable number of a member ("V11.3.211" gives 3); 0 for other variables.
        /// </summary>
        public static int GetPersonNumberFromVarNo(this string sVarno)
        {
            string[] saParts = sVarno.Split('.');
            int nPerson;
            return saParts.Length == 3 && int.TryParse(saParts[1], out nPerson) ? nPerson : 0;
        }
    }
}
