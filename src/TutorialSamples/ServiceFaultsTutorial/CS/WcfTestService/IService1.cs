/*
 * Declares the single operation that Service1 implements and Service1Client calls.
 */
namespace WcfTestService
{
    using System.ServiceModel;

    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        string GetData(int value);
    }
}
