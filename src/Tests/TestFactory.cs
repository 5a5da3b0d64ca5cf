/*
 * Turns a test-case setting into a run by picking a test-case object from the setting's Nummer and
 * calling its DoTest with that same setting. Its result is passed back unchanged, and NoResult is
 * returned when no test case is constructed for the number.
 */
using EVSARA.Tests.Testfaelle;


namespace EVSARA.Tests
{
    public static class TestFactory
    {
        public static EnumTestResult PerformTest(TestfallSetting setting)
        {
            EnumTestResult enumTestResult = EnumTestResult.NoResult;
            TestfallBase testFall = null;
            switch (setting.Nummer)
            {
                case 3:
                    testFall = new Testfall3();
                    break;
                case 4:
                    testFall = new Testfall4();
                    break;
                case 5:
                    testFall = new Testfall5();
                    break;
                case 6:
                    testFall = new Testfall6();
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    testFall = new Testfall10();
                    break;
                case 15:
                    testFall = new Testfall15();
                    break;
            }

            // Any number that constructs no test case, whether listed without an object or not
            // listed at all, leaves testFall null. Nothing then runs and the initial NoResult is
            // returned.
            if (testFall != null)
            {
                enumTestResult = testFall.DoTest(setting);
            }

            return enumTestResult;
        }
    }
}
