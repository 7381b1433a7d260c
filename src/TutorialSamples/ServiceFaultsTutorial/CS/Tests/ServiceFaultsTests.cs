/*
 * Hosts Service1 in-process for each call and checks that the client gets the answer for 300 and,
 * for 100 and 200, a FaultException<ExceptionDetail> carrying the service's message and inner
 * exception.
 */
namespace WcfClient.Tests
{
    using System.ServiceModel;
    using WcfClient.Client;
    using WcfTestService;
    using Xunit;

    public class ServiceFaultsTests
    {
        // Hosts the service and calls it as Program does.
        static string Call(int input)
        {
            // Each Call opens its own host and disposes it when the call returns or throws.
            using (var serviceHost = new ServiceHost(typeof(Service1)))
            {
                serviceHost.Open();
                string response = null;
                ServiceHelper.Using<Service1Client>(client => response = client.GetData(input));
                return response;
            }
        }

        [Fact]
        public void AnswersTheInput()
        {
            Assert.Equal("You entered: 300", Call(300));
        }

        [Fact]
        public void FaultsReachTheClientWithTheirDetail()
        {
            var plain = Assert.Throws<FaultException<ExceptionDetail>>(() => Call(100));
            Assert.Equal("The service refused 100.", plain.Message);
            Assert.Null(plain.Detail.InnerException);

            // 200 gives 200 / 100 % 3 = 2, the case thrown with an inner exception.
            var wrapped = Assert.Throws<FaultException<ExceptionDetail>>(() => Call(200));
            Assert.StartsWith("200 is out of range.", wrapped.Detail.InnerException.Message);
        }
    }
}
