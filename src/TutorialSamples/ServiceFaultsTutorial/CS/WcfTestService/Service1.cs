/*
 * Answers or throws depending on which hundred the input falls in.
 */
namespace WcfTestService
{
    using System;

    public class Service1 : IService1
    {
        // Answers 0, 300, 600, ...; throws for 100, 400, ... and, with an inner exception, for 200, 500, ...
        public string GetData(int value)
        {
            // Integer division drops the last two digits, so 250 / 100 % 3 = 2; negative inputs
            // give a remainder of 0 or below and so reach default.
            switch (value / 100 % 3)
            {
                case 1:
                    throw new InvalidOperationException(string.Format("The service refused {0}.", value));
                case 2:
                    throw new InvalidOperationException(string.Format("The service failed on {0}.", value),
                        new ArgumentOutOfRangeException("value", string.Format("{0} is out of range.", value)));
                default:
                    return string.Format("You entered: {0}", value);
            }
        }
    }
}
