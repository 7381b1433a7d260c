namespace WcfClient.Client
{
    using System.ServiceModel;
    using WcfTestService;

    // The proxy of Service1; its endpoint comes from App.config.
    public class Service1Client : ClientBase<IService1>, IService1
    {
        /// <summary>
        /// Service exceptions surface from this call as FaultException.
        /// </summary>
        public string GetData(int value)
        {
            return Channel.GetData(value);
        }
    }
}
