/*
 * Runs the caller's action on a new proxy, then closes it normally if it is not faulted; if the
 * action or Close throws, or the channel faulted, the proxy is aborted and any exception still
 * propagates.
 */
using System;
using System.ServiceModel;

namespace WcfClient
{
    public static class ServiceHelper
    {
        public static void Using<TService>(Action<TService> action)
                where TService : ICommunicationObject, IDisposable, new()

        {
            var serviceProxy = new TService();
            // Set only after Close returns, so every other exit leaves it false and triggers
            // Abort.
            bool success = false;

            try
            {
                action(serviceProxy);

                // Prefer Close over Dispose because the channel shuts down more gracefully.
                if (serviceProxy.State != CommunicationState.Faulted)
                {
                    serviceProxy.Close();
                    success = true;
                }
            }
            finally
            {
                if (!success)
                {
                    serviceProxy.Abort();
                }
            }
        }
    }
}
