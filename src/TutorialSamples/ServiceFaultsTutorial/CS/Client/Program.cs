namespace WcfClient
{
    using System;
    using System.ServiceModel;
    using System.Diagnostics;
    using WcfClient.Client;
    using WcfTestService;
    
    class Program
    {
        static void Main(string[] args)
        {
            // Create the ServiceHost for the service.
            using (ServiceHost serviceHost = new ServiceHost(typeof(WcfTestService.Service1)))
            {
                // Open the ServiceHost to begin listening for messages.
                serviceHost.Open();

                // A simple loop that keeps calling until Escape is pressed.
                int input = 0;
                // One stopwatch is reused; it is started per iteration and reset in the finally
                // block, so each reading covers a single call.
                var watch = new Stopwatch();
                while (true)
                {
                    var response = string.Empty;
                    watch.Start();
                    Console.WriteLine("Input is :{0}", input);
                    // Only ExceptionDetail faults are handled here; any other exception leaves the
                    // loop and disposes the host.
                    try
                    {
                        // Connect to the Service and call remote functions.
                        ServiceHelper.Using<Service1Client>(client =>
                        {
                            response = client.GetData(input);
                            Console.WriteLine("Response {0}", response);
                        });
                    }
                    catch (FaultException<ExceptionDetail> ex)
                    {
                        // When the service throws an exception, it is caught here.
                        // .Net has wrapped it into a SOAP message for us to
                        // easily handle it and get access to its properties.

                        // Process the ExceptionDetail fault.
                        // We can then show it to users.
                        // We need to save current color to revert back after printing.
                        ConsoleColor origColor = Console.ForegroundColor;
                        Console.ForegroundColor = ConsoleColor.Red;
                        // Without an inner exception, the fault's own message is shown instead.
                        if (null == ex.Detail.InnerException)
                            Console.WriteLine(ex.Message);
                        else
                            Console.WriteLine(ex.Detail.InnerException.Message);

                        // Restoring the colour keeps later output from printing in red.
                        Console.ForegroundColor = origColor;
                    }
                    finally
                    {
                        // Add 100 for each run.
                        input = input + 100;
                        // The timing includes the console write before the call as well as the
                        // call itself.
                        Console.WriteLine("Response took {0} milliseconds", watch.ElapsedMilliseconds);
                        watch.Reset();
                    }
                    // Any key other than Escape sends the next, larger input.
                    ConsoleKeyInfo keyInfo = Console.ReadKey();
                    if (keyInfo.Key == ConsoleKey.Escape)
                    {
                        break;
                    }
                }

                Console.WriteLine("Application is terminating, Please wait...");

                // Close the ServiceHost.
                serviceHost.Close();
            }
        }
    }
}
